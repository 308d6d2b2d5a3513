using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Represents an experimental type that can be used in the engine results.
    /// </summary>
    public struct VolumeInCubicMeter : IEquatable<VolumeInCubicMeter>
    {
        /// <summary>Gets the volume in cubic meter as a double value.</summary> 
        public double Value { get; }

        /// <summary>
        /// Initializes a new instance of the type <see cref="VolumeInCubicMeter"/> using the specified <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The internal value.</param>
        public VolumeInCubicMeter(double value) : this()
        {
            Value = value;
        }

        /// <summary>
        /// The conversions run both ways implicitly, so a plain double becomes a volume without any
        /// unit check.
        /// </summary>
        public static implicit operator double(VolumeInCubicMeter value)
        {
            return value.Value;
        }

        public static implicit operator VolumeInCubicMeter(double value)
        {
            return new VolumeInCubicMeter(value);
        }

        public static double ToDouble(VolumeInCubicMeter value)
        {
            return value.Value;
        }

        public static VolumeInCubicMeter FromDouble(double value)
        {
            return new VolumeInCubicMeter(value);
        }

        /// <inheritdoc />
        public bool Equals(VolumeInCubicMeter other) => Value.Equals(other.Value);

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // Only a boxed VolumeInCubicMeter can match. A boxed double never does, even with the
            // same value.
            return obj is VolumeInCubicMeter && Equals((VolumeInCubicMeter) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode() => Value.GetHashCode();

        public static bool operator ==(VolumeInCubicMeter left, VolumeInCubicMeter right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(VolumeInCubicMeter left, VolumeInCubicMeter right)
        {
            return !left.Equals(right);
        }
    }
}
