// Stand-in for WW.Cad.Drawing.PolygonWireframeGraphicsFactory of the WW.Cad library, which can't be had: flattens lines, polylines, circles, arcs and block inserts to 2D polylines.
using System.Collections.Generic;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;
using WW.Math.Geometry;

namespace WW.Cad.Drawing
{
    public static class PolygonWireframeGraphicsFactory
    {
        private const int SegmentsPerCircle = 72;

        public static IList<Polyline2D> ConvertModelToPolylines(DxfModel model, GraphicsConfig config)
        {
            var polylines = new List<Polyline2D>();
            Add(polylines, model.Entities, p => p);
            return polylines;
        }

        private static void Add(List<Polyline2D> polylines, IEnumerable<DxfEntity> entities, System.Func<Point2D, Point2D> transform)
        {
            foreach (var entity in entities)
            {
                if (!entity.Visible) continue;
                var polyline = new Polyline2D();
                switch (entity)
                {
                    case DxfLine line:
                        polyline.Add(new Point2D(line.Start.X, line.Start.Y));
                        polyline.Add(new Point2D(line.End.X, line.End.Y));
                        break;
                    case DxfLwPolyline lw:
                        lw.Vertices.ForEach(v => polyline.Add(new Point2D(v.X, v.Y)));
                        if (lw.Closed && polyline.Count > 1) polyline.Add(polyline[0]);
                        break;
                    case DxfPolyline2D p2:
                        p2.Vertices.ForEach(v => polyline.Add(new Point2D(v.X, v.Y)));
                        if (p2.Closed && polyline.Count > 1) polyline.Add(polyline[0]);
                        break;
                    case DxfCircle circle:
                        AddArc(polyline, circle.Center, circle.Radius, 0, 2 * System.Math.PI);
                        break;
                    case DxfArc arc:
                        var end = arc.EndAngle < arc.StartAngle ? arc.EndAngle + 2 * System.Math.PI : arc.EndAngle;
                        AddArc(polyline, arc.Center, arc.Radius, arc.StartAngle, end);
                        break;
                    case DxfInsert insert when insert.Block != null:
                        var origin = insert.InsertionPoint;
                        var scale = insert.ScaleFactor;
                        // Inserts are placed by insertion point and X and Y scale only: the
                        // insert's rotation is ignored here, while WW.Cad turns the block about
                        // its insertion point.
                        Add(polylines, insert.Block.Entities, p => transform(new Point2D(origin.X + p.X * scale.X, origin.Y + p.Y * scale.Y)));
                        continue;
                    default:
                        continue;
                }

                var transformed = new Polyline2D();
                polyline.ForEach(p => transformed.Add(transform(p)));
                polylines.Add(transformed);
            }
        }

        private static void AddArc(Polyline2D polyline, Point3D center, double radius, double start, double end)
        {
            var segments = System.Math.Max(1, (int)System.Math.Ceiling(SegmentsPerCircle * (end - start) / (2 * System.Math.PI)));
            for (var i = 0; i <= segments; i++)
            {
                var angle = start + (end - start) * i / segments;
                polyline.Add(new Point2D(center.X + radius * System.Math.Cos(angle), center.Y + radius * System.Math.Sin(angle)));
            }
        }
    }
}
