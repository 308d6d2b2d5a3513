// Stand-in for WW.Math.Geometry.Triangulator2D of the WW.Cad library, which can't be had.
using System;
using System.Collections.Generic;
using System.Linq;

namespace WW.Math.Geometry
{
    /// <summary>
    /// Splits simple polygons into triangles by ear clipping, each outline on its own.
    /// </summary>
    public static class Triangulator2D
    {
        public class Triangle
        {
            public Triangle(int i0, int i1, int i2)
            {
                I0 = i0;
                I1 = i1;
                I2 = i2;
            }

            public int I0 { get; set; }
            public int I1 { get; set; }
            public int I2 { get; set; }
        }

        /// <summary>
        /// Appends the outlines' points to points and the triangles, as indices into points and
        /// wound as their outline, to triangles.
        /// </summary>
        public static void Triangulate(IList<IList<Point2D>> polygons, IList<Triangle> triangles, List<Point2D> points)
        {
            foreach (var polygon in polygons)
            {
                var offset = points.Count;
                points.AddRange(polygon);
                var area = 0.0;
                for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
                {
                    area += polygon[j].X * polygon[i].Y - polygon[i].X * polygon[j].Y;
                }
                var sign = area < 0 ? -1.0 : 1.0;
                var remaining = Enumerable.Range(0, polygon.Count).ToList();
                while (remaining.Count > 3)
                {
                    var earFound = false;
                    for (var k = 0; k < remaining.Count; k++)
                    {
                        var ia = remaining[(k + remaining.Count - 1) % remaining.Count];
                        var ib = remaining[k];
                        var ic = remaining[(k + 1) % remaining.Count];
                        if (sign * Cross(polygon[ia], polygon[ib], polygon[ic]) <= 0)
                        {
                            continue;
                        }
                        var contains = remaining.Any(i => i != ia && i != ib && i != ic
                            && IsInTriangle(polygon[i], polygon[ia], polygon[ib], polygon[ic], sign));
                        if (contains)
                        {
                            continue;
                        }
                        triangles.Add(new Triangle(offset + ia, offset + ib, offset + ic));
                        remaining.RemoveAt(k);
                        earFound = true;
                        break;
                    }
                    if (!earFound)
                    {
                        // A vertex on the line of its neighbours adds no area and is dropped.
                        var k = Enumerable.Range(0, remaining.Count).Where(n =>
                            Cross(polygon[remaining[(n + remaining.Count - 1) % remaining.Count]], polygon[remaining[n]], polygon[remaining[(n + 1) % remaining.Count]]) == 0)
                            .DefaultIfEmpty(-1).First();
                        if (k < 0)
                        {
                            throw new InvalidOperationException("The polygon cannot be triangulated.");
                        }
                        remaining.RemoveAt(k);
                    }
                }
                if (remaining.Count == 3)
                {
                    triangles.Add(new Triangle(offset + remaining[0], offset + remaining[1], offset + remaining[2]));
                }
            }
        }

        private static double Cross(Point2D a, Point2D b, Point2D c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }

        private static bool IsInTriangle(Point2D p, Point2D a, Point2D b, Point2D c, double sign)
        {
            return sign * Cross(a, b, p) >= 0 && sign * Cross(b, c, p) >= 0 && sign * Cross(c, a, p) >= 0;
        }
    }
}
