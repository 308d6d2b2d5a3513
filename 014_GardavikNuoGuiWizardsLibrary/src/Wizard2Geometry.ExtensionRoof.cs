/*
 * Replaces a building's flat roof with a box-shaped extension that sits on part or all of the
 * roof. It finds the first flat-roof face of the cell. If the extension covers the whole
 * footprint, the box is stitched straight onto that face. Otherwise the face is removed and the
 * roof area is cut into new faces, one of which matches the extension's footprint. A rectangle
 * cell is then built over that footprint, its first face is stitched to the matching roof face,
 * and the box is merged into the building cell. Which branch runs depends on whether the
 * extension's width and length equal the house's, and on its horizontal and vertical location.
 */
using System;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.GeometryModel;


using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Wizards.Library.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.CodeDom;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        /// <summary>
        /// Works only on the first face of the cell whose building part is a flat roof; every
        /// branch that reaches it returns. If the cell has no flat-roof face, the loop ends and
        /// nothing changes. All geometry is read from HouseData: Width along X, Depth along Y,
        /// Height as the roof level, plus the extension's width, length, height and location.
        /// </summary>
        private void CreateExtensionRoof(Cell cell)
        {
            // The foreach casts each face in cell.Faces to MainFace, so a face of any other type
            // throws an InvalidCastException before the flat-roof test is reached.
            foreach (MainFace mainFace in cell.Faces)
            {
                // Walls and other non-flat-roof faces are skipped; only a flat roof can carry the
                // extension.
                if (mainFace.BuildingPart.BuildingPartType != BuildingPartType.FlatRoof) continue;
                //straight flat roof
                Vertex v1 = new Vertex(Geometry, 0d, 0d, HouseData.Height) { };
                // v1 to v4 are the roof corners at eaves height, in order around the rectangle: v1
                // at the origin, v2 along X, v3 at the far corner, v4 along Y. The later
                // InsertVertexOnEdge calls name the outline edges by these vertices.
                Vertex v2 = new Vertex(Geometry, HouseData.Width, 0d, HouseData.Height) { };
                Vertex v3 = new Vertex(Geometry, HouseData.Width, HouseData.Depth, HouseData.Height) { };
                Vertex v4 = new Vertex(Geometry, 0d, HouseData.Depth, HouseData.Height) { };

                // The sizes are doubles, so equality is tested within 0.001. For example, an
                // extension width of 10.0004 on a 10 m house counts as full width.
                if (Math.Abs(HouseData.ExtensionRoofWidth - HouseData.Width) < 0.001)
                {
                    // Full width and full length: the extension covers the whole roof, so the roof
                    // face is not split.
                    if (Math.Abs(HouseData.ExtensionRoofLength - HouseData.Depth) < 0.001)
                    {
                        // The arguments are the resource name, then X from–to, Y from–to and Z
                        // from–to. The box spans the whole footprint, from the roof height up by
                        // ExtensionRoofHeight.
                        Cell extensionRoofCell = this.CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.extensionRoof, 0d, HouseData.ExtensionRoofWidth, 0d, HouseData.ExtensionRoofLength, HouseData.Height, HouseData.Height + HouseData.ExtensionRoofHeight);
                        // In this branch the original roof face stays in the cell and the box's
                        // first face is stitched directly to it.
                        extensionRoofCell.Faces[0].CreateStitch(mainFace);
                        // Merging adds the box's geometry to the building cell. It comes after the
                        // stitch, which links the two cells' faces first.
                        cell.CellGeometryEngine.MergeCell(extensionRoofCell);
                        return;
                    }
                    else
                    {
                        // Full width but shorter length: the roof face is replaced by strips
                        // across the depth, and one of them lies under the extension.
                        cell.RemoveMainFace(mainFace);
                        Vertex v5, v6;
                        Vertex v00 = null;
                        // v00 becomes the lower corner (minimum X and Y) of the extension
                        // footprint. If the location matches none of the cases, v00 stays null and
                        // reading v00.X below throws.
                        switch (HouseData.ExtensionRoofVLocation)
                        {
                            case VerticalLocation.Rear:
                                // Rear: the cut runs across the house at Depth −
                                // ExtensionRoofLength. Example: Depth 8 and length 3 give a cut at
                                // Y = 5, so the front strip is 0–5 and the extension strip is 5–8.
                                v5 = new Vertex(Geometry, 0d, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                // The corners and the new cut vertices are rotated together by the
                                // house orientation, so the cut points still lie on the rotated
                                // outline edges they are inserted into.
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6 });
                                // The cut vertices are placed on the left (v1–v4) and right
                                // (v2–v3) outline edges. The edges are split there, so the new
                                // faces share those vertices with the rest of the cell.
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v4);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                CreateMainFace(cell, new Vertex[] { v1, v2, v6, v5 });
                                // The face under the extension is created last on purpose. The
                                // stitch below takes the last entry of cell.Faces as its target.
                                CreateMainFace(cell, new Vertex[] { v5, v6, v3, v4 });
                                // v00 is created after the rotation and is not passed to
                                // RotateVertices. It holds the footprint corner in the house's own
                                // axes.
                                v00 = new Vertex(Geometry, 0d, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height);
                                break;
                            case VerticalLocation.Center:
                                // Center: the extension is centered on the depth. Example: Depth 8
                                // and length 3 give middleC 4 and halfL 1.5, so cuts at Y = 2.5
                                // and Y = 5.5.
                                double middleC = HouseData.Depth / 2;
                                double halfL = HouseData.ExtensionRoofLength / 2;
                                v5 = new Vertex(Geometry, 0d, middleC - halfL, HouseData.Height) { };
                                v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, middleC - halfL, HouseData.Height) { };
                                Vertex v7 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, middleC + halfL, HouseData.Height) { };
                                Vertex v8 = new Vertex(Geometry, 0d, middleC + halfL, HouseData.Height) { };
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v4);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                // After v6 has split v2–v3, the edge still to be split is the
                                // sub-edge v6–v3, so v7 goes there. The same holds for v8 on
                                // v5–v4. The order of these inserts matters.
                                cell.CellGeometryEngine.InsertVertexOnEdge(v7, v6, v3);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v8, v5, v4);
                                CreateMainFace(cell, new Vertex[] { v1, v2, v6, v5 });
                                CreateMainFace(cell, new Vertex[] { v8, v7, v3, v4 });
                                // The middle strip is under the extension and comes last, so it
                                // becomes the stitch target.
                                CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                v00 = new Vertex(Geometry, 0d, middleC - halfL, HouseData.Height);
                                break;
                            case VerticalLocation.Front:
                                // Front: the cut is at Y = ExtensionRoofLength, measured from the
                                // front edge.
                                v5 = new Vertex(Geometry, 0d, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6 });
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v4);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                // The face order is the reverse of the Rear case, so that the
                                // front strip from v1 to v6 is the last face created.
                                CreateMainFace(cell, new Vertex[] { v5, v6, v3, v4 });
                                CreateMainFace(cell, new Vertex[] { v1, v2, v6, v5 });
                                v00 = new Vertex(Geometry, 0, 0, HouseData.Height);
                                break;
                        }
                        // The box spans the footprint from v00 by the extension's width and
                        // length, and rises from the roof height by ExtensionRoofHeight.
                        Cell extensionRoofCell = this.CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.extensionRoof, 
                            v00.X, 
                            v00.X + HouseData.ExtensionRoofWidth,
                            v00.Y,
                            v00.Y + HouseData.ExtensionRoofLength,
                            v00.Z,
                            v00.Z + HouseData.ExtensionRoofHeight);
                        // The box's first face is joined to the roof face created last, which in
                        // each case is the one under the extension.
                        extensionRoofCell.Faces[0].CreateStitch(cell.Faces[cell.Faces.Count - 1]);
                        cell.CellGeometryEngine.MergeCell(extensionRoofCell);
                        return;
                    }
                }
                else
                {
                    // Full length but narrower width: the roof is cut into strips along X instead,
                    // and ExtensionRoofHLocation picks the side.
                    if (Math.Abs(HouseData.ExtensionRoofLength - HouseData.Depth) < 0.001)
                    {
                        // The original flat-roof face is taken out before its replacement strips
                        // are created.
                        cell.RemoveMainFace(mainFace);
                        Vertex v5, v6;
                        Vertex v00 = null;
                        switch (HouseData.ExtensionRoofHLocation)
                        {
                            case HorizontalLocation.Left:
                                // Left: the cut runs at X = ExtensionRoofWidth, from the front
                                // edge v1–v2 to the rear edge v3–v4.
                                v5 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, 0, HouseData.Height) { };
                                v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6 });
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v3, v4);
                                // The right-hand remainder comes first and the left strip under
                                // the extension last, to serve as the stitch target.
                                CreateMainFace(cell, new Vertex[] { v5, v2, v3, v6 });
                                CreateMainFace(cell, new Vertex[] { v1, v5, v6, v4 });
                                v00 = new Vertex(Geometry, 0d, 0d, HouseData.Height);
                                break;
                            case HorizontalLocation.Center:
                                // Center: for Width 10 and extension width 4, middleC is 5 and
                                // halfL is 2, so the cuts are at X = 3 and X = 7.
                                double middleC = HouseData.Width / 2;
                                double halfL = HouseData.ExtensionRoofWidth / 2;
                                v5 = new Vertex(Geometry, middleC - halfL, 0d, HouseData.Height) { };
                                v6 = new Vertex(Geometry, middleC + halfL, 0d, HouseData.Height) { };
                                Vertex v7 = new Vertex(Geometry, middleC + halfL, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                Vertex v8 = new Vertex(Geometry, middleC - halfL, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                // v6 lies between v5 and v2, so it is inserted on the sub-edge
                                // that was just created by the v5 insert.
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v5, v2);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v7, v3, v4);
                                // The rear edge runs from v3 (X = Width) to v4 (X = 0). v7 has the
                                // larger X, so it is inserted first, and v8 then goes on the v7–v4
                                // sub-edge.
                                cell.CellGeometryEngine.InsertVertexOnEdge(v8, v7, v4);
                                CreateMainFace(cell, new Vertex[] { v1, v5, v8, v4 });
                                CreateMainFace(cell, new Vertex[] { v6, v2, v3, v7 });
                                CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                v00 = new Vertex(Geometry, middleC - halfL, 0d, HouseData.Height);
                                break;
                            case HorizontalLocation.Right:
                                // Right: the cut is at X = Width − ExtensionRoofWidth, and the
                                // extension strip runs from there to the right edge.
                                v5 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, 0d, HouseData.Height) { };
                                v6 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6 });
                                cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                cell.CellGeometryEngine.InsertVertexOnEdge(v6, v3, v4);
                                CreateMainFace(cell, new Vertex[] { v1, v5, v6, v4 });
                                CreateMainFace(cell, new Vertex[] { v5, v2, v3, v6 });
                                // The footprint starts at the cut line on the front edge.
                                v00 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, 0d, HouseData.Height);
                                break;
                        }
                        Cell extensionRoofCell = this.CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.extensionRoof,
                            v00.X,
                            v00.X + HouseData.ExtensionRoofWidth,
                            v00.Y,
                            v00.Y + HouseData.ExtensionRoofLength,
                            v00.Z,
                            v00.Z + HouseData.ExtensionRoofHeight);
                        // Joins the box to the last-created face, which is the strip under the
                        // extension in every location case.
                        extensionRoofCell.Faces[0].CreateStitch(cell.Faces[cell.Faces.Count - 1]);
                        cell.CellGeometryEngine.MergeCell(extensionRoofCell);
                        return;
                    }
                    else
                    {
                        // Neither size matches: the extension covers only a rectangle of the roof,
                        // at a corner, against one edge, or in the middle. The roof becomes one
                        // outline with a notch or hole shape, plus the extension rectangle.
                        // Vertices that fall inside the roof are never inserted on an edge; they
                        // enter only through the faces.
                        cell.RemoveMainFace(mainFace);
                        Vertex v5, v6, v7, v8, v9, v10, v11, v12;
                        Vertex v00 = null;
                        switch (HouseData.ExtensionRoofHLocation)
                        {
                            case HorizontalLocation.Left:
                                switch (HouseData.ExtensionRoofVLocation)
                                {
                                    case VerticalLocation.Front:
                                        // Left/Front: v5 is on the front edge, v7 on the left
                                        // edge, and v6 is the inner corner at (ExtensionRoofWidth,
                                        // ExtensionRoofLength).
                                        v5 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, 0, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, 0, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v7, v1, v4);
                                        // The six-vertex remainder is an L-shape around the
                                        // front-left corner. The corner rectangle v1, v5, v6, v7
                                        // is created last.
                                        CreateMainFace(cell, new Vertex[] { v5, v2, v3, v4, v7, v6 });
                                        CreateMainFace(cell, new Vertex[] { v1, v5, v6, v7 });
                                        v00 = new Vertex(Geometry, 0d, 0d, HouseData.Height);
                                        break;
                                    case VerticalLocation.Rear:
                                        // Left/Rear: v5 is on the left edge and v7 on the rear
                                        // edge, with v6 as the inner corner. The patch takes the
                                        // place of corner v4.
                                        v5 = new Vertex(Geometry, 0, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, HouseData.Depth, HouseData.Height) { };
                                        // Only this call chooses the angle from UtilityData when
                                        // HouseData is null; every other case reads
                                        // HouseData.OrientationAngle directly.
                                        this.RotateVertices(HouseData != null ? HouseData.OrientationAngle : UtilityData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v4);
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v7, v3, v4);
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v3, v7, v6, v5 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v4 });
                                        v00 = new Vertex(Geometry, 0d, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height);
                                        break;
                                    case VerticalLocation.Center:
                                        // Left/Center: the patch touches only the left edge,
                                        // spanning depth middleC ± halfL.
                                        double middleC = HouseData.Depth / 2;
                                        double halfL = HouseData.ExtensionRoofLength / 2;
                                        v5 = new Vertex(Geometry, 0, middleC - halfL, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, middleC - halfL, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, HouseData.ExtensionRoofWidth, middleC + halfL, HouseData.Height) { };
                                        v8 = new Vertex(Geometry, 0, middleC + halfL, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v4);
                                        // v8 lies above v5 on the left edge, so it is inserted on
                                        // the sub-edge v5–v4 that the first insert left.
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v8, v5, v4);
                                        // The eight-vertex remainder follows the outline and steps
                                        // in around the patch at v8, v7, v6 and v5, giving a
                                        // U-shape open to the left.
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v3, v4, v8, v7, v6, v5 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                        v00 = new Vertex(Geometry, 0d, middleC - halfL, HouseData.Height);
                                        break;
                                }
                                break;
                            case HorizontalLocation.Right:
                                switch (HouseData.ExtensionRoofVLocation)
                                {
                                    case VerticalLocation.Front:
                                        // Right/Front: here v6 is the point on the right edge and
                                        // v7 is the inner corner. The face lists follow those
                                        // names rather than the pattern of the left-hand cases.
                                        v5 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, 0d, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.Width, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                        // The remainder goes from v1 to the cut at v5, in to
                                        // corner v7, out to v6 on the right edge, and then around
                                        // v3 and v4.
                                        CreateMainFace(cell, new Vertex[] { v1, v5, v7, v6, v3, v4 });
                                        CreateMainFace(cell, new Vertex[] { v5, v2, v6, v7 });
                                        v00 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, 0d, HouseData.Height);
                                        break;
                                    case VerticalLocation.Rear:
                                        // Right/Rear: v5 is the inner corner, v6 is on the right
                                        // edge and v7 is on the rear edge. The patch replaces
                                        // corner v3.
                                        v5 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.Width, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, HouseData.Depth, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v7, v3, v4);
                                        // The remainder detours from v2 through v6, v5 and v7 to
                                        // v4, leaving out corner v3.
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v6, v5, v7, v4 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v3, v7 });
                                        v00 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height);
                                        break;
                                    case VerticalLocation.Center:
                                        double middleC = HouseData.Depth / 2;
                                        double halfL = HouseData.ExtensionRoofLength / 2;
                                        // Right/Center: v6 and v7 lie on the right edge, and v5
                                        // and v8 lie inside the roof.
                                        v5 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, middleC - halfL, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, HouseData.Width, middleC - halfL, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, HouseData.Width, middleC + halfL, HouseData.Height) { };
                                        v8 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, middleC + halfL, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v6, v2, v3);
                                        // v7 is further along the right edge than v6, so it is
                                        // inserted on the v6–v3 sub-edge.
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v7, v6, v3);
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v6, v5, v8, v7, v3, v4 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                        v00 = new Vertex(Geometry, HouseData.Width - HouseData.ExtensionRoofWidth, middleC - halfL, HouseData.Height);
                                        break;
                                }
                                break;
                            case HorizontalLocation.Center:
                                // Horizontal centering is computed once here and shared by all
                                // three vertical cases below.
                                double middleW = HouseData.Width / 2;
                                double halfWidth = HouseData.ExtensionRoofWidth / 2;
                                switch (HouseData.ExtensionRoofVLocation)
                                {
                                    case VerticalLocation.Front:
                                        // Center/Front: v5 and v6 are on the front edge, and v8
                                        // and v7 are the inner corners at Y = ExtensionRoofLength.
                                        v5 = new Vertex(Geometry, middleW - halfWidth, 0d, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, middleW + halfWidth, 0d, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, middleW + halfWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v8 = new Vertex(Geometry, middleW - halfWidth, HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v5, v1, v2);
                                        // v6 has the larger X, so it splits the v5–v2 part of the
                                        // front edge.
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v6, v5, v2);
                                        CreateMainFace(cell, new Vertex[] { v1, v5, v8, v7, v6, v2, v3, v4 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                        v00 = new Vertex(Geometry, middleW - halfWidth, 0d, HouseData.Height);
                                        break;
                                    case VerticalLocation.Rear:

                                        // Center/Rear: v7 and v8 are on the rear edge, and v5 and
                                        // v6 are the inner corners at Y = Depth −
                                        // ExtensionRoofLength.
                                        v5 = new Vertex(Geometry, middleW - halfWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, middleW + halfWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, middleW + halfWidth, HouseData.Depth, HouseData.Height) { };
                                        v8 = new Vertex(Geometry, middleW - halfWidth, HouseData.Depth, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8 });
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v7, v3, v4);
                                        // The rear edge runs from v3 to v4, so v7 (larger X) is
                                        // inserted first and v8 then splits the v7–v4 sub-edge.
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v8, v7, v4);
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v3, v7, v6, v5, v8, v4 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                        v00 = new Vertex(Geometry, middleW - halfWidth, HouseData.Depth - HouseData.ExtensionRoofLength, HouseData.Height);
                                        break;
                                    case VerticalLocation.Center:
                                        double middleC = HouseData.Depth / 2;
                                        double halfL = HouseData.ExtensionRoofLength / 2;
                                        // Center/Center: the patch touches no outline edge. A
                                        // single remainder face would need a hole, so the patch is
                                        // joined to the left edge through an extra strip.
                                        v5 = new Vertex(Geometry, middleW - halfWidth, middleC - halfL, HouseData.Height) { };
                                        v6 = new Vertex(Geometry, middleW + halfWidth, middleC - halfL, HouseData.Height) { };
                                        v7 = new Vertex(Geometry, middleW + halfWidth, middleC + halfL, HouseData.Height) { };
                                        v8 = new Vertex(Geometry, middleW - halfWidth, middleC + halfL, HouseData.Height) { };
                                        // v9 and v10 are the points on the left edge level with
                                        // the patch's front and rear sides. The strip between them
                                        // and the patch is what connects the patch to the outline.
                                        v9 = new Vertex(Geometry, 0, middleC - halfL, HouseData.Height) { };
                                        v10 = new Vertex(Geometry, 0d, middleC + halfL, HouseData.Height) { };
                                        this.RotateVertices(HouseData.OrientationAngle, new Vertex[] { v1, v2, v3, v4, v5, v6, v7, v8, v10, v9 });
                                        // v10 (higher Y) is inserted on v4–v1 first. v9 then
                                        // splits the remaining v10–v1 part, keeping the vertices
                                        // along the edge in order.
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v10, v4, v1);
                                        cell.CellGeometryEngine.InsertVertexOnEdge(v9, v10, v1);
                                        // The remainder runs around the outline to v10, in along
                                        // the patch's rear side, round it to v5, and back out to
                                        // v9. This makes a C-shape around both the strip and the
                                        // patch.
                                        CreateMainFace(cell, new Vertex[] { v1, v2, v3, v4, v10, v8, v7, v6, v5, v9 });
                                        // The connecting strip between the left edge and the patch
                                        // has to come before the patch, so that the patch remains
                                        // the last face.
                                        CreateMainFace(cell, new Vertex[] { v9, v5, v8, v10 });
                                        CreateMainFace(cell, new Vertex[] { v5, v6, v7, v8 });
                                        v00 = new Vertex(Geometry, middleW - halfWidth, middleC - halfL, HouseData.Height);
                                        break;
                                }
                                break;
                        }
                        // The extension box is built over the footprint starting at v00, which is
                        // the patch's lower corner in the house's own axes.
                        Cell extensionRoofCell = this.CreateRectangleCell(Gardavik.NuoGui.Wizards.Library.Properties.Resources.extensionRoof,
                            v00.X,
                            v00.X + HouseData.ExtensionRoofWidth,
                            v00.Y,
                            v00.Y + HouseData.ExtensionRoofLength,
                            v00.Z,
                            v00.Z + HouseData.ExtensionRoofHeight);
                        // The stitch target is again the last face in cell.Faces, which is the
                        // patch rectangle in every combination above.
                        extensionRoofCell.Faces[0].CreateStitch(cell.Faces[cell.Faces.Count - 1]);
                        cell.CellGeometryEngine.MergeCell(extensionRoofCell);
                        // The return ends the method right after cell.Faces has been changed, so
                        // the foreach never continues over the altered collection.
                        return;
                    }
                }
            }
        }
    }
}
