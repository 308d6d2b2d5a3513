/*
 * Builds a 2D convex hull with the monotone chain method. After sorting, a lower pass and an upper
 * pass pop any point that does not make a strictly positive turn, so collinear points are dropped.
 */
using WW.Math;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    // https://rosettacode.org/wiki/Convex_hull#C
    public static class ConvexHull
    {
        public static Vector2d[] Calculate(Vector2d[] points)
        {
            // The sort reorders the caller's array in place; an array of zero or one point is
            // returned as it stands after sorting.
            System.Array.Sort(points);

            Vector2d[] c = new Vector2d[2 * points.Length];
            if (points.Length <= 1)
            {
                return points;
            }

            int n = points.Length, k = 0;

            for (int i = 0; i < n; i++)
            {
                while (k >= 2 && Cross(c[k - 2], c[k - 1], points[i]) <= 0)
                {
                    k--;
                }

                c[k++] = points[i];
            }

            // Setting t to k + 1 keeps the upper pass from popping points that belong to the lower
            // hull.
            for (int i = n - 2, t = k + 1; i >= 0; i--)
            {
                while (k >= t && Cross(c[k - 2], c[k - 1], points[i]) <= 0)
                {
                    k--;
                }

                c[k++] = points[i];
            }

            // When every point is identical, k ends at 3 with c[0] equal to c[1]; this check
            // reduces the result to one point instead of two.
            if (k == 3 && c[0].X == c[1].X && c[0].Y == c[1].Y)
            {
                k = 2;
            }

            // The final entry repeats the first, so only k - 1 entries are copied; for example,
            // collinear (0,0), (1,0), (2,0) returns (0,0), (2,0).
            Vector2d[] target = new Vector2d[k - 1];
            System.Array.Copy(c, 0, target, 0, k - 1);
            return target;
        }

        /// <summary>
        /// 2D cross product.
        /// Return a positive value if OAB makes a counter-clockwise turn, negative for clockwise turn, and zero if the points are collinear.
        /// </summary>
        private static double Cross(Vector2d o, Vector2d a, Vector2d b)
        {
            return ((a.X - o.X) * (b.Y - o.Y)) - ((a.Y - o.Y) * (b.X - o.X));
        }
    }
}
