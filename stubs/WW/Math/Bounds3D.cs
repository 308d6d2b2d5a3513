// Stand-in for WW.Math.Bounds3D of the WW.Cad library, which can't be had.
namespace WW.Math
{
    /// <summary>
    /// An axis-aligned box given by its lowest and highest corner.
    /// </summary>
    public class Bounds3D
    {
        public Bounds3D()
        {
        }

        public Bounds3D(Point3D min, Point3D max)
        {
            Min = min;
            Max = max;
            Initialized = true;
        }

        public Point3D Min { get; private set; }

        public Point3D Max { get; private set; }

        public bool Initialized { get; private set; }

        public Point3D Corner1 => Min;

        public Point3D Corner2 => Max;

        public Point3D Center => new Point3D((Min.X + Max.X) / 2, (Min.Y + Max.Y) / 2, (Min.Z + Max.Z) / 2);

        /// <summary>Grows the box to hold the point.</summary>
        public void Update(Point3D point)
        {
            Min = Initialized ? new Point3D(System.Math.Min(Min.X, point.X), System.Math.Min(Min.Y, point.Y), System.Math.Min(Min.Z, point.Z)) : point;
            Max = Initialized ? new Point3D(System.Math.Max(Max.X, point.X), System.Math.Max(Max.Y, point.Y), System.Math.Max(Max.Z, point.Z)) : point;
            Initialized = true;
        }

        public void Reset()
        {
            Initialized = false;
        }
    }
}
