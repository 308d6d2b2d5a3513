/*
 * Holds a direction as an orientation from north and a slope from vertical, each rounded to five
 * decimals when constructed. Equality always compares the slopes, but compares orientations only
 * when the slope is neither 0 nor 180, and the hash code follows the same rule so that equal
 * directions hash alike. The operators go through static object.Equals, which reaches the typed
 * Equals via the override.
 */
#pragma warning disable SA1649
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    using System;

    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

    /// <summary>
    /// Represents a direction.
    /// </summary>
    public class GeometricPartDirection : IEquatable<GeometricPartDirection>
    {
        private const int NoDecimals = 5;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometricPartDirection"/> class.
        /// </summary>
        /// <param name="orientationFromNorth">The orientation - measured clockwise in degrees from the north - of the assigned part.</param>
        /// <param name="slopeFromVertical">The slope from the vertical of the assigned part.</param>
        public GeometricPartDirection(OrientationAngle orientationFromNorth, SlopeAngle slopeFromVertical)
        {
            // Rounding makes near-identical inputs equal, e.g. 89.999996 and 90.000004 both become
            // 90.00000.
            this.OrientationFromNorth = (OrientationAngle)Math.Round(orientationFromNorth, NoDecimals);
            this.SlopeFromVertical = (SlopeAngle)Math.Round(slopeFromVertical, NoDecimals);
        }

        private OrientationAngle OrientationFromNorth { get; }

        private SlopeAngle SlopeFromVertical { get; }

        /// <summary>
        /// Implements <see cref="object.ToString()"/> for this class.
        /// </summary>
        /// <returns>The String.</returns>
        public override string ToString() => $"Orientation={this.OrientationFromNorth.Value:F5}; Slope={this.SlopeFromVertical.Value:F5} -- hc={this.GetHashCode()}";

        /// <summary>
        /// At a slope of 0 or 180 the orientation is ignored, so slope 0 with orientation 45 equals
        /// slope 0 with orientation 90.
        /// </summary>
        private bool IsOrientationRelevant() => this.SlopeFromVertical != 0D && this.SlopeFromVertical != 180D;

        public bool Equals(GeometricPartDirection other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            var result = this.SlopeFromVertical.Value.Equals(other.SlopeFromVertical.Value);
            if (result)
            {
                // Only this instance's slope is tested; the slopes are already equal here, so the
                // result stays symmetric.
                if (this.IsOrientationRelevant())
                {
                    result = this.OrientationFromNorth.Value.Equals(other.OrientationFromNorth.Value);
                }
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a subclass instance never equals a base instance
            // through this path.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((GeometricPartDirection)obj);
        }

        public override int GetHashCode()
        {
            // The constant 1 replaces an ignored orientation, so equal directions hash the same,
            // e.g. both slope-0 cases give (hash(0) * 397) ^ 1.
            return (this.SlopeFromVertical.GetHashCode() * 397) ^ (this.IsOrientationRelevant()? this.OrientationFromNorth.GetHashCode() : 1);
        }

        public static bool operator ==(GeometricPartDirection left, GeometricPartDirection right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(GeometricPartDirection left, GeometricPartDirection right)
        {
            return !Equals(left, right);
        }
    }
}
