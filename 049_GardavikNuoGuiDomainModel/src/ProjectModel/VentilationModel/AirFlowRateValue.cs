using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Based on <see cref="AirFlowRate"/> but without any logic to alter the unit or value.
    /// </summary>
    public class AirFlowRateValue
    {
        /// <summary>
        /// Relative tolerance of 1%, so 100 and 100.9 count as equal while 100 and 102 do not.
        /// </summary>
        private const double EqualsRelativeTolerance = 0.01;

        /// <summary>
        /// Creates a new <see cref="AirFlowRateValue"/> using the given <paramref name="flowRate"/> and <paramref name="unit"/>.
        /// </summary>
        /// <param name="flowRate">The flow rate.</param>
        /// <param name="unit">The unit of the flow rate.</param>
        public AirFlowRateValue(double flowRate, FlowRateUnit unit)
        {
            FlowRate = flowRate;
            Unit = unit;
        }

        /// <summary>
        /// Gets the flow rate.
        /// </summary>
        public virtual double FlowRate { get; }

        /// <summary>
        /// Gets the unit of the flow rate.
        /// </summary>
        public virtual FlowRateUnit Unit { get; }

        /// <summary>
        /// Returns true if both objects are equal, false otherwise.
        /// </summary>
        [SuppressMessage("Resharper", "PossibleNullReferenceException")]
        [SuppressMessage("Resharper", "ConditionIsAlwaysTrueOrFalse")]
        public virtual bool Equals(AirFlowRateValue other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Values are compared relative to their size; two zeros are equal because 0 <= 0.
            var mine = FlowRate;
            var theirs = other.FlowRate;

            // This is based in the algorithm presented here: https://en.wikipedia.org/wiki/Relative_difference
            return 2 * Math.Abs(theirs - mine) <=
                EqualsRelativeTolerance * (Math.Abs(theirs) + Math.Abs(mine)) &&
                Equals(other.Unit, Unit);
        }

        /// <summary>
        /// Returns true if both objects are equal, false otherwise.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            return Equals(obj as AirFlowRateValue);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses the exact value, so two values equal within the tolerance can still
            // hash differently; avoid them as dictionary or set keys.
            return FlowRate.GetHashCode() * 397 ^ Unit.GetHashCode();
        }

        /// <summary>
        /// Checks if the specified variables are equal.
        /// </summary>
        /// <param name="left">First variable for comparison.</param>
        /// <param name="right">Second variable for comparison.</param>
        /// <returns>True if all variables are equal, else false.</returns>
        public static bool operator ==(AirFlowRateValue left, AirFlowRateValue right)
        {
            // Goes through object.Equals, which handles null on either side before calling the
            // virtual Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Checks if the specified variables are unequal.
        /// </summary>
        /// <param name="left">First variable for comparison.</param>
        /// <param name="right">Second variable for comparison.</param>
        /// <returns>True if the variables are unequal, else false.</returns>
        public static bool operator !=(AirFlowRateValue left, AirFlowRateValue right)
        {
            return !Equals(left, right);
        }
    }
}
