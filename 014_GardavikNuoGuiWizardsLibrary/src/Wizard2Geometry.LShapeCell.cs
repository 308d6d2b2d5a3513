/*
 * Builds one L-shaped prism cell: a six-cornered floor outline between z0 and z1, with a
 * rectangular notch cut from one corner. The cove argument chooses which corner is notched. The
 * method places twelve vertices, rotates them to the building orientation, and joins them into
 * eight faces. It then registers the cell with the geometry and the wizard's own cell list.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// xCove and yCove mark where the notch starts. They must lie between x0..x1 and y0..y1, or
        /// the outline will not be an L.
        /// </summary>
        private void CreateLShapeCell(string name, double x0, double x1, double xCove, double y0, double y1, double yCove, 
                                      double z0, double z1, LShapeCove cove)
        {

            var newCell = new Cell(Geometry); 
            // v1..v6 walk the floor outline at z0. v7..v12 are the roof vertices at z1, listed in
            // reverse, so v7 sits above v1, v8 above v6, v9 above v5, and so on to v12 above v2.
            Vertex v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12;



            switch (cove)
            {
                // Example: x0=0, x1=10, xCove=6, y0=0, y1=8, yCove=5 gives the floor
                // (0,0),(0,8),(6,8),(6,5),(10,5),(10,0). This removes the rectangle x 6..10, y
                // 5..8.
                case LShapeCove.NorthEast:
                    v1 = new Vertex(Geometry, x0, y0, z0);
                    v2 = new Vertex(Geometry, x0, y1, z0);
                    v3 = new Vertex(Geometry, xCove, y1, z0);
                    v4 = new Vertex(Geometry, xCove, yCove, z0);
                    v5 = new Vertex(Geometry, x1, yCove, z0);
                    v6 = new Vertex(Geometry, x1, y0, z0);
                    v7 = new Vertex(Geometry, x0, y0, z1);
                    v8 = new Vertex(Geometry, x1, y0, z1);
                    v9 = new Vertex(Geometry, x1, yCove, z1);
                    v10 = new Vertex(Geometry, xCove, yCove, z1);
                    v11 = new Vertex(Geometry, xCove, y1, z1);
                    v12 = new Vertex(Geometry, x0, y1, z1);
                    break;
                case LShapeCove.NorthWest:
                    v1 = new Vertex(Geometry, x0, y0, z0);
                    v2 = new Vertex(Geometry, x0, yCove, z0);
                    v3 = new Vertex(Geometry, xCove, yCove, z0);
                    v4 = new Vertex(Geometry, xCove, y1, z0);
                    v5 = new Vertex(Geometry, x1, y1, z0);
                    v6 = new Vertex(Geometry, x1, y0, z0);
                    v7 = new Vertex(Geometry, x0, y0, z1);
                    v8 = new Vertex(Geometry, x1, y0, z1);
                    v9 = new Vertex(Geometry, x1, y1, z1);
                    v10 = new Vertex(Geometry, xCove, y1, z1);
                    v11 = new Vertex(Geometry, xCove, yCove, z1);
                    v12 = new Vertex(Geometry, x0, yCove, z1);
                    break;
                case LShapeCove.SouthEast:
                    v1 = new Vertex(Geometry, x0, y0, z0);
                    v2 = new Vertex(Geometry, x0, y1, z0);
                    v3 = new Vertex(Geometry, x1, y1, z0);
                    v4 = new Vertex(Geometry, x1, yCove, z0);
                    v5 = new Vertex(Geometry, xCove, yCove, z0);
                    v6 = new Vertex(Geometry, xCove, y0, z0);
                    v7 = new Vertex(Geometry, x0, y0, z1);
                    v8 = new Vertex(Geometry, xCove, y0, z1);
                    v9 = new Vertex(Geometry, xCove, yCove, z1);
                    v10 = new Vertex(Geometry, x1, yCove, z1);
                    v11 = new Vertex(Geometry, x1, y1, z1);
                    v12 = new Vertex(Geometry, x0, y1, z1);
                    break;
                // Any other cove value notches the x0..xCove, y0..yCove corner. The walk therefore
                // starts at (x0,yCove) instead of (x0,y0).
                default:
                    v1 = new Vertex(Geometry, x0, yCove, z0);
                    v2 = new Vertex(Geometry, x0, y1, z0);
                    v3 = new Vertex(Geometry, x1, y1, z0);
                    v4 = new Vertex(Geometry, x1, y0, z0);
                    v5 = new Vertex(Geometry, xCove, y0, z0);
                    v6 = new Vertex(Geometry, xCove, yCove, z0);
                    v7 = new Vertex(Geometry, x0, yCove, z1);
                    v8 = new Vertex(Geometry, xCove, yCove, z1);
                    v9 = new Vertex(Geometry, xCove, y0, z1);
                    v10 = new Vertex(Geometry, x1, y0, z1);
                    v11 = new Vertex(Geometry, x1, y1, z1);
                    v12 = new Vertex(Geometry, x0, y1, z1);
                    break;
            }
            // HouseData's angle takes precedence over UtilityData's. Rotation happens before the
            // faces are built, so every face shares the rotated vertex objects.
            RotateVertices(HouseData != null ? HouseData.OrientationAngle : UtilityData.OrientationAngle, new[] { v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12 });
            // The floor face uses the bottom ring in walk order. The roof face uses the reversed
            // top ring, so the two are wound in opposite directions.
            CreateMainFace(newCell, new[] { v1, v2, v3, v4, v5, v6 });
            // Each wall joins a floor edge to the roof vertices above it. This depends on the
            // vertex pairing set in every switch case.
            CreateMainFace(newCell, new[] { v1, v7, v12, v2 });
            CreateMainFace(newCell, new[] { v2, v12, v11, v3 });
            CreateMainFace(newCell, new[] { v3, v11, v10, v4 });
            CreateMainFace(newCell, new[] { v4, v10, v9, v5 });
            CreateMainFace(newCell, new[] { v5, v9, v8, v6 });
            CreateMainFace(newCell, new[] { v6, v8, v7, v1 });
            CreateMainFace(newCell, new[] { v7, v8, v9, v10, v11, v12 });
            // The cell is added to the shared Geometry and also kept in _cells.
            Geometry.AddCell(newCell);
            _cells.Add(newCell);
            // The room is named only after the cell has been added to the geometry.
            newCell.Room.Name = name;


        }
    }
}
