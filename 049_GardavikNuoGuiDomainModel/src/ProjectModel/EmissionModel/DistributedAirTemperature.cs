/*
 * Describes the outlet air temperature of an air handling unit for day and night.
 * OutletAirTemperatureType chooses the source: fixed default values, user constants, an outlet
 * curve or a return curve. The constructor builds four separate two-point curves as starting
 * values. GetActualTemperatureCurve returns the chosen source as a curve, wrapping a constant in a
 * one-point curve, while GetOutletTemperature returns a single temperature for a given outside
 * temperature. Both reject night ventilation. IsRelevant ties each property to the unit having
 * mechanical air supply and to the chosen type, and IsReadOnly locks the constants while Default
 * is selected. AirDistribution and its Ahu must be non-null before IsRelevant is called.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class DistributedAirTemperature : DomainObject
    {
        /// <summary>
        /// Assigned only in the constructor. The matching property carries Persistence(false).
        /// </summary>
        private readonly DomainProperty<AirDistribution> _airDistribution;

        /// <summary>
        /// The static defaults below are initialised before any instance exists, so this
        /// initialiser sees 20 despite the later declaration.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _constantAirTemperatureDay 
            = new DomainProperty<AirTemperature>("ConstantAirTemperatureDay", false, DefaultConstantAirTemperatureDay);

        private readonly DomainProperty<AirTemperature> _constantAirTemperatureNight 
            = new DomainProperty<AirTemperature>("ConstantAirTemperatureNight", false, DefaultConstantAirTemperatureNight);

        /// <summary>
        /// Like the outlet curves, these are assigned in the constructor because their starting
        /// curves are built by CreateTemperatureCurve.
        /// </summary>
        private readonly DomainProperty<AirTemperatureCurve> _returnTemperatureCurveDay;
        private readonly DomainProperty<AirTemperatureCurve> _returnTemperatureCurveNight;

        private readonly DomainProperty<AhuOutletTemperatureType> _outletAirTemperatureType 
            = new DomainProperty<AhuOutletTemperatureType>("OutletAirTemperatureType", false, AhuOutletTemperatureType.Default);

        private readonly DomainProperty<AirTemperatureCurve> _temperatureCurveDay;
        private readonly DomainProperty<AirTemperatureCurve> _temperatureCurveNight;

        /// <summary>
        /// Serves two roles: it is the initial stored value, and it is what the getters return
        /// while the type is Default.
        /// </summary>
        public static readonly AirTemperature DefaultConstantAirTemperatureDay = 20;
        public static readonly AirTemperature DefaultConstantAirTemperatureNight = 15;

        public DistributedAirTemperature() : this(null)
        {
        }

        public DistributedAirTemperature(AirDistribution airDistribution)
        {
            _airDistribution = new DomainProperty<AirDistribution>("AirDistribution", false, airDistribution);

            // Each curve comes from its own CreateTemperatureCurve call, so the four properties
            // start with distinct curve objects holding the same points: (10, 20) and (12, 18).
            var dayTemperatureCurve = CreateTemperatureCurve(new AirTemperature[] { 10, 12 }, new AirTemperature[] { 20, 18 });
            _temperatureCurveDay = new DomainProperty<AirTemperatureCurve>("TemperatureCurveDay", true, dayTemperatureCurve);

            var nightTemperatureCurve = CreateTemperatureCurve(new AirTemperature[] { 10, 12 }, new AirTemperature[] { 20, 18 });
            _temperatureCurveNight = new DomainProperty<AirTemperatureCurve>("TemperatureCurveNight", true, nightTemperatureCurve);

            var dayReturnTemperatureCurve = CreateTemperatureCurve(new AirTemperature[] { 10, 12 }, new AirTemperature[] { 20, 18 });
            _returnTemperatureCurveDay = new DomainProperty<AirTemperatureCurve>("ReturnTemperatureCurveDay", true, dayReturnTemperatureCurve);

            var nightReturnTemperatureCurve = CreateTemperatureCurve(new AirTemperature[] { 10, 12 }, new AirTemperature[] { 20, 18 });
            _returnTemperatureCurveNight = new DomainProperty<AirTemperatureCurve>("ReturnTemperatureCurveNight", true, nightReturnTemperatureCurve);
        }

        [Persistence(false)]
        public virtual AirDistribution AirDistribution
        {
            get => _airDistribution.Value;
            set => _airDistribution.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputBalance)]
        public virtual AhuOutletTemperatureType OutletAirTemperatureType
        {
            get => _outletAirTemperatureType.Value;
            set => _outletAirTemperatureType.Value = value;
        }


        [CalculationModuleUsage(CalculationModuleType.EnergyOutputBalance)]
        public virtual AirTemperature ConstantAirTemperatureDay
        {
            // While the type is Default, the stored value is ignored but kept. A value of 22 set
            // under Default is returned only after switching to Constant.
            get => OutletAirTemperatureType == AhuOutletTemperatureType.Default ? DefaultConstantAirTemperatureDay : _constantAirTemperatureDay.Value;
            set => _constantAirTemperatureDay.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual AirTemperature ConstantAirTemperatureNight
        {
            // This is the night counterpart, with a default of 15.
            get => OutletAirTemperatureType == AhuOutletTemperatureType.Default ? DefaultConstantAirTemperatureNight : _constantAirTemperatureNight.Value;
            set => _constantAirTemperatureNight.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputBalance)]
        public virtual AirTemperatureCurve TemperatureCurveDay
        {
            get => _temperatureCurveDay.Value;
            set => _temperatureCurveDay.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual AirTemperatureCurve TemperatureCurveNight
        {
            get => _temperatureCurveNight.Value;
            set => _temperatureCurveNight.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputBalance)]
        public virtual AirTemperatureCurve ReturnTemperatureCurveDay
        {
            get => _returnTemperatureCurveDay.Value;
            set => _returnTemperatureCurveDay.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual AirTemperatureCurve ReturnTemperatureCurveNight
        {
            get => _returnTemperatureCurveNight.Value;
            set => _returnTemperatureCurveNight.Value = value;
        }

        /// <summary>
        /// Reads the highest temperature of the day return curve only, whatever type is currently
        /// selected.
        /// </summary>
        public virtual AirTemperature GetMaxReturnTemperatureCurveDay => ReturnTemperatureCurveDay.GetMaxAirTemperature;

        public virtual AirTemperatureCurve GetActualTemperatureCurve(TimeOfDayType timeOfDayType)
        {
            // Night ventilation is rejected before the outlet type is looked at, so no type
            // setting supports it.
            if (timeOfDayType == TimeOfDayType.NightVentilation)
            {
                throw new DiagnosticException(ErrorKey.DomainModel_DistributedAirTemperature_GetActualTemperatureCurve_NotSupported, ThisOrProxy);
            }

            switch (OutletAirTemperatureType)
            {
                case AhuOutletTemperatureType.Default:
                case AhuOutletTemperatureType.Constant:
                    // Default and Constant share a branch, because the constant getters already
                    // substitute the fixed defaults under Default.
                    var constantOutletAirTemperature = timeOfDayType == TimeOfDayType.Day ? ConstantAirTemperatureDay : ConstantAirTemperatureNight;
                    // Wraps the constant in a new one-point curve at an outside temperature of 10.
                    // For example, a day constant of 22 becomes the single point (10, 22), freshly
                    // built on each call.
                    return CreateConstantTemperatureCurve(10, constantOutletAirTemperature);

                case AhuOutletTemperatureType.Curve:
                    return timeOfDayType == TimeOfDayType.Day ? TemperatureCurveDay : TemperatureCurveNight;

                case AhuOutletTemperatureType.ReturnCurve:
                    return timeOfDayType == TimeOfDayType.Day ? ReturnTemperatureCurveDay : ReturnTemperatureCurveNight;
                // Any enum value not listed above fails here rather than returning a curve.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.Exception_ValueNotHandledFormat, OutletAirTemperatureType));
            }
        }

        private static AirTemperatureCurve CreateConstantTemperatureCurve(AirTemperature outsideAirTemperature, AirTemperature constantOutletAirTemperature)
        {
            // Both arrays have length 1, so the length check in CreateTemperatureCurve always
            // passes.
            return CreateTemperatureCurve(new AirTemperature[1] { outsideAirTemperature }, new AirTemperature[1] { constantOutletAirTemperature });
        }

        /// <summary>
        /// Pairs the two arrays index by index into curve points. For example, {10, 12} with {20,
        /// 18} gives (10, 20) and (12, 18). Arrays of different lengths raise a DiagnosticException
        /// before any point is built.
        /// </summary>
        private static AirTemperatureCurve CreateTemperatureCurve(AirTemperature[] outsideTemperatures, AirTemperature[] outletAirTemperatures)
        {
            if (outsideTemperatures.Length != outletAirTemperatures.Length)
            {
                throw new DiagnosticException(ErrorKey.DomainModel_DistributedAirTemperature_TemperatureCurvesHaveTheSameLength);
            }

            var temperatureCurvePoints = new AssociationCollection<AirTemperatureCurvePoint>(outsideTemperatures.Select((t, pointIndex) => new AirTemperatureCurvePoint(t, outletAirTemperatures[pointIndex])).ToList());
            return new AirTemperatureCurve(temperatureCurvePoints);
        }

        /// <summary>
        /// Builds a two-point curve at outside temperatures -10 and 10, shifted by the offset. An
        /// offset of 5 gives (-10, -5) and (10, 15).
        /// </summary>
        public static AirTemperatureCurve CreateTemperatureCurveOutsideWithOffset(AirTemperature offsetTemperatures)
        {
            AirTemperature coldestPointOutsideTemperature = -10;
            AirTemperature warmestPointOutsideTemperature = 10;

            return CreateTemperatureCurve(
                new[] { coldestPointOutsideTemperature, warmestPointOutsideTemperature },
                new AirTemperature[] { coldestPointOutsideTemperature + offsetTemperatures, warmestPointOutsideTemperature + offsetTemperatures });
        }

        /// <summary>
        /// Mirrors GetActualTemperatureCurve but returns a single temperature. The same
        /// night-ventilation rule and the same enum branches apply.
        /// </summary>
        public virtual AirTemperature GetOutletTemperature(AirTemperature outsideTemperature, TimeOfDayType timeOfDayType)
        {
            if (timeOfDayType == TimeOfDayType.NightVentilation)
            {
                throw new DiagnosticException(ErrorKey.DomainModel_DistributedAirTemperature_GetActualTemperatureCurve_NotSupported, ThisOrProxy);
            }

            switch (OutletAirTemperatureType)
            {
                case AhuOutletTemperatureType.Default:
                case AhuOutletTemperatureType.Constant:
                    // The outside temperature is ignored here; only the day or night constant is
                    // returned.
                    return timeOfDayType == TimeOfDayType.Day ? ConstantAirTemperatureDay : ConstantAirTemperatureNight;

                case AhuOutletTemperatureType.Curve:
                    // For the curve types, the outside temperature is passed to the chosen curve's
                    // GetAirTemperature.
                    return timeOfDayType == TimeOfDayType.Day
                        ? TemperatureCurveDay.GetAirTemperature(outsideTemperature)
                        : TemperatureCurveNight.GetAirTemperature(outsideTemperature);
                case AhuOutletTemperatureType.ReturnCurve:
                    return timeOfDayType == TimeOfDayType.Day
                        ? ReturnTemperatureCurveDay.GetAirTemperature(outsideTemperature)
                        : ReturnTemperatureCurveNight.GetAirTemperature(outsideTemperature);
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.Exception_ValueNotHandledFormat, OutletAirTemperatureType));
            }
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(OutletAirTemperatureType):
                    // Without mechanical air supply, this property and every temperature property
                    // below it are irrelevant, whatever type is chosen.
                    return AirDistribution.Ahu.HasMechanicalAirSupply;
                case nameof(ConstantAirTemperatureDay):
                case nameof(ConstantAirTemperatureNight):
                    // These conditions match the getter branches, so each source is relevant
                    // exactly when the selected type reads from it.
                    return AirDistribution.Ahu.HasMechanicalAirSupply
                        && (OutletAirTemperatureType == AhuOutletTemperatureType.Default
                            || OutletAirTemperatureType == AhuOutletTemperatureType.Constant);
                case nameof(TemperatureCurveDay):
                case nameof(TemperatureCurveNight):
                    return AirDistribution.Ahu.HasMechanicalAirSupply
                        && OutletAirTemperatureType == AhuOutletTemperatureType.Curve;
                case nameof(ReturnTemperatureCurveDay):
                case nameof(ReturnTemperatureCurveNight):
                    return AirDistribution.Ahu.HasMechanicalAirSupply
                        && OutletAirTemperatureType == AhuOutletTemperatureType.ReturnCurve;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        protected override bool IsReadOnly(string propertyName)
        {
            // The constants are read-only only under Default, since their getters then return the
            // fixed 20 and 15. Every other property name falls through to the base class.
            return
                propertyName == nameof(ConstantAirTemperatureDay) || propertyName == nameof(ConstantAirTemperatureNight) ?
                    OutletAirTemperatureType == AhuOutletTemperatureType.Default
                    : base.IsReadOnly(propertyName);
        }
    }
}
