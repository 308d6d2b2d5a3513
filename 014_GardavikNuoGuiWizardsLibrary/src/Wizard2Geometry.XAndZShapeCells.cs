/*
 * Builds single-room prism cells for the wizard's geometry from a plus-shaped or stepped Z-shaped
 * floor outline, extruded from z0 to z1. Each method creates its vertices, rotates them all by the
 * house orientation (or the utility orientation when HouseData is null), and only then builds
 * faces from them. The faces are a floor polygon, one quad wall per outline edge, and a ceiling
 * polygon. Each finished cell is registered with Geometry and the local _cells list, and its room
 * is named.
 */
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.Wizards.Library
    {
    public partial class Wizard2Geometry
        {
        /// <summary>
        /// The coordinates are read as ordered breakpoints: with x0&lt;x1&lt;x2&lt;x3 and
        /// y0&lt;y1&lt;y2&lt;y3, the central square spans x1..x2 and y1..y2, and four arms reach
        /// out to x0, x3, y0 and y3. For example, x and y = 0, 2, 4, 6 give a cross with 2-unit
        /// arms.
        /// </summary>
        private void CreateXShapeCell(string name, double x0, double x1, double x2, double x3, double y0, double y1, double y2, double y3, double z0, double z1)
            {
            Cell cell = new Cell(Geometry);
            // The floor outline v1..v12 walks the 12 corners of the cross in order at height z0,
            // starting on the left arm.
            var v1 = new Vertex(Geometry, x0, y1, z0);
            var v2 = new Vertex(Geometry, x0, y2, z0);
            var v3 = new Vertex(Geometry, x1, y2, z0);
            var v4 = new Vertex(Geometry, x1, y3, z0);

            var v5 = new Vertex(Geometry, x2, y3, z0);
            var v6 = new Vertex(Geometry, x2, y2, z0);
            var v7 = new Vertex(Geometry, x3, y2, z0);
            var v8 = new Vertex(Geometry, x3, y1, z0);

            var v9 = new Vertex(Geometry, x2, y1, z0);
            var v10 = new Vertex(Geometry, x2, y0, z0);
            var v11 = new Vertex(Geometry, x1, y0, z0);
            var v12 = new Vertex(Geometry, x1, y1, z0);

            // The ceiling vertices run in reverse of the floor order. v13 lies above v1, v14 above
            // v12, and so on down to v24 above v2, so the two caps are wound in opposite
            // directions.
            var v13 = new Vertex(Geometry, x0, y1, z1);
            var v14 = new Vertex(Geometry, x1, y1, z1);
            var v15 = new Vertex(Geometry, x1, y0, z1);
            var v16 = new Vertex(Geometry, x2, y0, z1);
            var v17 = new Vertex(Geometry, x2, y1, z1);
            var v18 = new Vertex(Geometry, x3, y1, z1);
            var v19 = new Vertex(Geometry, x3, y2, z1);
            var v20 = new Vertex(Geometry, x2, y2, z1);
            var v21 = new Vertex(Geometry, x2, y3, z1);
            var v22 = new Vertex(Geometry, x1, y3, z1);
            var v23 = new Vertex(Geometry, x1, y2, z1);
            var v24 = new Vertex(Geometry, x0, y2, z1);

            var vertices = new[] { v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16, v17, v18, v19, v20, v21, v22, v23, v24 };
            int orientationAngle = HouseData == null ? UtilityData.OrientationAngle : HouseData.OrientationAngle;
            // Rotation happens before any face is built, so every face uses the rotated positions.
            RotateVertices(orientationAngle, vertices);

            CreateMainFace(cell, new[] { v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12 });
            // Each wall joins a floor edge vi→vi+1 to the ceiling vertices above those two
            // corners, going up at vi and back down at vi+1. This gives 12 walls, one per outline
            // edge, and the last wall closes v12 back to v1.
            CreateMainFace(cell, new[] { v1, v13, v24, v2 });
            CreateMainFace(cell, new[] { v2, v24, v23, v3 });
            CreateMainFace(cell, new[] { v3, v23, v22, v4 });
            CreateMainFace(cell, new[] { v4, v22, v21, v5 });
            CreateMainFace(cell, new[] { v5, v21, v20, v6 });
            CreateMainFace(cell, new[] { v6, v20, v19, v7 });
            CreateMainFace(cell, new[] { v7, v19, v18, v8 });
            CreateMainFace(cell, new[] { v8, v18, v17, v9 });
            CreateMainFace(cell, new[] { v9, v17, v16, v10 });
            CreateMainFace(cell, new[] { v10, v16, v15, v11 });
            CreateMainFace(cell, new[] { v11, v15, v14, v12 });
            CreateMainFace(cell, new[] { v12, v14, v13, v1 });
            // With the floor and 12 walls, this ceiling makes 14 faces in total.
            CreateMainFace(cell, new[] { v13, v14, v15, v16, v17, v18, v19, v20, v21, v22, v23, v24 });
            // The name is set only after the cell is added to Geometry and _cells.
            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = name;
            }


        /// <summary>
        /// With ascending breakpoints, the outline is a three-step Z. It is the union of the
        /// rectangles x0..x2 × y0..y1, x1..x2 × y1..y2 and x1..x3 × y2..y3.
        /// </summary>
        private void CreateZShapeCell(string name, double x0, double x1, double x2, double x3, double y0, double y1, double y2, double y3, double z0, double z1)
            {
            Cell cell = new Cell(Geometry);
            // The floor octagon v1..v8 runs (x0,y0) → (x0,y1) → (x1,y1) → (x1,y3) → (x3,y3) →
            // (x3,y2) → (x2,y2) → (x2,y0).
            var v1 = new Vertex(Geometry, x0, y0, z0);
            var v2 = new Vertex(Geometry, x0, y1, z0);
            var v3 = new Vertex(Geometry, x1, y1, z0);
            var v4 = new Vertex(Geometry, x1, y3, z0);

            var v5 = new Vertex(Geometry, x3, y3, z0);
            var v6 = new Vertex(Geometry, x3, y2, z0);
            var v7 = new Vertex(Geometry, x2, y2, z0);
            var v8 = new Vertex(Geometry, x2, y0, z0);

            // As in the cross, the ceiling is listed in reverse. v9 lies above v1, v10 above v8,
            // and the order continues to v16 above v2.
            var v9 = new Vertex(Geometry, x0, y0, z1);
            var v10 = new Vertex(Geometry, x2, y0, z1);
            var v11 = new Vertex(Geometry, x2, y2, z1);
            var v12 = new Vertex(Geometry, x3, y2, z1);

            var v13 = new Vertex(Geometry, x3, y3, z1);
            var v14 = new Vertex(Geometry, x1, y3, z1);
            var v15 = new Vertex(Geometry, x1, y1, z1);
            var v16 = new Vertex(Geometry, x0, y1, z1);
            var vertices = new[] { v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16 };
            int orientationAngle = HouseData == null ? UtilityData.OrientationAngle : HouseData.OrientationAngle;
            RotateVertices(orientationAngle, vertices);
            
            CreateMainFace(cell, new[] { v1, v2, v3, v4, v5, v6, v7, v8 });
            // There are eight walls, one per floor edge, built like the cross walls. With the
            // floor and ceiling, the cell has 10 faces.
            CreateMainFace(cell, new[] { v1, v9, v16, v2 });
            CreateMainFace(cell, new[] { v2, v16, v15, v3 });
            CreateMainFace(cell, new[] { v3, v15, v14, v4 });
            CreateMainFace(cell, new[] { v4, v14, v13, v5 });
            CreateMainFace(cell, new[] { v5, v13, v12, v6 });
            CreateMainFace(cell, new[] { v6, v12, v11, v7 });
            CreateMainFace(cell, new[] { v7, v11, v10, v8 });
            CreateMainFace(cell, new[] { v8, v10, v9, v1 });
            CreateMainFace(cell, new[] { v9, v10, v11, v12, v13, v14, v15, v16 });
            Geometry.AddCell(cell);
            _cells.Add(cell);
            cell.Room.Name = name;
            }
        }
    }
