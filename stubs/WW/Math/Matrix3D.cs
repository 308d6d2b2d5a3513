// Stand-in for WW.Math.Matrix3D of the WW.Cad library, which can't be had.
namespace WW.Math
{
    /// <summary>
    /// A 3x3 linear transformation for column vectors: p' = M p.
    /// </summary>
    public class Matrix3D
    {
        public double M00, M01, M02;
        public double M10, M11, M12;
        public double M20, M21, M22;

        /// <summary>
        /// The values row by row.
        /// </summary>
        public Matrix3D(double m00, double m01, double m02, double m10, double m11, double m12, double m20, double m21, double m22)
        {
            M00 = m00; M01 = m01; M02 = m02;
            M10 = m10; M11 = m11; M12 = m12;
            M20 = m20; M21 = m21; M22 = m22;
        }

        /// <summary>
        /// The three vectors are the columns: the images of the X, Y and Z axes.
        /// </summary>
        public Matrix3D(Vector3D column0, Vector3D column1, Vector3D column2)
            : this(column0.X, column1.X, column2.X, column0.Y, column1.Y, column2.Y, column0.Z, column1.Z, column2.Z)
        {
        }

        public Point3D Transform(Point3D p)
        {
            return new Point3D(M00 * p.X + M01 * p.Y + M02 * p.Z, M10 * p.X + M11 * p.Y + M12 * p.Z, M20 * p.X + M21 * p.Y + M22 * p.Z);
        }

        /// <summary>
        /// The transformed point without its Z.
        /// </summary>
        public Point2D TransformTo2D(Point3D p)
        {
            Point3D transformed = Transform(p);
            return new Point2D(transformed.X, transformed.Y);
        }
    }
}
