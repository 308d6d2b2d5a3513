/*
 * Describes where a solar panel or collector field sits and how big it is: area, orientation from
 * north, slope from vertical, shading factor, and panel length and width, each in a DomainProperty
 * seeded from a public static default. Attributes tag which calculation module uses each value.
 * Two derived properties give the mirrored orientation and slope, and ShadingReductionFactor is
 * always reported as not relevant.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class SolarEnergySystemGeometry : DomainObject
    {
        public static readonly Area DefaultArea = 0.0;
        /// <summary>
        /// The defaults place a new geometry at 180 from north and 36 from vertical, with zero area
        /// and no shading reduction factor below 1.0.
        /// </summary>
        public static readonly OrientationAngle DefaultOrientationFromNorth = 180.0;
        public static readonly SlopeAngle DefaultSlopeFromVertical = 36.0;
        public static readonly Fraction DefaultShadingReductionFactor = 1.0;
        /// <summary>
        /// A new geometry's panel size defaults to 1650 mm by 1000 mm.
        /// </summary>
        public static readonly LengthInMilliMeter DefaultLength = 1650.0;
        public static readonly LengthInMilliMeter DefaultWidth = 1000.0;
        private readonly DomainProperty<Area> _area = new DomainProperty<Area>("Area", false, DefaultArea);
        private readonly DomainProperty<OrientationAngle> _orientationFromNorth = new DomainProperty<OrientationAngle>("OrientationFromNorth", false, DefaultOrientationFromNorth);
        private readonly DomainProperty<SlopeAngle> _slopeFromVertical = new DomainProperty<SlopeAngle>("SlopeFromVertical", false, DefaultSlopeFromVertical);
        private readonly DomainProperty<Fraction> _shadingReductionFactor = new DomainProperty<Fraction>("ShadingReductionFactor", false, DefaultShadingReductionFactor);
        private readonly DomainProperty<LengthInMilliMeter> _length = new DomainProperty<LengthInMilliMeter>("Length", false, DefaultLength);
        private readonly DomainProperty<LengthInMilliMeter> _width = new DomainProperty<LengthInMilliMeter>("Width", false, DefaultWidth);

        [CalculationModuleUsage(CalculationModuleType.QKlima)]
        public virtual Area Area
        {
            get => _area.Value;
            set => _area.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.QKlima)]
        public virtual OrientationAngle OrientationFromNorth
        {
            get => _orientationFromNorth.Value;
            set => _orientationFromNorth.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.QKlima)]
        public virtual SlopeAngle SlopeFromVertical
        {
            get => _slopeFromVertical.Value;
            set => _slopeFromVertical.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.QKlima)]
        public virtual Fraction ShadingReductionFactor
        {
            get => _shadingReductionFactor.Value;
            set => _shadingReductionFactor.Value = value;
        }

        [ExposedDataUsage(ExposedDataType.PreCalculation)]
        [CalculationModuleUsage(CalculationModuleType.EnergyPerformance)]
        public virtual LengthInMilliMeter Length
        {
            get => _length.Value;
            set => _length.Value = value;
        }

        [ExposedDataUsage(ExposedDataType.PreCalculation)]
        [CalculationModuleUsage(CalculationModuleType.EnergyPerformance)]
        public virtual LengthInMilliMeter Width
        {
            get => _width.Value;
            set => _width.Value = value;
        }

        /// <summary>
        /// Adds half a turn and wraps into the 0–360 range: 90 gives 270, and 300 gives 480 % 360 =
        /// 120.
        /// </summary>
        public virtual OrientationAngle MirrorOrientationFromNorth => (180.0 + (double) OrientationFromNorth) % 360.0;

        /// <summary>
        /// Takes the supplement of the slope: 36 gives 144, and 90 stays 90.
        /// </summary>
        public virtual SlopeAngle MirrorSlopeFromVertical => 180.0 - (double) SlopeFromVertical;

        protected override bool IsRelevant(string propertyName)
        {
            // ShadingReductionFactor is never relevant, whatever its value; other names go to the
            // base class.
            if (propertyName == "ShadingReductionFactor")
                return false;
            return base.IsRelevant(propertyName);
        }
    }
}
