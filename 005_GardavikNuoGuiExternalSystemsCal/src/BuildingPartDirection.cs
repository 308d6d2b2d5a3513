/*
 * Holds a building part's orientation from north and slope from vertical, and gives it value
 * equality in which orientation counts only when the slope is neither 0 nor 180. Equals, the
 * operators and GetHashCode all follow that one rule.
 */
using System;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation {
	internal struct BuildingPartDirection {
		public OrientationAngle OrientationFromNorth {
			get { return this.orientationFromNorth; }
			set { this.orientationFromNorth = value; }
		}
		private OrientationAngle orientationFromNorth;

		public SlopeAngle SlopeFromVertical {
			get { return this.slopeFromVertical; }
			set { this.slopeFromVertical = value; }
		}
		private SlopeAngle slopeFromVertical;
		
		public override string ToString() {
			return string.Format("Orientation={0}; Slope={1}", this.orientationFromNorth.Value, this.slopeFromVertical.Value);
		}
		
		/// <summary>
		/// Slopes must match first. Orientation is compared only for other slopes, so orientation
		/// 90 with slope 0 equals orientation 270 with slope 0.
		/// </summary>
		public bool Equals(BuildingPartDirection obj) {
			bool result = this.slopeFromVertical == obj.slopeFromVertical;
			if (result && this.slopeFromVertical != (SlopeAngle)0.0 && this.slopeFromVertical != (SlopeAngle)180.0) {
				result = this.orientationFromNorth == obj.orientationFromNorth;
			}
			return result;
		}
		
		public override bool Equals(object obj) {
			// Any other type, including a null or boxed different struct, is unequal.
			if(obj == null || obj.GetType() != typeof(BuildingPartDirection)) {
				return false;
			}
			return Equals((BuildingPartDirection)obj);
		}
				
		/// <summary>
		/// Hashes only the slope at 0 or 180, where Equals ignores orientation, so equal values get
		/// equal hashes.
		/// </summary>
		public override int GetHashCode() {
			if (this.slopeFromVertical == (SlopeAngle)0.0 || this.slopeFromVertical == (SlopeAngle)180.0) {
				return this.slopeFromVertical.GetHashCode();
			}
			return this.orientationFromNorth.GetHashCode() ^ this.slopeFromVertical.GetHashCode();
		}
		
		public static bool operator ==(BuildingPartDirection left, BuildingPartDirection right) {
			return left.Equals(right);
		}
		public static bool operator !=(BuildingPartDirection left, BuildingPartDirection right) {
			return !left.Equals(right);
		}
	}
}
