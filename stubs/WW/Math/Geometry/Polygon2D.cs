// Stand-in for WW.Math.Geometry.Polygon2D of the WW.Cad library, which can't be had.
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;

namespace WW.Math.Geometry
{
    public class Polygon2D : List<Point2D>
    {
        public Polygon2D()
        {
        }

        public Polygon2D(IEnumerable<Point2D> points)
            : base(points)
        {
        }

        /// <summary>
        /// Signed area: positive for a counter-clockwise outline.
        /// </summary>
        public double GetArea()
        {
            double sum = 0;
            for (int i = 0, j = Count - 1; i < Count; j = i++)
            {
                sum += this[j].X * this[i].Y - this[i].X * this[j].Y;
            }
            return sum / 2;
        }

        public bool IsClockwise()
        {
            return GetArea() < 0;
        }

        public static void GetSegments(IList<Point2D> polygon, IList<Segment2D> segments)
        {
            for (int i = 0; i < polygon.Count; i++)
            {
                segments.Add(new Segment2D(polygon[i], polygon[(i + 1) % polygon.Count]));
            }
        }

        /// <summary>
        /// Even-odd ray test; a point on an edge may fall either way.
        /// </summary>
        public bool IsInside(Point2D point)
        {
            var inside = false;
            for (int i = 0, j = Count - 1; i < Count; j = i++)
            {
                var a = this[i];
                var b = this[j];
                if ((a.Y > point.Y) != (b.Y > point.Y)
                    && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        public static List<Polygon2D> GetIntersection(IList<Polygon2D> polygons1, IList<Polygon2D> polygons2)
        {
            return GetIntersection(polygons1, polygons2, 1e-8);
        }

        public static List<Polygon2D> GetIntersection(IList<Polygon2D> polygons1, IList<Polygon2D> polygons2, double tolerance)
        {
            return FromPaths(Clipper.Intersect(ToPaths(polygons1), ToPaths(polygons2), FillRule.NonZero, Precision(tolerance)));
        }

        public static List<Polygon2D> GetDifference(IList<Polygon2D> polygons1, IList<Polygon2D> polygons2)
        {
            return GetDifference(polygons1, polygons2, 1e-8);
        }

        public static List<Polygon2D> GetDifference(IList<Polygon2D> polygons1, IList<Polygon2D> polygons2, double tolerance)
        {
            return FromPaths(Clipper.Difference(ToPaths(polygons1), ToPaths(polygons2), FillRule.NonZero, Precision(tolerance)));
        }

        /// <summary>
        /// Decimal places the clipper keeps: those of the tolerance, at most 8.
        /// </summary>
        private static int Precision(double tolerance)
        {
            var digits = (int)System.Math.Ceiling(-System.Math.Log10(tolerance));
            return System.Math.Max(0, System.Math.Min(8, digits));
        }

        private static PathsD ToPaths(IEnumerable<Polygon2D> polygons)
        {
            var paths = new PathsD();
            foreach (var polygon in polygons)
            {
                paths.Add(new PathD(polygon.Select(p => new PointD(p.X, p.Y))));
            }
            return paths;
        }

        private static List<Polygon2D> FromPaths(PathsD paths)
        {
            return paths.Select(path => new Polygon2D(path.Select(p => new Point2D(p.x, p.y)))).ToList();
        }
    }
}
