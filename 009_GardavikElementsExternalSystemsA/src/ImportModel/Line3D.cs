namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
    /// <summary>
    /// This class represents a line in 3D space.
    /// </summary>
    /// <remarks>
    /// - Inherits from nothing
    /// - Implements nothing
    /// </remarks>
    public class Line3D
    {
        /// <summary>
        /// Threshold for treating a 2D cross term as zero when testing whether directions are
        /// parallel; it is absolute, so it does not scale with coordinate size.
        /// </summary>
        private const double DeltaTolerance = 1e-6;

        private Vector3D _v1;
        private Vector3D _v2;
        private Vector3D _direction; // Support vector direction.

        #region Constructor(s)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="line">Line.</param>
        public Line3D(Line3D line)
            : this(line.V1, line.V2)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="v1">Line point V1.</param>
        /// <param name="v2">Line point V2.</param>
        public Line3D(Vector3D v1, Vector3D v2)
            : this(v1, v2, v1.BiggestTolerance(v2))
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="v1">Line point V1.</param>
        /// <param name="v2">Line point V2.</param>
        /// <param name="tolerance">Tolerance applied to both points.</param>
        public Line3D(Vector3D v1, Vector3D v2, double tolerance)
        {
            // The points are stored without copying, so setting Tolerance below also changes the
            // caller's vectors, and later edits to them move this line.
            _v1 = v1;
            _v2 = v2;
            // Direction is V2 - V1 and is not normalized, so its length equals the segment length;
            // callers must recompute it whenever an end point changes.
            _direction = v2 - v1;
            // Both ends get one shared tolerance so that comparisons against either point use the
            // same threshold.
            _v1.Tolerance = tolerance;
            _v2.Tolerance = tolerance;
        }
        #endregion

        /// <summary>
        /// Support V1.
        /// </summary>
        public Vector3D V1
        {
            get
            {
                return _v1;
            }
            set
            {
                // A new end point only raises the other end's tolerance, never lowers it, so the
                // two can drift apart if the new value has a smaller tolerance.
                _v1 = value;
                // Keeps Direction consistent with the end points; skipping this leaves
                // intersection and on-line tests working on the old geometry.
                _direction = _v2 - _v1;
                if (_v1.Tolerance > _v2.Tolerance)
                    _v2.Tolerance = _v1.Tolerance;
            }
        }

        /// <summary>
        /// Support V2.
        /// </summary>
        public Vector3D V2
        {
            get
            {
                return _v2;
            }
            set
            {
                _v2 = value;
                // Same rule as V1: refresh Direction and raise the other end's tolerance to the
                // larger of the two.
                _direction = _v2 - _v1;
                if (_v2.Tolerance > _v1.Tolerance)
                    _v1.Tolerance = _v2.Tolerance;
            }
        }

        /// <summary>
        /// Direction.
        /// </summary>
        public Vector3D Direction
        {
            get
            {
                return _direction;
            }
        }

        /// <summary>
        /// Support.
        /// </summary>
        public Vector3D Support
        {
            get
            {
                return _v1;
            }
        }

        /// <summary>
        /// Tolerance.
        /// </summary>
        public double Tolerance
        {
            get
            {
                // Read only from V1, which relies on the constructor and setters keeping V1's
                // tolerance at least as large as V2's.
                return V1.Tolerance;
            }
        }

        /// <summary>
        /// Precision.
        /// </summary>
        public double Precision
        {
            get
            {
                return V1.Precision;
            }
        }

        /// <summary>
        /// Compairs two lines y their vectors.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        public static bool operator ==(Line3D l1, Line3D l2)
        {
            if (ReferenceEquals(l1, null) || ReferenceEquals(l2, null)) return ReferenceEquals(l1, l2);
            // Lines are equal regardless of end point order, so A-B equals B-A; point equality is
            // whatever Vector3D's operator decides, which may be tolerance based.
            return (l1.V1 == l2.V1 && l1.V2 == l2.V2 ||
                    l1.V1 == l2.V2 && l1.V2 == l2.V1);
        }

        /// <summary>
        /// Differces two lines.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        public static bool operator !=(Line3D l1, Line3D l2)
        {
            return !(l1 == l2);
        }

        /// <summary>
        /// Clones this.
        /// </summary>
        /// <returns></returns>
        public Line3D Clone()
        {
            return new Line3D(V1.Clone(), V2.Clone());
        }

        /// <summary>
        /// Returns the biggest of the two line tolerances.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        private static double BiggestTolerance(Line3D l1, Line3D l2)
        {
            if (l1.Tolerance > l2.Tolerance)
                return l1.Tolerance;
            return l2.Tolerance;
        }

        /// <summary>
        /// Returns the biggest of the two line precisions.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        private static double BiggestPrecision(Line3D l1, Line3D l2)
        {
            if (l1.Precision > l2.Precision)
                return l1.Precision;
            return l2.Precision;
        }

        /// <summary>
        /// Calculates the cross point of the two lines.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="v">If cross point is found v stores
        /// the cross point. Otherwise v is new Vector3D(0,0,0).</param>
        /// <returns>Returns true if cross point is found. Otherwise false.</returns>
        public bool Intersection(Line3D other, out Vector3D v)
        {
            // The result starts as the origin with the larger tolerance of both lines, so on
            // failure callers still get (0,0,0) rather than an unset value.
            v = new Vector3D(0, 0, 0, BiggestTolerance(this, other));
            double[] n1 = { Direction.X, Direction.Y, Direction.Z };
            double[] n2 = { other.Direction.X, other.Direction.Y, other.Direction.Z };
            int i = 0, j = 0;
            double n = 0;
            // Find the first coordinate pair (XY, YZ, then ZX) where the 2D cross term is not near
            // zero, so the 2x2 solve below is not divided by about zero. If all three are near
            // zero the lines are parallel.
            for (int k = 0; k < 3 && System.Math.Abs(n) <= DeltaTolerance; k++)
            {
                i = k;
                j = k < 2 ? k + 1 : 0;
                n = n1[i] * n2[j] - n1[j] * n2[i];
            }
            if (System.Math.Abs(n) > DeltaTolerance)
            {
                double[] sv1 = { Support.X, Support.Y, Support.Z };
                double[] sv2 = { other.Support.X, other.Support.Y, other.Support.Z };
                // Solves sv1 + t*n1 = sv2 + s*n2 in the two chosen coordinates. For example, with
                // n1=(1,0,0), n2=(0,1,0), sv1=(0,0,0) and sv2=(2,-3,0) on XY, n=1 and t=2, giving
                // the point (2,0,0).
                double t = (n2[j] * (sv2[i] - sv1[i]) - n2[i] * (sv2[j] - sv1[j])) / n;
                double s = (n1[j] * (sv2[i] - sv1[i]) - n1[i] * (sv2[j] - sv1[j])) / n;
                // The third coordinate was not used in the solve; the lines cross only if the two
                // parameterized points also agree in it, otherwise they are skew.
                int m = j < 2 ? j + 1 : 0;
                double sum = sv1[m] + t * n1[m] - sv2[m] - s * n2[m];
                // The Precision margin makes the tolerance test slightly stricter, so
                // near-boundary values count as no crossing.
                if (System.Math.Abs(sum) + v.Precision < v.Tolerance)
                {
                    v.X = sv1[0] + t * n1[0];
                    v.Y = sv1[1] + t * n1[1];
                    v.Z = sv1[2] + t * n1[2];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calculate the crosspoint of the direction lines, that 
        /// crosspoint has to be a point on both pieces.
        /// </summary>
        /// <param name="other"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public bool IntersectionLinePiece(Line3D other, out Vector3D v)
        {
            // The infinite lines must cross first, then the point must lie within both finite
            // segments; the short-circuit keeps the piece tests from running on the default
            // origin.
            if (Intersection(other, out v) && IsPointOnLinePiece(v) &&
                other.IsPointOnLinePiece(v))
                return true;
            return false;
        }

        /// <summary>
        /// Checks if the two lines are the same.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        public static bool IsSimular(Line3D l1, Line3D l2)
        {
            return l1 == l2;
        }

        /// <summary>
        /// Checks if the line is the same as the other.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSimular(Line3D other)
        {
            return this == other;
        }

        /// <summary>
        /// Checks if the point p lays on the direction line.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IsPointOnLine(Vector3D p)
        {
            // a is the negated projection parameter of p onto the line, and av is the
            // perpendicular offset from the line to p. A zero-length line divides by zero here and
            // gives NaN, so the test fails.
            double a = (Direction.X * (Support.X - p.X) +
                        Direction.Y * (Support.Y - p.Y) +
                        Direction.Z * (Support.Z - p.Z)) /
                        Direction.DotProduct(Direction);
            Vector3D av = new Vector3D(p.X + a * Direction.X - Support.X,
                                     p.Y + a * Direction.Y - Support.Y,
                                     p.Z + a * Direction.Z - Support.Z);
            double length = av.Length();
            if (length + Precision < Tolerance)
                return true;
            return false;
        }

        /// <summary>
        /// Checks if the vector p is a point of the line piece.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IsPointOnLinePiece(Vector3D p)
        {
            double a = (Direction.X * (Support.X - p.X) +
                        Direction.Y * (Support.Y - p.Y) +
                        Direction.Z * (Support.Z - p.Z)) /
                        Direction.DotProduct(Direction);
            Vector3D av = new Vector3D(p.X + a * Direction.X - Support.X,
                                     p.Y + a * Direction.Y - Support.Y,
                                     p.Z + a * Direction.Z - Support.Z);
            double length = av.Length();
            // The p vector is on the direction line, but is it also a point
            // of the line piece?
            if (length + Precision < Tolerance)
            {
                // Calculate the distances between p and V1, V2.
                double distanceV1 = V1.Distance(p);
                double distanceV2 = V2.Distance(p);
                // If one of the distances is 0 then p is a corner of the
                // line piece and IS a point of the line piece.
                if (distanceV1 + Precision < Tolerance ||
                    distanceV2 + Precision < Tolerance)
                    return true;
                // Calculate the line length of the line piece.
                length = V1.Distance(V2);
                // If one of the distances is bigger then the lineLenght
                // then the p vector is NOT a point of the line piece.
                if (distanceV1 > length || distanceV2 > length)
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the line and the other line overlaps.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsOverlapLine(Line3D other)
        {
            double[] d1 = { Direction.X, Direction.Y, Direction.Z};
            double[] d2 = { other.Direction.X, other.Direction.Y, other.Direction.Z };
            // Calculate the cross product of the lines.
            double n = 0;
            // Checks the 2D cross terms in the order XY, YZ, ZX; the lines count as parallel only
            // if all three are about zero.
            for (int i = 0; i < 3 && System.Math.Abs(n) <= DeltaTolerance; i++)
            {
                int j = i < 2 ? i + 1 : 0;
                n = d1[i] * d2[j] - d1[j] * d2[i];
            }
            // Check if the lines are parallel.
            if (System.Math.Abs(n) < DeltaTolerance)
            {
                double[] s = { V1.X - other.V1.X, V1.Y - other.V1.Y, V1.Z - other.V1.Z };
                // The full cross product of the two directions; in this branch it is near zero
                // because the lines are parallel.
                double[] cp = { d1[1] * d2[2] - d1[2] * d2[1], d1[2] * d2[0] - d1[0] * d2[2], d1[0] * d2[1] - d1[1] * d2[0] };
                double d;
                // Calculate the distance between the lines. Normal distance from
                // other.V1 to the line or from this.V1 to the other line, if
                // they are parallel.
                double sqrt = System.Math.Sqrt(cp[0] * cp[0] + cp[1] * cp[1] + cp[2] * cp[2]);
                // In the parallel case this is normally false, so the distance usually comes from
                // the projection branch below.
                if (sqrt > DeltaTolerance)
                    d = System.Math.Abs(cp[0] * s[0] + cp[1] * s[1] + cp[2] * s[2]) / sqrt;
                else
                {
                    double[] sv1 = { Support.X, Support.Y, Support.Z };
                    double[] sv2 = { other.Support.X, other.Support.Y, other.Support.Z };

                    // Projects the offset between supports onto the other line, then measures the
                    // gap from the foot point back to this support as the distance between the
                    // lines. This assumes d1·d2 is not zero, which holds for parallel lines that
                    // have length.
                    double x = (d1[0] * s[0] + d1[1] * s[1] + d1[2] * s[2]) /
                               (d1[0] * d2[0] + d1[1] * d2[1] + d1[2] * d2[2]);
                    for (int i = 0; i < 3; i++)
                        cp[i] = sv2[i] + x * d2[i] - sv1[i];
                    d = System.Math.Sqrt(cp[0] * cp[0] + cp[1] * cp[1] + cp[2] * cp[2]);
                }
                // If the distance is smaller than the tolerance then the
                // line overlaps.
                if (d + BiggestPrecision(this, other) < BiggestTolerance(this, other))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the line piece and the other line overlaps.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsOverlapLinePiece(Line3D other)
        {
            if (IsOverlapLine(other))
            {
                // Calculate total lenght of the line pieces.
                double lineLenght = V1.Distance(V2) + other.V1.Distance(other.V2);
                // Calculate the distances between the corners.
                double[] distance = { V1.Distance(other.V1),
                                      V1.Distance(other.V2),
                                      V2.Distance(other.V1),
                                      V2.Distance(other.V2) };
                // Find the biggest distance.
                for (int i = 1; i < 4; i++)
                    if (distance[i] > distance[0])
                        distance[0] = distance[i];
                // Compare the line lenght minus the biggest distance with the
                // tolerance.
                if (lineLenght - distance[0] - BiggestPrecision(this, other) >
                    BiggestTolerance(this, other) ) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a string that represents the object.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("v1: ({0}, {1}, {2}), v2: ({3}, {4}, {5})", _v1.X, _v1.Y, _v1.Z, _v2.X, _v2.Y, _v2.Z);
        }

        /// <summary>
        /// Generates the hash code of the line.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // == is tolerance based, so no hash of the end points keeps equal lines on equal
            // codes; all lines share one code and hashed collections decide by Equals.
            return 0;
        }

        /// <summary>
        /// Checks if the object parameter is the same as this instance or not.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(object other)
        {
            if (other is Line3D)
            {
                Line3D l = (Line3D)other;
                return (l == this);
            }
            return false;
        }

        /// <summary>
        /// Checks if the Line instance is identical as this instance.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Line3D other)
        {
            return other == this;
        }

        /// <summary>
        /// Checks if V1 and V2 are the same as the referenced lines v1 and v2.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>0: the same, 1: same but names exchanged, or -1: not the same.</returns>
        public int CompareTo(Line3D other)
        {
            // Unlike ==, this keeps end order distinct: 1 means the same segment reversed. It is
            // not an ordering, so it is not suited for sorting.
            if (V1 == other.V1 && V2 == other.V2)
                return 0;
            if (V1 == other.V2 && V2 == other.V1)
                return 1;
            return -1;
        }
    }
}
