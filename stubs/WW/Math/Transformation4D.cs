// Stand-in for WW.Math.Transformation4D and WW.Math.MathUtil of the WW.Cad library, which can't be had: the basic transforms and a tolerant compare.
namespace WW.Math
{
    public static class Transformation4D
    {
        public static Matrix4D Translation(Vector3D offset) => Translation(offset.X, offset.Y, offset.Z);

        public static Matrix4D Translation(double x, double y, double z)
        {
            Matrix4D m = Matrix4D.Identity;
            m.M03 = x;
            m.M13 = y;
            m.M23 = z;
            return m;
        }

        public static Matrix4D Scaling(double factor) => Scaling(factor, factor, factor);

        public static Matrix4D Scaling(double x, double y, double z)
        {
            Matrix4D m = Matrix4D.Identity;
            m.M00 = x;
            m.M11 = y;
            m.M22 = z;
            return m;
        }
    }

    public static class MathUtil
    {
        public const double Epsilon = 1e-9;

        public static bool AreApproxEqual(double a, double b) => System.Math.Abs(a - b) <= Epsilon * System.Math.Max(1, System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)));
    }
}
