// Stand-in for WW.Math.Bounds3D of the WW.Cad library, which can't be had.
namespace WW.Math
{
    /// <summary>
    /// An axis-aligned box given by its lowest and highest corner.
    /// </summary>
    public class Bounds3D
    {
        public Bounds3D(Point3D min, Point3D max)
        {
            Min = min;
            Max = max;
        }

        public Point3D Min { get; }

        public Point3D Max { get; }
    }
}
