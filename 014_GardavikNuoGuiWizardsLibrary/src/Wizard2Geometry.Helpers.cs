using System;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Wizards.Library.Properties;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// Rotate a set of point counter clockwise by a given angle around the origin.
        /// </summary>
        /// <param name="orientationAngle">The orientation angle.</param>
        /// <param name="vertices">The vertices.</param>
        private void RotateVertices(int orientationAngle, params Vertex[] vertices)
        {
            // Convert to radians.
            double angle = System.Math.PI * -orientationAngle / 180.0;
            // Negating the angle makes the matrix below rotate by +orientationAngle degrees; e.g.
            // 90 maps (1,0) to (0,1).
            double sin = System.Math.Sin(angle);
            double cos = System.Math.Cos(angle);

            // Vertex is written back by index, so this also holds if Vertex is a value type.
            for (int i = 0; i < vertices.Length; i++)
            {
                Vertex v = vertices[i];
                double x = v.X;
                double y = v.Y;

                // x and y are read before either is assigned, so the second formula uses the old
                // X.
                v.X = (LengthInMeter)(x * cos + y * sin);
                v.Y = (LengthInMeter)(y * cos - x * sin);

                vertices[i] = v;
            }
        }
        /// <summary>
        /// Adds a face through the given vertices, in their order, to the cell.
        /// </summary>
        private MainFace CreateMainFace(Cell cell, params Vertex[] vertices)
        {
            return cell.CreateMainFace(vertices);
        }

        /// <summary>
        /// Builds a facade extension as a room of its own on the ground floor, against the given side
        /// of the house: front and rear extensions stand out along Y by their length, left and right
        /// ones along X by their width, and slide along the wall to their chosen location.
        /// </summary>
        private void CreateExtension(Cell cell, Side side)
        {
            double x0, y0, width, length, height;
            if (side == Side.Front || side == Side.Rear)
            {
                var front = side == Side.Front;
                width = front ? HouseData.FrontFacadeExtensionWidth : HouseData.RearFacadeExtensionWidth;
                length = front ? HouseData.FrontFacadeExtensionLength : HouseData.RearFacadeExtensionLength;
                height = front ? HouseData.FrontFacadeExtensionHeight : HouseData.RearFacadeExtensionHeight;
                var location = front ? HouseData.FrontFacadeExtensionLocation : HouseData.RearFacadeExtensionLocation;
                x0 = location == HorizontalLocation.Left ? 0 : location == HorizontalLocation.Center ? (HouseData.Width - width) / 2 : HouseData.Width - width;
                y0 = front ? -length : HouseData.Depth;
            }
            else
            {
                var left = side == Side.Left;
                width = left ? HouseData.LeftFacadeExtensionWidth : HouseData.RightFacadeExtensionWidth;
                length = left ? HouseData.LeftFacadeExtensionLength : HouseData.RightFacadeExtensionLength;
                height = left ? HouseData.LeftFacadeExtensionHeight : HouseData.RightFacadeExtensionHeight;
                var location = left ? HouseData.LeftFacadeExtensionLocation : HouseData.RightFacadeExtensionLocation;
                x0 = left ? -width : HouseData.Width;
                y0 = location == VerticalLocation.Front ? 0 : location == VerticalLocation.Center ? (HouseData.Depth - length) / 2 : HouseData.Depth - length;
            }
            CreateRectangleCell(Resources.@extension + (_cells.Count + 1), x0, x0 + width, y0, y0 + length, 0, height);
        }
        /// <summary>
        /// Names the corner or side where the L or U plan is notched.
        /// </summary>
        private enum LShapeCove { NorthWest, NorthEast, SouthWest, SouthEast };
        private enum UShapeCove { North, East, South, West };
    }
}
