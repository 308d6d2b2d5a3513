// Stand-in for the WW.Cad library's entity geometry, which can't be had: each entity of a model as polylines in model space.
using System.Collections.Generic;
using System.Linq;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.Drawing
{
    internal static class Wireframe
    {
        private const int ArcSegments = 36;

        internal static IEnumerable<IList<Point3D>> Of(DxfModel model) => model == null ? Enumerable.Empty<IList<Point3D>>() : model.Entities.Where(x => x.Visible && (x.Layer == null || x.Layer.Enabled)).SelectMany(x => Of(x, Matrix4D.Identity));

        internal static IEnumerable<IList<Point3D>> Of(DxfEntity entity, Matrix4D transform)
        {
            switch (entity)
            {
                case DxfLine line:
                    yield return new[] { transform.Transform(line.Start), transform.Transform(line.End) };
                    break;
                case DxfLwPolyline polyline:
                    yield return Close(polyline.Vertices.Select(v => transform.Transform(new Point3D(v.X, v.Y, 0))).ToList(), polyline.Closed);
                    break;
                case DxfPolyline2D polyline:
                    yield return Close(polyline.Vertices.Select(v => transform.Transform(new Point3D(v.X, v.Y, 0))).ToList(), polyline.Closed);
                    break;
                case DxfCircle circle:
                    yield return Arc(circle.Center, circle.Radius, 0, 2 * System.Math.PI, transform);
                    break;
                case DxfArc arc:
                    // Arcs and circles lie in the XY plane at the centre's Z, and extrusion
                    // direction is ignored, while WW.Cad honours it.
                    yield return Arc(arc.Center, arc.Radius, arc.StartAngle, arc.EndAngle, transform);
                    break;
                case DxfPolyfaceMesh mesh:
                    foreach (DxfMeshFace face in mesh.Faces)
                    {
                        yield return Close(face.Corners.Select(c => transform.Transform(new Point3D(c.X, c.Y, c.Z))).ToList(), true);
                    }
                    break;
                case DxfInsert insert when insert.Block != null:
                    // Only translation and scaling are applied: the insert's rotation is never
                    // used in this stub, while WW.Cad rotates the block.
                    Matrix4D placed = transform * Transformation4D.Translation(insert.InsertionPoint.X, insert.InsertionPoint.Y, insert.InsertionPoint.Z)
                        * Transformation4D.Scaling(insert.ScaleFactor.X, insert.ScaleFactor.Y, insert.ScaleFactor.Z);
                    foreach (IList<Point3D> part in insert.Block.Entities.SelectMany(x => Of(x, placed)))
                    {
                        yield return part;
                    }
                    break;
            }
        }

        private static IList<Point3D> Close(List<Point3D> points, bool closed)
        {
            if (closed && points.Count > 2)
            {
                points.Add(points[0]);
            }
            return points;
        }

        private static IList<Point3D> Arc(Point3D center, double radius, double start, double end, Matrix4D transform)
        {
            if (end < start)
            {
                end += 2 * System.Math.PI;
            }
            var points = new List<Point3D>();
            for (int i = 0; i <= ArcSegments; i++)
            {
                double angle = start + (end - start) * i / ArcSegments;
                points.Add(transform.Transform(new Point3D(center.X + radius * System.Math.Cos(angle), center.Y + radius * System.Math.Sin(angle), center.Z)));
            }
            return points;
        }
    }
}
