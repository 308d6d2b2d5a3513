// Stand-in for WW.Math.Bounds2D of the WW.Cad library, which can't be had.
namespace WW.Math
{
    public class Bounds2D
    {
        public Bounds2D()
        {
        }

        public Bounds2D(Point2D corner1, Point2D corner2)
        {
            Corner1 = corner1;
            Corner2 = corner2;
            Initialized = true;
        }

        public Point2D Corner1 { get; private set; }

        public Point2D Corner2 { get; private set; }

        public bool Initialized { get; private set; }

        public Point2D Center => new Point2D((Corner1.X + Corner2.X) / 2, (Corner1.Y + Corner2.Y) / 2);

        public void Update(Point2D point)
        {
            if (!Initialized)
            {
                Corner1 = Corner2 = point;
                Initialized = true;
                return;
            }

            Corner1 = new Point2D(System.Math.Min(Corner1.X, point.X), System.Math.Min(Corner1.Y, point.Y));
            Corner2 = new Point2D(System.Math.Max(Corner2.X, point.X), System.Math.Max(Corner2.Y, point.Y));
        }
    }
}
