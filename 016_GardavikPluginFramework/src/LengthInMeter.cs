using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Represents the length with the unit <c>meter</c>.
    /// </summary>
    public struct LengthInMeter : IEquatable<LengthInMeter>
    {
        /// <summary>
        /// Gets the value from this instance.
        /// </summary>
        public double Value { get; }

        /// <summary>
        /// Creates a new instance of a length.
        /// </summary>
        /// <param name="value">The length in meters.</param>
        public LengthInMeter(double value)
        {
            // Assigning default first lets the struct constructor set the auto-property without an
            // uninitialised-this error.
            this = default;
            Value = value;
        }

        /// <summary>
        /// Defines an implicit conversion of a <see cref="LengthInMeter"/> object to a double value.
        /// </summary>
        /// <param name="value">The value used to convert to.</param>
        /// <returns>The value of the specified instance.</returns>
        public static implicit operator double(LengthInMeter value)
        {
            // Implicit both ways, so plain doubles and lengths mix freely; no unit checks are made
            // at compile time.
            return value.Value;
        }

        /// <summary>
        /// Defines an implicit conversion of a double value to a <see cref="LengthInMeter"/> object.
        /// </summary>
        /// <param name="value">The value used to convert to.</param>
        /// <returns>The new instance with the specified value.</returns>
        public static implicit operator LengthInMeter(double value)
        {
            // Any double is accepted, including negatives, NaN and infinities.
            return new LengthInMeter(value);
        }

        /// <summary>
        /// Converts the specified instance to a double value.
        /// </summary>
        /// <param name="value">The value that should be converted.</param>
        /// <returns>The value of the specified instance as double value.</returns>
        public static double ToDouble(LengthInMeter value)
        {
            return value.Value;
        }

        /// <summary>
        /// Converts a double value to an new instance.
        /// </summary>
        /// <param name="value">The value that shoud be converted.</param>
        /// <returns>A new instance.</returns>
        public static LengthInMeter FromDouble(double value)
        {
            return new LengthInMeter(value);
        }
        /// <inheritdoc />
        public bool Equals(LengthInMeter other)
        {
            // Uses double.Equals, so NaN equals NaN here, unlike the == operator on raw doubles;
            // 0.0 and -0.0 also compare equal.
            return Value.Equals(other.Value);
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            // A boxed double is not equal, since only boxed LengthInMeter instances match.
            return obj is LengthInMeter && Equals((LengthInMeter)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Consistent with Equals because both delegate to the wrapped double.
            return Value.GetHashCode();
        }

        /// <summary>
        /// Compares two <see cref="LengthInMeter"/> objects.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> when the specified instances are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==(LengthInMeter left, LengthInMeter right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two <see cref="LengthInMeter"/> objects.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> when the specified instances are not equal; otherwise <c>false</c>.</returns>
        public static bool operator !=(LengthInMeter left, LengthInMeter right)
        {
            return !left.Equals(right);
        }
    }
}
