using System;
using System.Linq;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    public static class MinimalBoundingBox
    {
        /// <summary>
        /// minSize stays zero when the hull has one point or none.
        /// </summary>
        public static Polygon2d Calculate(Vector2d[] points, out Vector2d minSize)
        {
            minSize = new Vector2d();
            Vector2d[] hullPoints = ConvexHull.Calculate(points);
            if (hullPoints.Length <= 1)
            {
                return new Polygon2d { Points = hullPoints.ToList() };
            }

            Rectangle2d minRect = null;
            double minAngle = 0.0;
            // Tries one rectangle aligned to each hull edge; the smallest-area enclosing rectangle
            // always shares a side with the hull.
            for (int i = 0; i < hullPoints.Length; i++)
            {
                int i2 = i + 1;
                Vector2d point1 = hullPoints[i];
                // The modulo wraps the last edge back to the first point, closing the hull.
                Vector2d point2 = hullPoints[i2 % hullPoints.Length];
                Segment2d hullSegment2D = new Segment2d(point1, point2);

                double maxY = double.MinValue;
                double minY = double.MaxValue;
                double minX = double.MaxValue;
                double maxX = double.MinValue;
                double angle = AngleToXAxis(hullSegment2D);

                foreach (Vector2d hullPoint in hullPoints)
                {
                    Vector2d rotated = RotateToXAxis(hullPoint, angle);
                    maxY = Math.Max(maxY, rotated.Y);
                    minY = Math.Min(minY, rotated.Y);
                    minX = Math.Min(minX, rotated.X);
                    maxX = Math.Max(maxX, rotated.X);
                }

                Rectangle2d testRect = new Rectangle2d(new Vector2d(minX, minY), new Vector2d(maxX, maxY));
                // A strict comparison keeps the first edge that reaches a tied minimum area.
                if (minRect == null || minRect.Area > testRect.Area)
                {
                    minRect = testRect;
                    minAngle = angle;
                    minSize = testRect.Size;
                }
            }

            // Rotates the chosen rectangle's corners back by the negated angle to return to the
            // original frame.
            return new Polygon2d
            {
                Points = minRect?.Points.Select(p => RotateToXAxis(p, -minAngle)).ToList()
            };
        }
        
        /// <summary>
        /// Returns the angle in clockwise direction between a segment and the x-axis
        /// </summary>
        /// <param name="s">Segment2D</param>
        /// <returns>Double value representing an angle</returns>
        private static double AngleToXAxis(Segment2d s)
        {
            // A vertical edge gives X = 0, so Atan receives infinity, or NaN when the two points
            // coincide.
            Vector2d vector = s.A - s.B;

            // Atan ignores direction and returns a value in (-pi/2, pi/2); that is enough here
            // because only the alignment of the edge matters.
            return -Math.Atan(vector.Y / vector.X);
        }

        /// <summary>
        /// Rotate a point aroundd the origin with a given angle (2 dimensional)
        /// </summary>
        /// <param name="v">Point</param>
        /// <param name="angle">value in radians</param>
        /// <returns>A point that is the point you get when you rotate the given point over the given angle around the origin.</returns>
        public static Vector2d RotateToXAxis(Vector2d v, double angle)
        {
            // This is a standard counter-clockwise rotation by the angle; passing the negated
            // value undoes it.
            double resultX = v.X * Math.Cos(angle) - v.Y * Math.Sin(angle);
            double resultY = v.X * Math.Sin(angle) + v.Y * Math.Cos(angle);

            return new Vector2d(resultX, resultY);
        }
    }
}
