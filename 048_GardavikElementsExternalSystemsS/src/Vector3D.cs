using System;

namespace Gardavik.Elements.ExternalSystems.Shared3D
{
	/// <summary>
	/// Instances are mutable, and Normalize() changes them in place. The operators and static
	/// methods always return new instances and leave their operands unchanged.
	/// </summary>
	public class Vector3D
	{
		/// <summary>
		/// This is the default tolerance for every constructor that does not take one. It is a
		/// distance, so == treats points closer than 0.001 as the same.
		/// </summary>
		public const double Vector3DTolerance = 0.001;

		/// <summary>
		/// Tolerance used when checking whether a vector is a unit vector
		/// </summary>
		private const double IsUnitVectorTolerance = 0.000001;

		private double x;
		private double y;
		private double z;
		private double tolerance;

		private const string NORMALIZE_0 = "Can not normalize a vector when it's length is zero";

		#region "Essential Methods"

		/// <summary>
		/// The zero vector has length 0, so Normalize and Angle throw for it.
		/// </summary>
		public Vector3D(): this(0, 0, 0, Vector3DTolerance)
		{}

		public Vector3D(double x, double y, double z): this(x, y, z, Vector3DTolerance)
		{}

		/**
		 * Copy constructor
		 * Constructs a Vector3D from another Vector3D. 
		 */
		public Vector3D(Vector3D v): this(v.X, v.Y, v.Z, v.Tolerance)
		{}

		/**
		 * Constructs a Vector3D from coordinates (x, y, z) 
		 */
		public Vector3D(double x, double y, double z, double tolerance)
		{
			// The values are set through the properties, and those properties store their values
			// without any checks. A negative or NaN tolerance is accepted as given.
			this.X = x;
			this.Y = y;
			this.Z = z;
			this.Tolerance = tolerance;
		}

		/**
		 * Property X
		 */
		public double X
		{
			get => x;
			set => x = value;
		}

		/**
		 * Property Y
		 */
		public double Y
		{
			get => y;
			set => y = value;
		}

		/**
		 * Property Z
		 */
		public double Z
		{
			get => z;
			set => z = value;
		}

		/**
		 * Property Tolerance
		 */
		public double Tolerance
		{
			get => tolerance;
			set => tolerance = value;
		}

		/**
		 * Property Precision. This property is not in use
		 */
		public double Precision => 0;

		#endregion

		#region "C# Operators"
		/**
		 * Operator +
		 * Adds two vectors
		 */
		public static Vector3D operator +(Vector3D v1, Vector3D v2)
		{
			// The result takes the larger tolerance of its operands, matching how == compares
			// them. For example, adding a 0.01 vector to a 0.001 vector gives a 0.01 vector.
			return new Vector3D(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z, BiggestTolerance(v1, v2));
		}

		/**
		 * Operator -
		 * Subtracts two vectors
		 */
		public static Vector3D operator -(Vector3D v1, Vector3D v2)
		{
			return new Vector3D(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z, BiggestTolerance(v1, v2));
		}

		/**
		 * Operator *
		 * Multiplies a vector by a scalar value
		 */
		public static Vector3D operator *(Vector3D v1, double s2)
		{
			// Scaling keeps the vector's own tolerance rather than scaling it. A vector doubled in
			// length still compares with the same absolute margin.
			return new Vector3D(v1.X*s2, v1.Y*s2, v1.Z*s2, v1.Tolerance);
		}

		/**
		 * Operator *
		 * Multiplies a vector by a scalar value
		 */
		public static Vector3D operator *(double s1, Vector3D v2)
		{
			return v2*s1;
		}

		/**
		 * Operator /
		 * Divides a vector by a scalar, note that we can not divide a scalar by a vector.
		 */
		public static Vector3D operator /(Vector3D v1, double s2)
		{
			// Dividing by zero does not throw here. Double arithmetic gives infinities or NaN
			// components instead.
			return new Vector3D(v1.X/s2, v1.Y/s2, v1.Z/s2, v1.Tolerance);
		}

		/**
		 * Operator - (unary)
		 */
		public static Vector3D operator -(Vector3D v1)
		{
			return new Vector3D(-v1.X, -v1.Y, -v1.Z, v1.Tolerance);
		}

		/**
		 * Operator + (unary)
		 */
		public static Vector3D operator +(Vector3D v1)
		{
			return new Vector3D(v1.X, v1.Y, v1.Z, v1.Tolerance);
		}

		/**
		 * Operator ==
		 * Uses the biggest Tolerance value of both Vectors in order to determine the margin of error in the operation.
		 */
		public static bool operator ==(Vector3D v1, Vector3D v2)
		{
			if (ReferenceEquals(v1, null) || ReferenceEquals(v2, null)) return ReferenceEquals(v1, v2);
			// The larger of the two tolerances applies, so equality does not depend on operand
			// order. A vector with a wide tolerance can equal one that, by its own tolerance,
			// would not match.
			double tolerance = BiggestTolerance(v1, v2);
			Vector3D temp = v2 - v1;
			// Squared distance is compared with squared tolerance, so no square root is needed.
			// With tolerance 0.001, vectors 0.0009 apart are equal (8.1e-7 < 1e-6) and vectors
			// 0.001 apart are not, because the test is strict.
			return DotProduct(temp, temp) < tolerance*tolerance;
		}

		/**
		 * Operator !=
		 * Uses the biggest Tolerance value of both Vectors in order to determine the margin of error in the operation.
		 */
		public static bool operator !=(Vector3D v1, Vector3D v2) => !(v1 == v2);

		/**
		 * Clone
		 * Returns a copy of the Vector
		 */
		public Vector3D Clone() => new Vector3D(X, Y, Z, Tolerance);

		#endregion

		#region General Methods

		/**
		 * Length
		 * This method returns the length of this vector
		 */
		public double Length() => Math.Sqrt((X*X) + (Y*Y) + (Z*Z));

		/**
		 * BiggestTolerance
		 * Returns the bigest of both tolerances
		 */
		public static double BiggestTolerance(Vector3D v1, Vector3D v2) => v1.Tolerance > v2.Tolerance ? v1.Tolerance : v2.Tolerance;

		/**
		 * BiggestTolerance
		 * Returns the bigest of both tolerances
		 */
		public double BiggestTolerance(Vector3D other) => BiggestTolerance(this, other);

		/**
		 * SmallestTolerance
		 * Returns the smallest of both tolerances
		 */
		public static double SmallestTolerance(Vector3D v1, Vector3D v2) => v1.Tolerance < v2.Tolerance ? v1.Tolerance : v2.Tolerance;

		/**
		 * SmallestTolerance
		 * Returns the smallest of both tolerances
		 */
		public double SmallestTolerance(Vector3D other) => SmallestTolerance(this, other);

		/**
		 * CrossProduct
		 * This method returns the cross product of two Vectors
		 */
		public static Vector3D CrossProduct(Vector3D v1, Vector3D v2)
		{
			// The component order follows the right-hand rule. Swapping v1 and v2 negates the
			// result, which changes the sign of MixedProduct and of IsBackFace tests built on it.
			return new Vector3D( v1.Y * v2.Z - v1.Z * v2.Y,
				v1.Z * v2.X - v1.X * v2.Z,
				v1.X * v2.Y - v1.Y * v2.X,
				BiggestTolerance(v1, v2));
		}

		/**
		 * CrossProduct
		 * This method returns the cross product of two Vectors
		 */
		public Vector3D CrossProduct(Vector3D other) => CrossProduct(this, other);

		/**
		 * DotProduct
		 * This method returns the dot product of two Vectors
		 */
		public static double DotProduct(Vector3D v1, Vector3D v2) => v1.X*v2.X + v1.Y*v2.Y + v1.Z*v2.Z;

		/**
		 * DotProduct
		 * This method returns the dot product of two Vectors
		 */
		public double DotProduct(Vector3D other) => DotProduct(this, other);

		/// <summary>
		/// MixedProduct
		/// This method returns the mixed product of three Vectors, this is the dot product of the cross product of two vectors
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <param name="v3"></param>
		/// <returns></returns>
		public static double MixedProduct(Vector3D v1, Vector3D v2, Vector3D v3) => DotProduct(CrossProduct(v1, v2), v3);

		/// <summary>
		/// MixedProduct
		/// This method returns the mixed product of three Vectors, this is the dot product of the cross product of two vectors
		/// </summary>
		/// <param name="other1"></param>
		/// <param name="other2"></param>
		/// <returns></returns>
		public double MixedProduct(Vector3D other1, Vector3D other2) => DotProduct(CrossProduct(this, other1), other2);

		/**
		 * Normalize
		 * This method normalizes the Vector v1. This means that the Vector produced is a unitVector.
		 * A new instance is returned.
		 */
		public static Vector3D Normalize(Vector3D v1)
		{
			double length = v1.Length();
			// Only an exact zero length is rejected. A very short but non-zero vector still
			// normalises, with large factors.
			if (length == 0) throw new DivideByZeroException(NORMALIZE_0);
			var factor = 1/length;
			return new Vector3D(v1.X*factor, v1.Y*factor, v1.Z*factor, v1.Tolerance);
		}

		/**
		 * Normalize
		 * This method normalizes this Vector. This means that the Vector becomes a unitVector.
		 * This method overwrites the current instance.
		 */
		public void Normalize()
		{
			// Unlike the static Normalize, this overload keeps the tolerance and changes this
			// instance. Any other code holding a reference to it sees the new values.
			double length = Length();
			if (length == 0) throw new DivideByZeroException(NORMALIZE_0);
			var factor = 1/length;
			X *= factor;
			Y *= factor;
			Z *= factor;
		}

		/**
		 * Distance
		 * Gets the distance between V1 and V2
		 */
		public static double Distance(Vector3D v1, Vector3D v2) => Math.Sqrt((v1.X-v2.X)*(v1.X-v2.X)+(v1.Y-v2.Y)*(v1.Y-v2.Y)+(v1.Z-v2.Z)*(v1.Z-v2.Z));

		/**
		 * Distance
		 * Gets the distance between this vector and another vector
		 */
		public double Distance(Vector3D other) => Distance(this, other);

		/**
		 * Det
		 * Calculates the Determinant of 3 vectors
		 */
		public static double Determinant(Vector3D v1, Vector3D v2, Vector3D v3) => v1.X*(v2.Y*v3.Z-v3.Y*v2.Z) - v2.X*(v1.Y*v3.Z-v3.Y*v1.Z) + v3.X*(v1.Y*v2.Z-v2.Y*v1.Z);

		/**
		 * Det
		 * Calculates the Determinant of 3 vectors
		 */
		public double Determinant(Vector3D v1, Vector3D v2) => Determinant(this, v1, v2);

		/**
		 * Angle
		 * This method obtains the angle between V1 and V2 in rad
		 * http://mathworld.wolfram.com/Vector.html
		 */
		public static double Angle(Vector3D v1, Vector3D v2)
		{
			// Both inputs are normalised first, so the dot product is the cosine of the angle. A
			// zero-length input throws DivideByZeroException from Normalize instead of returning
			// an angle.
			return Math.Acos(Math.Max(-1.0, Math.Min(1.0, Normalize(v1)
				.DotProduct(Normalize(v2)))));
		}

		/**
		 * Angle
		 * This method obtains the angle between this vector and V2 in rad
		 * http://mathworld.wolfram.com/Vector.html
		 */
		public double Angle(Vector3D other) => Angle(this, other);

		/**
		 * AngleInDegrees
		 * This method obtains the angle between V1 and V2 in degrees
		 * http://mathworld.wolfram.com/Vector.html
		 */
		public static double AngleInDegrees(Vector3D v1, Vector3D v2) => Angle(v1, v2)*180/Math.PI;

		/**
		 * AngleInDegrees
		 * This method obtains the angle between this vector and V2 in degrees
		 * http://mathworld.wolfram.com/Vector.html
		 */
		public double AngleInDegrees(Vector3D other) => AngleInDegrees(this, other);

		/**
         * IsUnitVector
         * Returns true if and only if the length of v1 is 1
         */
		public static bool IsUnitVector(Vector3D v1) => Math.Abs(v1.Length() - 1) <= IsUnitVectorTolerance;

		/**
		 * IsUnitVector
		 * Returns true if and only if the length of this vector is 1
		 */
		public bool IsUnitVector() => IsUnitVector(this);

		/**
		 * IsBackFace
		 * This method checks wether the normal of a face is hidden because is in the back of a solid (pointing to the 'back' of the
		 * solid) when seen with from the line of sight specified.
		 * A facenormal will check the dot product between its normal and the line of sight. When this dot product is negative, 
		 * it will return true; indicating the face is a back face, otherwise it will return false.
		 */
		public static bool IsBackFace(Vector3D normal, Vector3D lineOfSight) => normal.DotProduct(lineOfSight) < 0;

		/**
		 * IsBackFace
		 * This method checks wether the normal of a face is hidden because is in the back of a solid (pointing to the 'back' of the
		 * solid) when seen with from the line of sight specified.
		 * A facenormal will check the dot product between its normal and the line of sight. When this dot product is negative, 
		 * it will return true; indicating the face is a back face, otherwise it will return false.
		 */
		public bool IsBackFace(Vector3D lineOfSight) => IsBackFace(this, lineOfSight);

		/**
		 * IsPerpendicular
		 * This method determines if a Vector is perpendicular to this one. When this is true, the dot product
		 * between the two vectors is 0 within the biggest Tolerance of both Vectors.
		 */
		public static bool IsPerpendicular(Vector3D v1, Vector3D v2) => Math.Abs(v1.DotProduct(v2)) < BiggestTolerance(v1, v2);

		/**
		 * IsPerpendicular
		 * This method determines if a Vector is perpendicular to this one. When this is true, the dot product
		 * between the two vectors is 0.
		 */
		public bool IsPerpendicular(Vector3D other) => IsPerpendicular(this, other);

		/**
		 * ToString
		 * Returns a string representing the Vector
		 * This method overrides the Object.ToString method.
		 */
		public override string ToString() => $@"({X}, {Y}, {Z}) Tolerance: {Tolerance}";

		/**
		 * GetHashCode
		 * This method returns a hash code value for an instance of Vector. This method overrides the Object.GetHashCode
		 * method. The recommendations for defining the GetHashCode method are explained here:
		 * http://msdn.microsoft.com/en-us/library/system.object.gethashcode.aspx
		 */
		public override int GetHashCode()
		{
			// == is tolerance based, so no hash of X, Y or Z keeps equal vectors on equal codes;
			// all vectors share one code and hashed collections decide by Equals.
			return 0;
		}


		/**
		 * Equals
		 * Determines whether the specified Object is an instance of Vector and is equal
		 * to the Vector. Otherwise false. This method overrides the Object.Equals method.
		 */
		public override bool Equals(object other) => other is Vector3D && (Vector3D)other == this;

		/**
		 * Equals
		 * Determines whether the specified Vector is equal to this instance. Otherwise false.
		 */
		public bool Equals(Vector3D other) => other == this;

		#endregion
	}
}
