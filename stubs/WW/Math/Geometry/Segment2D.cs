// Stand-in for WW.Math.Geometry.Segment2D of the WW.Cad library, which can't be had.
namespace WW.Math.Geometry
{
    public struct Segment2D
    {
        public Point2D Start;
        public Point2D End;

        public Segment2D(Point2D start, Point2D end)
        {
            Start = start;
            End = end;
        }

        public Segment2D(double startX, double startY, double endX, double endY)
            : this(new Point2D(startX, startY), new Point2D(endX, endY))
        {
        }

        public Vector2D GetDelta()
        {
            return End - Start;
        }

        // True when the segments share a point, end points and collinear overlaps included.
        public static bool IntersectsInclusive(Segment2D a, Segment2D b)
        {
            double d1 = Cross(b.Start, b.End, a.Start), d2 = Cross(b.Start, b.End, a.End);
            double d3 = Cross(a.Start, a.End, b.Start), d4 = Cross(a.Start, a.End, b.End);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) return true;
            return (d1 == 0 && Within(b, a.Start)) || (d2 == 0 && Within(b, a.End))
                   || (d3 == 0 && Within(a, b.Start)) || (d4 == 0 && Within(a, b.End));
        }

        private static double Cross(Point2D o, Point2D p, Point2D q)
        {
            return (p.X - o.X) * (q.Y - o.Y) - (p.Y - o.Y) * (q.X - o.X);
        }

        private static bool Within(Segment2D s, Point2D p)
        {
            return System.Math.Min(s.Start.X, s.End.X) <= p.X && p.X <= System.Math.Max(s.Start.X, s.End.X)
                   && System.Math.Min(s.Start.Y, s.End.Y) <= p.Y && p.Y <= System.Math.Max(s.Start.Y, s.End.Y);
        }
    }
}
