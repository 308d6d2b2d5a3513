/*
 * Cuts dormers and skylights into existing roof faces of a cell, for both quadrilateral and
 * triangular faces. Each method looks up the main face spanned by the given vertices and does
 * nothing if none is found. It then builds a frame on the roof plane from those vertices and reads
 * the size for the requested side from HouseData. From these it makes a centred rectangle of new
 * vertices through GetVertex(Geometry). Dormers replace the roof face with faces around that
 * rectangle plus a four-face box raised by the dormer height. Skylights either split the face into
 * strips or add the rectangle as a window child face.
 */
#region using

using System;
using System.Collections.Generic;
using Point3D = WW.Math.Point3D;
using Vector3D = WW.Math.Vector3D;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using WW.Math.Geometry;
#endregion

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class Wizard2Geometry
    {
        #region Create Dormers
        /// <summary>
        /// The quad is read with v1→v2 as the slope edge, whose rise zA acts as the roof pitch, and
        /// v1→v4 as the other edge. The dormer is width wide along v1→v4 and spans depth along
        /// v1→v2.
        /// </summary>
        private void CreateDormer(Cell cell, Vertex v1, Vertex v2, Vertex v3, Vertex v4, Side side)
        {
            var face = cell.CellGeometryEngine.FindMainFace(new[] { v1, v2, v3, v4 });
            if (face == null) { return; }
            var lv1 = v1.GetPoint3D();
            var lv2 = v2.GetPoint3D();
            var lv3 = v3.GetPoint3D();
            var lv4 = v4.GetPoint3D();

            // lengthA is the edge the width is compared against and lengthC the edge the depth is
            // compared against; both comparisons below use a 0.001 tolerance.
            var lengthA = (lv1 - lv4).GetLength();
            var lengthC = (lv1 - lv2).GetLength();
            // Midpoint of the v1–v3 diagonal, which is the face centre for a parallelogram.
            var center = lv1 + (lv3 - lv1) / 2;

            var vecA = lv4 - lv1;
            var vecC = lv2 - lv1;

            // modify center when it is Three-sided roof
            if (HouseData.RoofType == RoofType.ThreeSidedSlantingRoof)
            {
                // The v3–v4 edge may differ in length from v1–v2. If it is shorter it becomes the
                // depth reference, with its direction taken from v4 to v3; otherwise the centre
                // moves to the midpoint of the v2–v4 diagonal.
                var lengthB = (lv3 - lv4).GetLength();
                if (lengthB < lengthC)
                {
                    lengthC = lengthB;
                    vecC = lv3 - lv4;
                }
                else
                {
                    center = lv2 + (lv4 - lv2) / 2;
                }
            }
            vecA.Normalize();
            vecC.Normalize();

            // zA is the rise along the slope edge and xA its horizontal run, by Pythagoras on
            // lengthC. With lengthC 5 and zA 3, xA is 4; a lengthC shorter than |zA| gives NaN.
            var zA = lv2.Z - lv1.Z;
            var xA = Math.Sqrt(lengthC * lengthC - zA * zA);

            // set size base on side
            double width = 1;
            double height = 1;
            // Each Side reads its own dormer width and height; any other Side value keeps the
            // default of 1 for both.
            switch (side)
            {
                case Side.Left: width = HouseData.DormerLeftWidth; height = HouseData.DormerLeftHeight; break;
                case Side.Right: width = HouseData.DormerRightWidth; height = HouseData.DormerRightHeight; break;
                case Side.Front: width = HouseData.DormerFrontWidth; height = HouseData.DormerFrontHeight; break;
                case Side.Rear: width = HouseData.DormerRearWidth; height = HouseData.DormerRearHeight; break;
            }
            // By similar triangles, xN is the horizontal run over which the roof rises by the
            // dormer height, and depth is the matching length along the slope. With xA 4, zA 3 and
            // height 1.5, xN is 2 and depth 2.5, so newv2 ends up 1.5 above newv1 and level with
            // newv5. A zA of zero divides by zero.
            var xN = height * xA / zA;
            var depth = Math.Sqrt(height * height + xN * xN);

            var hw = width / 2;
            var hd = depth / 2;
            // Rectangle corners around center: newv1 and newv4 lie on the −vecC side toward v1,
            // and newv2 and newv3 lie up the slope edge. newv1 and newv2 sit on the −vecA side.
            var newv1 = (center - vecA * hw - vecC * hd).GetVertex(Geometry);
            var newv2 = (center - vecA * hw + vecC * hd).GetVertex(Geometry);
            var newv3 = (center + vecA * hw + vecC * hd).GetVertex(Geometry);
            var newv4 = (center + vecA * hw - vecC * hd).GetVertex(Geometry);
            // newv5 and newv6 lift the two −vecC corners straight up by the dormer height, giving
            // the top edge of the dormer's front wall.
            var newv5 = new Vertex(Geometry, newv1.X, newv1.Y, (LengthInMeter)((double)newv1.Z + height));
            var newv6 = new Vertex(Geometry, newv4.X, newv4.Y, (LengthInMeter)((double)newv4.Z + height));

            // The face is removed in every branch, including the one where the dormer spans both
            // edges and no replacement roof face is created.
            cell.RemoveMainFace(face);
            // Depth spans the whole slope edge, so the dormer cuts a full strip across the face.
            // Its corners are inserted onto the v1–v4 and v2–v3 edges, and only the pieces on
            // either side of the strip are rebuilt.
            if (Math.Abs(lengthC - depth) < 0.001)
            {
                if (Math.Abs(lengthA - width) > 0.001)
                {
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv1, v1, v4);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv2, v2, v3);
                    // newv3 and newv4 are inserted on edges just created by the newv2 and newv1
                    // insertions, so these four calls must keep this order.
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv3, newv2, v3);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv4, newv1, v4);
                    CreateMainFace(cell, new[] { v1, v2, newv2, newv1 });
                    CreateMainFace(cell, new[] { newv4, newv3, v3, v4 });
                }
            }
            else if (Math.Abs(lengthA - width) < 0.001)
            {
                // Width spans the whole v1–v4 edge, so corners go on the v1–v2 and v3–v4 edges
                // instead. newv2 and newv4 again land on edges produced by the insertion just
                // before them.
                cell.CellGeometryEngine.InsertVertexOnEdge(newv1, v1, v2);
                cell.CellGeometryEngine.InsertVertexOnEdge(newv2, newv1, v2);
                cell.CellGeometryEngine.InsertVertexOnEdge(newv3, v3, v4);
                cell.CellGeometryEngine.InsertVertexOnEdge(newv4, newv3, v4);
                CreateMainFace(cell, new[] { v1, newv1, newv4, v4 });
                CreateMainFace(cell, new[] { newv2, v2, v3, newv3 });
            }
            else
            {
                // The dormer lies inside the face. The roof is rebuilt as a quad from the v1–v2
                // edge to the footprint's −vecA side, plus an eight-vertex face running from v1
                // around the footprint to v2 and then on through v3 and v4.
                CreateMainFace(cell, new[] { v1, v2, newv2, newv1 });
                CreateMainFace(cell, new[] { v1, newv1, newv4, newv3, newv2, v2, v3, v4 });
            }

            // The dormer box is made of two triangular cheeks, a vertical front wall from
            // newv1–newv4 up to newv5–newv6, and a top joining the up-slope edge newv2–newv3 to
            // the raised edge.
            CreateMainFace(cell, new[] { newv1, newv2, newv5 });
            CreateMainFace(cell, new[] { newv1, newv5, newv6, newv4 });
            CreateMainFace(cell, new[] { newv4, newv6, newv3 });
            CreateMainFace(cell, new[] { newv2, newv3, newv6, newv5 });
        }

        /// <summary>
        /// Triangle variant, with v1–v3 taken as the base and v2 as the apex; the width runs along
        /// the base and the depth along the altitude.
        /// </summary>
        private void CreateDormer(Cell cell, Vertex v1, Vertex v2, Vertex v3, Side side)
        {
            var face = cell.CellGeometryEngine.FindMainFace(new[] { v1, v2, v3 });
            if (face == null) { return; }
            var lv1 = v1.GetPoint3D();
            var lv2 = v2.GetPoint3D();
            var lv3 = v3.GetPoint3D();

            var lengtha = (lv3 - lv2).GetLength();
            var lengthb = (lv2 - lv1).GetLength();
            var lengthc = (lv1 - lv3).GetLength();

            // height of triangle
            var halfPer = (lengtha + lengthb + lengthc) / 2;
            // Altitude from v2 onto the v1–v3 base, via Heron's formula divided by half the base.
            // For sides 3, 4 and 5 with base 5, halfPer is 6, the area is 6 and the height is 2.4;
            // a zero-length base divides by zero.
            var height = 2 / lengthc * Math.Sqrt(halfPer * (halfPer - lengtha) * (halfPer - lengthb) * (halfPer - lengthc));

            var zA = (double)v2.Z - (double)v1.Z;
            // The altitude stands in for the slope edge: zA is the rise from v1 to v2, and xA is
            // the run that goes with it if that rise happens along the altitude.
            var xA = Math.Sqrt(height * height - zA * zA);

            // set size base on side
            double width = 1;
            double height2 = 1;
            switch (side)
            {
                case Side.Left: width = HouseData.DormerLeftWidth; height2 = HouseData.DormerLeftHeight; break;
                case Side.Right: width = HouseData.DormerRightWidth; height2 = HouseData.DormerRightHeight; break;
                case Side.Front: width = HouseData.DormerFrontWidth; height2 = HouseData.DormerFrontHeight; break;
                case Side.Rear: width = HouseData.DormerRearWidth; height2 = HouseData.DormerRearHeight; break;
            }

            // The same similar-triangle conversion as in the quad version turns the dormer height
            // into a depth along the slope.
            var xN = height2 * xA / zA;
            var depth = Math.Sqrt(height2 * height2 + xN * xN);

            // vec and center for pyramid
            var polygon = new Polygon3D();
            polygon.Add(lv1);
            polygon.Add(lv2);
            polygon.Add(lv3);
            // Crossing the base direction with the face normal gives vec2, which lies in the face
            // plane at right angles to the base, so v32 and vec2 form an in-plane frame.
            var normal = polygon.GetNormal();
            var v32 = lv3 - lv1;
            var vec2 = Vector3D.CrossProduct(v32, normal);
            v32.Normalize();
            vec2.Normalize();
            // center sits half the altitude away from v2 along −vec2, which is mid-altitude when
            // vec2 points from the base toward v2.
            var center = lv2 - vec2 * height / 2;

            var hw = width / 2;
            var hd = depth / 2;
            var vertex6 = (center - v32 * hw - vec2 * hd).GetVertex(Geometry);
            var vertex7 = (center - v32 * hw + vec2 * hd).GetVertex(Geometry);
            var vertex8 = (center + v32 * hw + vec2 * hd).GetVertex(Geometry);
            var vertex9 = (center + v32 * hw - vec2 * hd).GetVertex(Geometry);
            // vertex10 and vertex11 raise the −vec2 corners by the dormer height, as newv5 and
            // newv6 do in the quad version.
            var vertex10 = new Vertex(Geometry, vertex6.X, vertex6.Y, (LengthInMeter)((double)vertex6.Z + height2));
            var vertex11 = new Vertex(Geometry, vertex9.X, vertex9.Y, (LengthInMeter)((double)vertex9.Z + height2));

            // There are no full-span cases here. The face is replaced by a quad between v1, v3 and
            // the footprint's −vec2 edge, a seven-vertex face around the rest, and the four dormer
            // faces.
            cell.RemoveMainFace(face);
            CreateMainFace(cell, new[] { v1, vertex6, vertex9, v3 });
            CreateMainFace(cell, new[] { v1, v2, v3, vertex9, vertex8, vertex7, vertex6 });
            CreateMainFace(cell, new[] { vertex6, vertex7, vertex10 });
            CreateMainFace(cell, new[] { vertex6, vertex10, vertex11, vertex9 });
            CreateMainFace(cell, new[] { vertex9, vertex11, vertex8 });
            CreateMainFace(cell, new[] { vertex7, vertex8, vertex11, vertex10 });
        }
        #endregion

        #region Create Skylights
        /// <summary>
        /// Same frame and centre as the quad dormer, but the window length is laid directly along
        /// vecC with no slope conversion. The roof face is split only where the window spans a
        /// whole edge.
        /// </summary>
        private void CreateSkylight(Cell cell, Vertex v1, Vertex v2, Vertex v3, Vertex v4, Side side)
        {
            var face = cell.CellGeometryEngine.FindMainFace(new[] { v1, v2, v3, v4 });
            if (face == null) { return; }
            var lv1 = v1.GetPoint3D();
            var lv2 = v2.GetPoint3D();
            var lv3 = v3.GetPoint3D();
            var lv4 = v4.GetPoint3D();
            var lengthA = (lv1 - lv4).GetLength();
            var lengthC = (lv1 - lv2).GetLength();
            var center = lv1 + (lv3 - lv1) / 2;

            var vecA = lv4 - lv1;
            var vecC = lv2 - lv1;

            // modify center when it is Three-sided roof
            if (HouseData.RoofType == RoofType.ThreeSidedSlantingRoof)
            {
                var lengthB = (v3.GetPoint3D() - v4.GetPoint3D()).GetLength();
                if (lengthB < lengthC)
                {
                    lengthC = lengthB;
                    vecC = lv3 - lv4;
                }
                else
                {
                    center = lv2 + (lv4 - lv2) / 2;
                }
            }
            vecA.Normalize();
            vecC.Normalize();

            // set size base on side
            double width = 1;
            double height = 1;
            switch (side)
            {
                // Sizes come from the DormerWindow settings; an unlisted Side keeps 1 by 1.
                case Side.Left: width = HouseData.DormerWindowLeftWidth; height = HouseData.DormerWindowLeftLength; break;
                case Side.Right: width = HouseData.DormerWindowRightWidth; height = HouseData.DormerWindowRightLength; break;
                case Side.Front: width = HouseData.DormerWindowFrontWidth; height = HouseData.DormerWindowFrontLength; break;
                case Side.Rear: width = HouseData.DormerWindowRearWidth; height = HouseData.DormerWindowRearLength; break;
            }

            var hw = width / 2;
            var hd = height / 2;
            var newv1 = (center - vecA * hw - vecC * hd).GetVertex(Geometry);
            var newv2 = (center - vecA * hw + vecC * hd).GetVertex(Geometry);
            var newv3 = (center + vecA * hw + vecC * hd).GetVertex(Geometry);
            var newv4 = (center + vecA * hw - vecC * hd).GetVertex(Geometry);

            // The window length spans the whole v1–v2 edge. If the width also spans v1–v4, nothing
            // is changed and the face stays intact; otherwise the face becomes three strips with
            // the window in the middle.
            if (Math.Abs(lengthC - height) < 0.001)
            {
                if (!(Math.Abs(lengthA - width) < 0.001))
                {
                    // newv3 and newv4 are inserted on edges created by the newv2 and newv1
                    // insertions, so this order is required.
                    cell.RemoveMainFace(face);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv1, v1, v4);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv2, v2, v3);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv3, newv2, v3);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv4, newv1, v4);
                    CreateMainFace(cell, new[] { v1, v2, newv2, newv1 });
                    CreateMainFace(cell, new[] { newv1, newv2, newv3, newv4 });
                    CreateMainFace(cell, new[] { newv4, newv3, v3, v4 });
                }
            }
            else
            {
                // Width spans the whole v1–v4 edge, so the split runs the other way, with corners
                // on the v1–v2 and v3–v4 edges.
                if (Math.Abs(lengthA - width) < 0.001)
                {
                    cell.RemoveMainFace(face);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv1, v1, v2);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv2, newv1, v2);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv3, v3, v4);
                    cell.CellGeometryEngine.InsertVertexOnEdge(newv4, newv3, v4);
                    CreateMainFace(cell, new[] { v1, newv1, newv4, v4 });
                    CreateMainFace(cell, new[] { newv1, newv2, newv3, newv4 });
                    CreateMainFace(cell, new[] { newv2, v2, v3, newv3 });
                }
                else
                {
                    // A window smaller than the face in both directions becomes a Window child of
                    // the face, which is left in place.
                    face.CreateChildFace(new List<Vertex>() {newv1, newv2, newv3, newv4}, BuildingPartType.Window);
                }
            }
        }

        /// <summary>
        /// Reuses the altitude, in-plane frame and centre of the triangular dormer, with the window
        /// length laid along vec2 unchanged. The window is always added as a child of the existing
        /// face.
        /// </summary>
        private void CreateSkylight(Cell cell, Vertex v1, Vertex v2, Vertex v3, Side side)
        {
            var face = cell.CellGeometryEngine.FindMainFace(new[] { v1, v2, v3 });
            if (face == null) { return; }
            var lv1 = v1.GetPoint3D();
            var lv2 = v2.GetPoint3D();
            var lv3 = v3.GetPoint3D();

            var lengtha = (lv3 - lv2).GetLength();
            var lengthb = (lv2 - lv1).GetLength();
            var lengthc = (lv1 - lv3).GetLength();

            // height of triangle
            var halfPer = (lengtha + lengthb + lengthc) / 2;
            var height = 2 / lengthc * Math.Sqrt(halfPer * (halfPer - lengtha) * (halfPer - lengthb) * (halfPer - lengthc));

            // set size base on side
            double width = 1;
            double height2 = 1;
            switch (side)
            {
                case Side.Left: width = HouseData.DormerWindowLeftWidth; height2 = HouseData.DormerWindowLeftLength; break;
                case Side.Right: width = HouseData.DormerWindowRightWidth; height2 = HouseData.DormerWindowRightLength; break;
                case Side.Front: width = HouseData.DormerWindowFrontWidth; height2 = HouseData.DormerWindowFrontLength; break;
                case Side.Rear: width = HouseData.DormerWindowRearWidth; height2 = HouseData.DormerWindowRearLength; break;
            }

            var hw = width / 2;
            var hd = height2 / 2;

            // vec and center for pyramid
            var polygon = new Polygon3D();
            polygon.Add(lv1);
            polygon.Add(lv2);
            polygon.Add(lv3);
            var normal = polygon.GetNormal();
            var v32 = lv3 - lv1;
            var vec2 = Vector3D.CrossProduct(v32, normal);
            v32.Normalize();
            vec2.Normalize();
            var center = lv2 - vec2 * height / 2;

            var vertex6 = (center - v32 * hw - vec2 * hd).GetVertex(Geometry);
            var vertex7 = (center - v32 * hw + vec2 * hd).GetVertex(Geometry);
            var vertex8 = (center + v32 * hw + vec2 * hd).GetVertex(Geometry);
            var vertex9 = (center + v32 * hw - vec2 * hd).GetVertex(Geometry);

            face.CreateChildFace(new List<Vertex>() { vertex6, vertex7, vertex8, vertex9 }, BuildingPartType.Window);
        }
        #endregion
    }
}
