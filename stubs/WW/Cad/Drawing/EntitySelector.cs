// Stand-in for WW.Cad.Drawing.EntitySelector of the WW.Cad library, which can't be had: the entities drawn nearest to a screen point.
using System.Collections.Generic;
using System.Linq;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace WW.Cad.Drawing
{
    public class EntityDistance
    {
        public EntityDistance(DxfEntity entity, double distance)
        {
            Entity = entity;
            Distance = distance;
        }

        public DxfEntity Entity { get; }

        public double Distance { get; }
    }

    public static class EntitySelector
    {
        /// <summary>The entities whose drawn lines come nearest to the point, all at the same least distance; empty for an empty model.</summary>
        public static List<EntityDistance> GetClosestEntities(DxfModel model, GraphicsConfig config, Matrix4D to2DTransform, Point2D point, out double distance)
        {
            var distances = new List<EntityDistance>();
            foreach (DxfEntity entity in model?.Entities.Where(x => x.Visible) ?? Enumerable.Empty<DxfEntity>())
            {
                double nearest = double.MaxValue;
                // Text, MText and attribute definitions yield no lines from this stub's Wireframe,
                // so they are never picked here, while WW.Cad draws text.
                foreach (IList<Point3D> polyline in Wireframe.Of(entity, Matrix4D.Identity))
                {
                    for (int i = 0; i < polyline.Count; i++)
                    {
                        Point2D a = to2DTransform.TransformTo2D(polyline[i]);
                        Point2D b = i + 1 < polyline.Count ? to2DTransform.TransformTo2D(polyline[i + 1]) : a;
                        nearest = System.Math.Min(nearest, SegmentDistance(point, a, b));
                    }
                }
                if (nearest < double.MaxValue)
                {
                    distances.Add(new EntityDistance(entity, nearest));
                }
            }
            distance = distances.Count == 0 ? double.MaxValue : distances.Min(x => x.Distance);
            double least = distance;
            return distances.Where(x => MathUtil.AreApproxEqual(x.Distance, least)).ToList();
        }

        private static double SegmentDistance(Point2D p, Point2D a, Point2D b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return System.Math.Sqrt(x * x + y * y);
        }
    }
}
