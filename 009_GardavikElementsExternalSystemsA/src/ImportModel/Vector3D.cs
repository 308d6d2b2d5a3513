using System;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
    /// <summary>
    /// Mutable 3D vector with a per-instance tolerance that == uses for approximate equality.
    /// </summary>
    public class Vector3D
    {
        public const double Vector3DTolerance = 0.001;
        private const double IsUnitVectorTolerance = 0.000001;

        // Constants
        private const string NORMALIZE_0 = "Can not normalize a vector when it's length is zero";
        private double x;
        private double y;
        private double z;

        private double tolerance;
        private double precision;

        public Vector3D() : this(0.0, 0.0, 0.0, Vector3DTolerance) { }
        public Vector3D(double x, double y, double z) : this(x, y, z, Vector3DTolerance) { }

        public Vector3D(Vector3D v) : this(v.X, v.Y, v.Z, v.Tolerance) { }

        /**
         * Creates a vector given (x, y, z) co-ordinates
         * @param x x co-ordinate
         * @param y y co-ordinate
         * @param z z co-ordinate
         */
        public Vector3D(double x, double y, double z, double tolerance)
        {
            X = x;
            Y = y;
            Z = z;
            Tolerance = tolerance;
        }

        public double X
        {
            get { return x; }
            set { x = value; }
        }
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        public double Z
        {
            get { return z; }
            set { z = value; }
        }
        public double Tolerance
        {
            get { return tolerance; }
            set
            {
                tolerance = value;
                // Precision is always one tenth of the tolerance and is updated with it.
                precision = value * 0.1;
            }
        }

        public double Precision
        {
            get { return precision; }
        }

        public static Vector3D operator +(Vector3D v1, Vector3D v2)
        {
            // Results keep the larger tolerance of the two operands, so loose comparisons stay
            // loose.
            return new Vector3D(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z, BiggestTolerance(v1, v2));
        }

        public static Vector3D operator -(Vector3D v1, Vector3D v2)
        {
            return new Vector3D(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z, BiggestTolerance(v1, v2));
        }

        public static Vector3D operator *(Vector3D v1, double s2)
        {
            return new Vector3D(v1.X * s2, v1.Y * s2, v1.Z * s2, v1.Tolerance);
        }

        public static Vector3D operator *(double s1, Vector3D v2)
        {
            return v2 * s1;
        }

        public static Vector3D operator /(Vector3D v1, double s2)
        {
            return new Vector3D(v1.X / s2, v1.Y / s2, v1.Z / s2, v1.Tolerance);
        }

        public static Vector3D operator -(Vector3D v1)
        {
            return new Vector3D(-v1.X, -v1.Y, -v1.Z, v1.Tolerance);
        }

        public static Vector3D operator +(Vector3D v1)
        {
            return new Vector3D(v1.X, v1.Y, v1.Z, v1.Tolerance);
        }

        /// <summary>
        /// Approximate equality: the squared distance plus the squared precision must stay below
        /// the squared larger tolerance. With tolerance 0.001 and precision 0.0001, points match
        /// when they are less than about 0.000995 apart. A null operand equals only null.
        /// </summary>
        public static bool operator ==(Vector3D v1, Vector3D v2)
        {
            if (ReferenceEquals(v1, null) || ReferenceEquals(v2, null)) return ReferenceEquals(v1, v2);
            double tolerance = BiggestTolerance(v1, v2);
            Vector3D diff = v2 - v1;
            // Adding precision² slightly shrinks the match radius, so vectors exactly one
            // tolerance apart never count as equal.
            return (diff.X * diff.X + diff.Y * diff.Y + diff.Z * diff.Z + diff.Precision * diff.Precision) <
                   (tolerance * tolerance);
        }

        public static bool operator !=(Vector3D v1, Vector3D v2)
        {
            return !(v1 == v2);
        }



        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public Vector3D Clone()
        {
            return new Vector3D(X, Y, Z, Tolerance);
        }

        /// <summary>
        /// Length
        /// </summary>
        /// <returns>length</returns>
        public double Length()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>
        /// BiggestTolerance
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double BiggestTolerance(Vector3D v1, Vector3D v2)
        {
            return v1.Tolerance > v2.Tolerance ? v1.Tolerance : v2.Tolerance;
        }

        public double BiggestTolerance(Vector3D other)
        {
            return BiggestTolerance(this, other);
        }

        /// <summary>
        /// SmallestTolerance
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double SmallestTolerance(Vector3D v1, Vector3D v2)
        {
            return v1.Tolerance < v2.Tolerance ? v1.Tolerance : v2.Tolerance;
        }

        public double SmallestTolerance(Vector3D other)
        {
            return SmallestTolerance(this, other);
        }

        /// <summary>
        /// CrossProduct
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns>Vector3D</returns>
        public static Vector3D CrossProduct(Vector3D v1, Vector3D v2)
        {
            return new Vector3D(v1.Y * v2.Z - v1.Z * v2.Y, v1.Z * v2.X - v1.X * v2.Z, v1.X * v2.Y - v1.Y * v2.X, BiggestTolerance(v1, v2));
        }

        public Vector3D CrossProduct(Vector3D other)
        {
            return CrossProduct(this, other);
        }

        /// <summary>
        /// DotProduct
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double DotProduct(Vector3D v1, Vector3D v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        public double DotProduct(Vector3D other)
        {
            return DotProduct(this, other);
        }


        /// <summary>
        /// MixedProduct
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <returns></returns>
        public static double MixedProduct(Vector3D v1, Vector3D v2, Vector3D v3)
        {
            return DotProduct(CrossProduct(v1, v2), v3);
        }

        public double MixedProduct(Vector3D other1, Vector3D other2)
        {
            return DotProduct(CrossProduct(this, other1), other2);
        }

        /// <summary>
        /// Normalize
        /// </summary>
        /// <param name="v1"></param>
        /// <returns></returns>
        public static Vector3D Normalize(Vector3D v1)
        {
            double length = v1.Length();
            // Only an exact zero length throws; near-zero vectors are still scaled up.
            if (length == 0)
            {
                throw new DivideByZeroException(NORMALIZE_0);
            }
            double f = 1.0 / length;
            return new Vector3D(v1.X * f, v1.Y * f, v1.Z * f, v1.Tolerance);
        }

        public void Normalize()
        {
            double length = Length();
            if (length == 0)
            {
                throw new DivideByZeroException(NORMALIZE_0);
            }
            double f = 1.0 / length;
            X *= f;
            Y *= f;
            Z *= f;
        }

        /// <summary>
        /// Distance
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double Distance(Vector3D v1, Vector3D v2)
        {
            return Math.Sqrt((v1.X - v2.X) * (v1.X - v2.X) + (v1.Y - v2.Y) * (v1.Y - v2.Y) + (v1.Z - v2.Z) * (v1.Z - v2.Z));
        }

        public double Distance(Vector3D other)
        {
            return Distance(this, other);
        }

        /// <summary>
        /// Determinant
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="v3"></param>
        /// <returns></returns>
        public static double Determinant(Vector3D v1, Vector3D v2, Vector3D v3)
        {
            return v1.X * (v2.Y * v3.Z - v3.Y * v2.Z)
                   - v2.X * (v1.Y * v3.Z - v3.Y * v1.Z)
                   + v3.X * (v1.Y * v2.Z - v2.Y * v1.Z);
        }

        public double Determinant(Vector3D v1, Vector3D v2)
        {
            return Determinant(this, v1, v2);
        }

        /// <summary>
        /// Angle
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double Angle(Vector3D v1, Vector3D v2)
        {
            // Throws for zero vectors. The dot product is clamped to [-1, 1], since rounding can
            // push it just past ±1.
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, Normalize(v1).DotProduct(Normalize(v2)))));
        }

        public double Angle(Vector3D other)
        {
            return Angle(this, other);
        }

        /// <summary>
        /// AngleInDegrees
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static double AngleInDegrees(Vector3D v1, Vector3D v2)
        {
            return Angle(v1, v2) * 180.0 / Math.PI;
        }

        public double AngleInDegrees(Vector3D other)
        {
            return AngleInDegrees(this, other);
        }

        /// <summary>
        /// IsUnitVector
        /// </summary>
        /// <param name="v1"></param>
        /// <returns></returns>
        public static bool IsUnitVector(Vector3D v1)
        {
            return Math.Abs(v1.Length() - 1.0) <= IsUnitVectorTolerance;
        }

        public bool IsUnitVector()
        {
            return IsUnitVector(this);
        }

        /// <summary>
        /// IsBackFace
        /// </summary>
        /// <param name="normal">normal of the polygon</param>
        /// <param name="lineOfSight">center of the polygon to eyepoint</param>
        /// <returns>true when center goes against normal direction</returns>
        public static bool IsBackFace(Vector3D normal, Vector3D lineOfSight)
        {
            return normal.DotProduct(lineOfSight) < 0;
        }

        public bool IsBackFace(Vector3D lineOfSight)
        {
            return IsBackFace(this, lineOfSight);
        }

        /// <summary>
        ///  IsPerpendicular
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool IsPerpendicular(Vector3D v1, Vector3D v2)
        {
            // The dot product is 0 within the biggest tolerance of both vectors.
            return Math.Abs(v1.DotProduct(v2)) < BiggestTolerance(v1, v2);
        }

        public bool IsPerpendicular(Vector3D other)
        {
            return IsPerpendicular(this, other);
        }

        /// <summary>
        /// ToString  overridden
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("({0}, {1}, {2}) Tolerance: {3}", X, Y, Z, Tolerance);
        }

        /// <summary>
        /// Equals uses tolerance, so no hash of the coordinates keeps equal vectors on equal codes;
        /// all vectors share one code and hashed collections decide by Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// This is tolerance-based, so it is not transitive: a equals b and b equals c does not
        /// mean a equals c.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other is Vector3D)
            {
                Vector3D otherVector = (Vector3D)other;
                return otherVector == this;
            }
            return false;
        }

        public bool Equals(Vector3D other)
        {
            return other == this;
        }
    }

    /// <summary>
    /// HashCode is a generator for HashCodes. (.net 1.0 and 2.0 do not have it, this one is as good as any)
    /// </summary>
    public class HashCode
    {
        private Guid guid = Guid.Empty;
        public override string ToString()
        {
            return string.Format("HashCode: {0}", GetHashCode());
        }

        // Generate a new Guid from the System
        public override int GetHashCode()
        {
            // The Guid is made on first use and then kept, so one instance always returns the same
            // hash.
            if (guid == Guid.Empty)
            {
                guid = Guid.NewGuid();
            }
            return guid.ToString().GetHashCode();
        }
    }
}
