// Stand-in for WW.Math.Bounds2D of the WW.Cad library, which can't be had.
namespace WW.Math
{
    public class Bounds2D
    {
        public Bounds2D(Point2D corner1, Point2D corner2)
        {
            Corner1 = corner1;
            Corner2 = corner2;
        }

        public Point2D Corner1 { get; }

        public Point2D Corner2 { get; }
    }
}
