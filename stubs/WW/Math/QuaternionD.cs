// Stand-in for WW.Math.QuaternionD of the WW.Cad library, which can't be had.
namespace WW.Math
{
    public struct QuaternionD
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public static readonly QuaternionD Identity = new QuaternionD(0, 0, 0, 1);

        public QuaternionD(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        public void Normalize()
        {
            var norm = System.Math.Sqrt(X * X + Y * Y + Z * Z + W * W);
            if (norm > 0)
            {
                X /= norm;
                Y /= norm;
                Z /= norm;
                W /= norm;
            }
        }

        /// <summary>
        /// The rotation by angle (radians, right-handed) about the axis.
        /// </summary>
        public static QuaternionD FromAxisAngle(Vector3D axis, double angle)
        {
            axis.Normalize();
            var s = System.Math.Sin(angle / 2);
            return new QuaternionD(axis.X * s, axis.Y * s, axis.Z * s, System.Math.Cos(angle / 2));
        }

        /// <summary>
        /// The rotation matrix of a unit quaternion, for column vectors (p' = M p).
        /// </summary>
        public static Matrix4D QuaternionToMatrix(QuaternionD q)
        {
            var m = Matrix4D.Identity;
            m.M00 = 1 - 2 * (q.Y * q.Y + q.Z * q.Z);
            m.M01 = 2 * (q.X * q.Y - q.Z * q.W);
            m.M02 = 2 * (q.X * q.Z + q.Y * q.W);
            m.M10 = 2 * (q.X * q.Y + q.Z * q.W);
            m.M11 = 1 - 2 * (q.X * q.X + q.Z * q.Z);
            m.M12 = 2 * (q.Y * q.Z - q.X * q.W);
            m.M20 = 2 * (q.X * q.Z - q.Y * q.W);
            m.M21 = 2 * (q.Y * q.Z + q.X * q.W);
            m.M22 = 1 - 2 * (q.X * q.X + q.Y * q.Y);
            return m;
        }
    }
}
