// Stand-in for WW.Math.Matrix4D of the WW.Cad library, which can't be had.
using System;

namespace WW.Math
{
    /// <summary>
    /// A 4x4 transformation for column vectors: p' = M p, the translation in M03, M13, M23.
    /// </summary>
    public class Matrix4D
    {
        public double M00, M01, M02, M03;
        public double M10, M11, M12, M13;
        public double M20, M21, M22, M23;
        public double M30, M31, M32, M33;

        public Matrix4D()
        {
        }

        private Matrix4D(double[,] m)
        {
            M00 = m[0, 0]; M01 = m[0, 1]; M02 = m[0, 2]; M03 = m[0, 3];
            M10 = m[1, 0]; M11 = m[1, 1]; M12 = m[1, 2]; M13 = m[1, 3];
            M20 = m[2, 0]; M21 = m[2, 1]; M22 = m[2, 2]; M23 = m[2, 3];
            M30 = m[3, 0]; M31 = m[3, 1]; M32 = m[3, 2]; M33 = m[3, 3];
        }

        /// <summary>
        /// A new identity matrix on every call.
        /// </summary>
        public static Matrix4D Identity
        {
            get { return new Matrix4D { M00 = 1, M11 = 1, M22 = 1, M33 = 1 }; }
        }

        private double[,] ToArray()
        {
            return new[,]
            {
                { M00, M01, M02, M03 },
                { M10, M11, M12, M13 },
                { M20, M21, M22, M23 },
                { M30, M31, M32, M33 },
            };
        }

        /// <summary>
        /// a * b: b is applied first, then a.
        /// </summary>
        public static Matrix4D Multiply(Matrix4D a, Matrix4D b)
        {
            var x = a.ToArray();
            var y = b.ToArray();
            var r = new double[4, 4];
            for (var i = 0; i < 4; i++)
            {
                for (var j = 0; j < 4; j++)
                {
                    for (var k = 0; k < 4; k++)
                    {
                        r[i, j] += x[i, k] * y[k, j];
                    }
                }
            }
            return new Matrix4D(r);
        }

        public static Matrix4D operator *(Matrix4D a, Matrix4D b)
        {
            return Multiply(a, b);
        }

        /// <summary>
        /// Gauss-Jordan elimination with partial pivoting; throws for a singular matrix.
        /// </summary>
        public Matrix4D GetInverse()
        {
            var a = ToArray();
            var inv = Identity.ToArray();
            for (var col = 0; col < 4; col++)
            {
                var pivot = col;
                for (var row = col + 1; row < 4; row++)
                {
                    if (System.Math.Abs(a[row, col]) > System.Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                if (a[pivot, col] == 0)
                {
                    throw new InvalidOperationException("The matrix is singular.");
                }
                for (var k = 0; k < 4; k++)
                {
                    var t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                    t = inv[col, k]; inv[col, k] = inv[pivot, k]; inv[pivot, k] = t;
                }
                var d = a[col, col];
                for (var k = 0; k < 4; k++)
                {
                    a[col, k] /= d;
                    inv[col, k] /= d;
                }
                for (var row = 0; row < 4; row++)
                {
                    if (row != col && a[row, col] != 0)
                    {
                        var f = a[row, col];
                        for (var k = 0; k < 4; k++)
                        {
                            a[row, k] -= f * a[col, k];
                            inv[row, k] -= f * inv[col, k];
                        }
                    }
                }
            }
            return new Matrix4D(inv);
        }

        public Point3D Transform(Point3D p)
        {
            var w = M30 * p.X + M31 * p.Y + M32 * p.Z + M33;
            if (w == 0)
            {
                w = 1;
            }
            return new Point3D(
                (M00 * p.X + M01 * p.Y + M02 * p.Z + M03) / w,
                (M10 * p.X + M11 * p.Y + M12 * p.Z + M13) / w,
                (M20 * p.X + M21 * p.Y + M22 * p.Z + M23) / w);
        }

        public Vector3D Transform(Vector3D v)
        {
            return new Vector3D(
                M00 * v.X + M01 * v.Y + M02 * v.Z,
                M10 * v.X + M11 * v.Y + M12 * v.Z,
                M20 * v.X + M21 * v.Y + M22 * v.Z);
        }

        /// <summary>
        /// Transforms the point and drops its Z.
        /// </summary>
        public Point2D TransformTo2D(Point2D p) => TransformTo2D(new Point3D(p.X, p.Y, 0));

        public Point2D TransformTo2D(Point3D p)
        {
            var t = Transform(p);
            return new Point2D(t.X, t.Y);
        }

        /// <summary>
        /// Transforms the point taken at Z = 0.
        /// </summary>
        public Point3D TransformTo3D(Point2D p)
        {
            return Transform(new Point3D(p.X, p.Y, 0));
        }
    }
}
