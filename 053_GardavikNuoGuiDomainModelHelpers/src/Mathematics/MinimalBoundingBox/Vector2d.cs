/*
 * An immutable 2D value with lexicographic ordering, value equality and subtraction.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox
{
    /// <summary>
    /// A 2D point or size; ordered by X, then Y.
    /// </summary>
    public struct Vector2d : IComparable<Vector2d>, IEquatable<Vector2d>
    {
        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }

        public int CompareTo(Vector2d other)
        {
            var result = X.CompareTo(other.X);
            // For (1,5) against (1,2), X ties at 0, so Y decides and the result is positive.
            return result != 0 ? result : Y.CompareTo(other.Y);
        }

        public bool Equals(Vector2d other)
        {
            // double.Equals treats NaN as equal to NaN, so a vector holding NaN equals itself,
            // unlike with ==.
            return X.Equals(other.X) && Y.Equals(other.Y);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2d other && Equals(other);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is (X hash * 397) XOR Y hash. The
            // factor keeps swapped pairs such as (1,2) and (2,1) from hashing alike by
            // construction.
            return X.GetHashCode() * 397 ^ Y.GetHashCode();
        }

        public static Vector2d operator -(Vector2d a, Vector2d b)
        {
            return new Vector2d(a.X - b.X, a.Y - b.Y);
        }
    }
}
