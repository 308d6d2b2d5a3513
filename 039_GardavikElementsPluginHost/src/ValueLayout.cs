/*
 * Immutable description of how a number is entered and bounded, compared by value. Two layouts are
 * equal when mask, minimum and maximum all match, and two null bounds count as equal. GetHashCode
 * uses the same three fields, so equal layouts hash alike. The operators accept null on either
 * side.
 */
using System;

namespace Gardavik.Elements.PluginHost
{
    public sealed class ValueLayout : IEquatable<ValueLayout>
    {
        public ValueLayout(string inputMask, double? minValue, double? maxValue)
        {
            InputMask = inputMask;
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public string InputMask { get; }

        public double? MinValue { get; }

        public double? MaxValue { get; }

        public bool Equals(ValueLayout other) =>
            !ReferenceEquals(other, null) && InputMask == other.InputMask && MinValue == other.MinValue && MaxValue == other.MaxValue;

        public override bool Equals(object obj) => Equals(obj as ValueLayout);

        public override int GetHashCode() => (InputMask, MinValue, MaxValue).GetHashCode();

        public static bool operator ==(ValueLayout left, ValueLayout right) => ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);

        public static bool operator !=(ValueLayout left, ValueLayout right) => !(left == right);
    }
}
