/*
 * A value type holds a slope angle as a double and converts implicitly to and from double, so it
 * can be passed wherever a plain number is expected. Equality and hashing use only the double's
 * own Equals and GetHashCode, so values compare exactly, with no tolerance.
 */
namespace Gardavik.Plugin.Framework
{
    using System;

    public struct SlopeAngleInDegree : IEquatable<SlopeAngleInDegree>
    {
        public double Value { get; }

        public SlopeAngleInDegree(double value)
        {
            Value = value;
        }

        public static implicit operator double(SlopeAngleInDegree value)
        {
            return value.Value;
        }

        /// <summary>
        /// Because this conversion is implicit, any double, including NaN or a negative value,
        /// becomes an angle without checks.
        /// </summary>
        public static implicit operator SlopeAngleInDegree(double value)
        {
            return new SlopeAngleInDegree(value);
        }

        public static double ToDouble(SlopeAngleInDegree value)
        {
            return value.Value;
        }

        public static SlopeAngleInDegree FromDouble(double value)
        {
            return new SlopeAngleInDegree(value);
        }

        public bool Equals(SlopeAngleInDegree other)
        {
            // double.Equals treats NaN as equal to NaN, so == on two NaN angles returns true,
            // unlike == on two plain NaN doubles.
            return Value.Equals(other.Value);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is SlopeAngleInDegree && Equals((SlopeAngleInDegree)obj);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public static bool operator ==(SlopeAngleInDegree left, SlopeAngleInDegree right) => left.Equals(right);

        public static bool operator !=(SlopeAngleInDegree left, SlopeAngleInDegree right) => !left.Equals(right);
    }
}
