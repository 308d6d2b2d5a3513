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

        public Vector2D GetDelta()
        {
            return End - Start;
        }
    }
}
