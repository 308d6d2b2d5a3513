using System;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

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
        /// Names the corner or side where the L or U plan is notched.
        /// </summary>
        private enum LShapeCove { NorthWest, NorthEast, SouthWest, SouthEast };
        private enum UShapeCove { North, East, South, West };
    }
}
