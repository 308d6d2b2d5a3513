/*
 * Base for a point in three dimensions whose coordinates come from subclasses, with an equality
 * that treats points closer than EqualityTolerance as the same. The typed Equals compares squared
 * distances, and the object overload also demands identical runtime types. Both operators go
 * through the static object.Equals, which handles null and then calls the object overload.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Gardavik.Plugin.Framework
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class VertexBase : IEquatable<VertexBase>
    {
        /// <summary>
        /// Distance threshold in the same units as X, Y and Z. Comparing squared values avoids
        /// taking a square root.
        /// </summary>
        public const double EqualityTolerance = 0.001;

        [SuppressMessage(
            "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "X",
            Justification = "One of the coordinate values X, Y, Z")]
        public abstract double X { get; }

        [SuppressMessage(
            "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Y",
            Justification = "One of the coordinate values X, Y, Z")]
        public abstract double Y { get; }

        [SuppressMessage(
            "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Z",
            Justification = "One of the coordinate values X, Y, Z")]
        public abstract double Z { get; }

        /// <summary>
        /// Shows each coordinate rounded to at most three decimals in the invariant culture, so
        /// 1.23456 displays as 1.235.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
            Justification = "used in the DebuggerDisplayAttribute of this type")]
        private string DebuggerDisplay =>
            string.Format(CultureInfo.InvariantCulture, "XYZ: {0:0.###}; {1:0.###}; {2:0.###}", X, Y, Z);

        /// <inheritdoc />
        public virtual bool Equals(VertexBase other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The comparison is strictly less than. For (0,0,0) against (0.0005,0.0005,0) the
            // squared distance 0.0000005 is below 0.000001, so they are equal. Against (0.001,0,0)
            // the squared distance equals the bound, so they are not.
            return Square(other.X - X) +
                   Square(other.Y - Y) +
                   Square(other.Z - Z) <
                   Square(EqualityTolerance);
        }

        private static double Square(double x)
        {
            return x * x;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Unlike the typed overload, this one rejects a vertex of another subclass even when
            // the coordinates match.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((VertexBase) obj);
        }

        public override int GetHashCode()
        {
            // Equality uses a distance tolerance and is not transitive, so no hash derived from the
            // coordinates can agree with it. All vertices share one hash code so that points that
            // count as equal always hash equally.
            return 0;
        }

        public static bool operator ==(VertexBase left, VertexBase right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(VertexBase left, VertexBase right)
        {
            return !Equals(left, right);
        }
    }
}
