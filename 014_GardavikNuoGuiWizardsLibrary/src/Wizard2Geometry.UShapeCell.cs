/*
 * Builds one prism-shaped cell whose floor outline is the rectangle from (x0,y0) to (x1,y1) with a
 * rectangular notch cut into one side, then registers it with the geometry. The cove value picks
 * the notched side; c0 and c1 bound the notch along that side and c2 gives how far in it reaches.
 * Eight vertices at height z0 and eight at z1 are rotated by the building orientation and joined
 * into a floor, a roof and eight walls.
 */
using System;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        #region Private Methods

        #region Geometry

        /// <summary>
        /// Every cove case starts the bottom outline at (x0,y0), moves along the x0 edge first and
        /// ends at (x1,y0), so the face calls below need no per-case change. The outline stays a
        /// simple octagon only if c0 &lt; c1, both lie within the notched side, and c2 lies between
        /// that side and the opposite one. Example, North with x0=0, x1=10, y0=0, y1=8, c0=3, c1=7,
        /// c2=5: (0,0),(0,8),(3,8),(3,5),(7,5),(7,8),(10,8),(10,0).
        /// </summary>
        private void CreateUShapeCell(
            string name,
            double x0,
            double x1,
            double y0,
            double y1,
            double c0,
            double c1,
            double c2,
            double z0,
            double z1,
            UShapeCove cove)
        {
            var cell = new Cell(Geometry);

            // Each bottom vertex has a partner directly above it: v11/v92, v25/v37, v36/v27,
            // v47/v16, v48/v26, v59/v15, v70/v14, v81/v03.
            Vertex v11, v25, v36, v47, v48, v59, v70, v81, v92, v03, v14, v15, v26, v16, v27, v37;

            switch (cove)
            {
                // Notch in the y1 edge, spanning x from c0 to c1 and reaching down to y = c2.
                case UShapeCove.North:
                    v11 = new Vertex(Geometry, x0, y0, z0);
                    v25 = new Vertex(Geometry, x0, y1, z0);
                    v36 = new Vertex(Geometry, c0, y1, z0);
                    v47 = new Vertex(Geometry, c0, c2, z0);
                    v48 = new Vertex(Geometry, c1, c2, z0);
                    v59 = new Vertex(Geometry, c1, y1, z0);
                    v70 = new Vertex(Geometry, x1, y1, z0);
                    v81 = new Vertex(Geometry, x1, y0, z0);
                    v92 = new Vertex(Geometry, x0, y0, z1);
                    v03 = new Vertex(Geometry, x1, y0, z1);
                    v14 = new Vertex(Geometry, x1, y1, z1);
                    v15 = new Vertex(Geometry, c1, y1, z1);
                    v26 = new Vertex(Geometry, c1, c2, z1);
                    v16 = new Vertex(Geometry, c0, c2, z1);
                    v27 = new Vertex(Geometry, c0, y1, z1);
                    v37 = new Vertex(Geometry, x0, y1, z1);
                    break;
                // Notch in the x0 edge, spanning y from c0 to c1 and reaching in to x = c2.
                case UShapeCove.West:
                    v11 = new Vertex(Geometry, x0, y0, z0);
                    v25 = new Vertex(Geometry, x0, c0, z0);
                    v36 = new Vertex(Geometry, c2, c0, z0);
                    v47 = new Vertex(Geometry, c2, c1, z0);
                    v48 = new Vertex(Geometry, x0, c1, z0);
                    v59 = new Vertex(Geometry, x0, y1, z0);
                    v70 = new Vertex(Geometry, x1, y1, z0);
                    v81 = new Vertex(Geometry, x1, y0, z0);
                    v92 = new Vertex(Geometry, x0, y0, z1);
                    v03 = new Vertex(Geometry, x1, y0, z1);
                    v14 = new Vertex(Geometry, x1, y1, z1);
                    v15 = new Vertex(Geometry, x0, y1, z1);
                    v26 = new Vertex(Geometry, x0, c1, z1);
                    v16 = new Vertex(Geometry, c2, c1, z1);
                    v27 = new Vertex(Geometry, c2, c0, z1);
                    v37 = new Vertex(Geometry, x0, c0, z1);
                    break;
                // Notch in the x1 edge; the outline runs down that edge, so it meets c1 before c0
                // and reaches in to x = c2.
                case UShapeCove.East:
                    v11 = new Vertex(Geometry, x0, y0, z0);
                    v25 = new Vertex(Geometry, x0, y1, z0);
                    v36 = new Vertex(Geometry, x1, y1, z0);
                    v47 = new Vertex(Geometry, x1, c1, z0);
                    v48 = new Vertex(Geometry, c2, c1, z0);
                    v59 = new Vertex(Geometry, c2, c0, z0);
                    v70 = new Vertex(Geometry, x1, c0, z0);
                    v81 = new Vertex(Geometry, x1, y0, z0);
                    v92 = new Vertex(Geometry, x0, y0, z1);
                    v03 = new Vertex(Geometry, x1, y0, z1);
                    v14 = new Vertex(Geometry, x1, c0, z1);
                    v15 = new Vertex(Geometry, c2, c0, z1);
                    v26 = new Vertex(Geometry, c2, c1, z1);
                    v16 = new Vertex(Geometry, x1, c1, z1);
                    v27 = new Vertex(Geometry, x1, y1, z1);
                    v37 = new Vertex(Geometry, x0, y1, z1);
                    break;
                // Notch in the y0 edge, traced from c1 back to c0 and reaching up to y = c2.
                case UShapeCove.South:
                    v11 = new Vertex(Geometry, x0, y0, z0);
                    v25 = new Vertex(Geometry, x0, y1, z0);
                    v36 = new Vertex(Geometry, x1, y1, z0);
                    v47 = new Vertex(Geometry, x1, y0, z0);
                    v48 = new Vertex(Geometry, c1, y0, z0);
                    v59 = new Vertex(Geometry, c1, c2, z0);
                    v70 = new Vertex(Geometry, c0, c2, z0);
                    v81 = new Vertex(Geometry, c0, y0, z0);
                    v92 = new Vertex(Geometry, x0, y0, z1);
                    v03 = new Vertex(Geometry, c0, y0, z1);
                    v14 = new Vertex(Geometry, c0, c2, z1);
                    v15 = new Vertex(Geometry, c1, c2, z1);
                    v26 = new Vertex(Geometry, c1, y0, z1);
                    v16 = new Vertex(Geometry, x1, y0, z1);
                    v27 = new Vertex(Geometry, x1, y1, z1);
                    v37 = new Vertex(Geometry, x0, y1, z1);
                    break;
                // An undefined cove value, such as a cast integer, ends here before the new cell
                // is added to Geometry or _cells.
                default:
                    throw new ArgumentException("cove");
            }
            // Uses HouseData's angle when HouseData is set and otherwise UtilityData's; all
            // sixteen vertices get the same angle.
            RotateVertices(HouseData != null ? HouseData.OrientationAngle : UtilityData.OrientationAngle, v11, v25, v36, v47, v48, v59, v70, v81, v92, v03, v14, v15, v26, v16, v27, v37);
            // Floor from the eight z0 vertices in outline order; the same Vertex objects are
            // passed to several faces, so adjoining faces share corners.
            CreateMainFace(cell, v11, v25, v36, v47, v48, v59, v70, v81);
            // One wall per outline edge: bottom corner, its partner above, the next partner, then
            // back down.
            CreateMainFace(cell, v11, v92, v37, v25);
            CreateMainFace(cell, v25, v37, v27, v36);
            CreateMainFace(cell, v36, v27, v16, v47);
            CreateMainFace(cell, v47, v16, v26, v48);
            CreateMainFace(cell, v48, v26, v15, v59);
            CreateMainFace(cell, v59, v15, v14, v70);
            CreateMainFace(cell, v70, v14, v03, v81);
            CreateMainFace(cell, v81, v03, v92, v11);
            // Roof from the z1 vertices in the reverse of the floor order.
            CreateMainFace(cell, v92, v03, v14, v15, v26, v16, v27, v37);

            // The cell is kept both in the shared geometry and in _cells; the room name is set
            // only after both.
            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = name;
        }

        #endregion

        #endregion
    }
}
