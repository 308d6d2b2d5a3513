/*
 * Holds the water temperature settings of a distribution net and resolves them for day or night
 * through one of three modes picked by TemperatureType: Default, Constant or Curve. In Default
 * mode the values come from the linked DistributionNet's distribution type and low-temperature
 * flag, so that net must be set before the getters or resolvers are used. GetWaterTemperature
 * returns one temperature for a given outside temperature, and GetActualTemperatureCurve returns a
 * whole curve. The static factory seeds every stored value with defaults. The IsRelevant and
 * IsReadOnly overrides make the editable properties follow the chosen mode.
 */
using System;
using System.Globalization;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class DistributionWaterTemperature : DomainObject
    {
        /// <summary>
        /// Default water temperatures, read by GetDefaultWaterTemperature by distribution type and
        /// low flag: heating gives 35 (low) or 80 (high), cooling gives 6 (low) or 17 (high), and a
        /// combined net gives 18 whatever the flag.
        /// </summary>
        private static readonly WaterTemperature DefaultWaterTemperatureHeatingLow = 35;
        private static readonly WaterTemperature DefaultWaterTemperatureCoolingLow = 6;
        private static readonly WaterTemperature DefaultWaterTemperatureHeatingHigh = 80;
        private static readonly WaterTemperature DefaultWaterTemperatureCoolingHigh = 17;
        private static readonly WaterTemperature DefaultWaterTemperatureCombined = 18;
        /// <summary>
        /// Outside air temperature used as the single point of every one-point curve built here,
        /// whether a default curve or a constant curve.
        /// </summary>
        private static readonly AirTemperature DefaultAirTemperature = 10;

        /// <summary>
        /// The stored constant values are returned only when TemperatureType is not Default;
        /// otherwise the getters compute defaults and these fields are ignored.
        /// </summary>
        private readonly DomainProperty<WaterTemperature> _constantWaterTemperatureDay;
        private readonly DomainProperty<WaterTemperature> _constantWaterTemperatureNight;
        private readonly DomainProperty<DistributionNetData> _distributionNet;
        /// <summary>
        /// Starts as Default, so a new object reports computed defaults until the mode is changed.
        /// </summary>
        private readonly DomainProperty<DistributionTemperatureType> _temperatureType = new DomainProperty<DistributionTemperatureType>("TemperatureType",
                                                                                                                                         false,
                                                                                                                                         DistributionTemperatureType.Default);
        private readonly DomainProperty<WaterTemperatureCurve> _temperatureCurveDay;
        private readonly DomainProperty<WaterTemperatureCurve> _temperatureCurveNight;

        /// <summary>
        /// Uses an empty property bag, whose auto-properties keep their type defaults, and no
        /// distribution net.
        /// </summary>
        public DistributionWaterTemperature() : this(new DistributionTemperatureProperties(), null)
        {}

        /// <summary>
        /// Seeds each DomainProperty's initial value from the bag. The net is passed separately
        /// because the bag carries only temperatures and curves.
        /// </summary>
        private DistributionWaterTemperature(DistributionTemperatureProperties properties, DistributionNetData distributionNet)
        {
            if (properties == null)
            {
                throw new ArgumentNullException("properties");
            }
            // These name strings must match the names tested in IsRelevant and IsReadOnly, or
            // those overrides fall through to the base behaviour.
            _constantWaterTemperatureDay = new DomainProperty<WaterTemperature>("ConstantWaterTemperatureDay", false, properties.ConstantWaterTemperatureDay);
            _constantWaterTemperatureNight = new DomainProperty<WaterTemperature>("ConstantWaterTemperatureNight", false, properties.ConstantWaterTemperatureNight);
            _temperatureCurveDay = new DomainProperty<WaterTemperatureCurve>("TemperatureCurveDay", true, properties.TemperatureCurveDay);
            _temperatureCurveNight = new DomainProperty<WaterTemperatureCurve>("TemperatureCurveNight", true, properties.TemperatureCurveNight);
            _distributionNet = new DomainProperty<DistributionNetData>("DistributionNet", false, distributionNet);
        }

        [CalculationModuleUsage(CalculationModuleType.Calculation)]
        public virtual WaterTemperature ConstantWaterTemperatureDay
        {
            // In Default mode this returns the computed default rather than the stored value, so
            // it needs DistributionNet. For example, a low-temperature heating net gives 35.
            get { return TemperatureType == DistributionTemperatureType.Default ? GetDefaultWaterTemperature(DistributionNet.DistributionType, DistributionNet.IsLowTemperature) : _constantWaterTemperatureDay.Value; }
            set { _constantWaterTemperatureDay.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.NoVentilation)]
        public virtual WaterTemperature ConstantWaterTemperatureNight
        {
            // Gives the same default as the day property in Default mode, because
            // GetDefaultWaterTemperature takes no time-of-day argument.
            get { return TemperatureType == DistributionTemperatureType.Default ? GetDefaultWaterTemperature(DistributionNet.DistributionType, DistributionNet.IsLowTemperature) : _constantWaterTemperatureNight.Value; }
            set { _constantWaterTemperatureNight.Value = value; }
        }

        /// <summary>
        /// The link to the net is not persisted, so it has to be set again, for example through the
        /// factory, before Default mode can resolve values.
        /// </summary>
        [Persistence(false)]
        public virtual DistributionNetData DistributionNet
        {
            get { return _distributionNet.Value; }
            set { _distributionNet.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Calculation)]
        public virtual WaterTemperatureCurve TemperatureCurveDay
        {
            get { return _temperatureCurveDay.Value; }
            set { _temperatureCurveDay.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.NoVentilation)]
        public virtual WaterTemperatureCurve TemperatureCurveNight
        {
            get { return _temperatureCurveNight.Value; }
            set { _temperatureCurveNight.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Calculation)]
        public virtual DistributionTemperatureType TemperatureType
        {
            get { return _temperatureType.Value; }
            set { _temperatureType.Value = value; }
        }

        /// <summary>
        /// Builds or returns the curve for the requested time of day. Any value other than Day
        /// selects the night settings, and NightVentilation is rejected outright.
        /// </summary>
        public virtual WaterTemperatureCurve GetActualTemperatureCurve(TimeOfDayType timeOfDayType)
        {
            if (DistributionNet == null)
            {
                throw new DiagnosticException(ErrorKey.DistributionWithoutAssociatedDistributionNetExceptionKey, ThisOrProxy);
            }
            if (timeOfDayType == TimeOfDayType.NightVentilation)
            {
                throw new DiagnosticException(ErrorKey.DistributionThatUsesNightVentilationTemperaturesExceptionKey, ThisOrProxy);
            }

            // Defaults are computed on every call, even though only the Default branch uses them.
            // As a result, an unhandled distribution type throws ArgumentOutOfRangeException here
            // in every mode.
            DistributionTemperatureProperties defaults = CreateDefaultDistributionTemperatureProperties(DistributionNet.DistributionType, DistributionNet.IsLowTemperature);
            switch (TemperatureType)
            {
                case DistributionTemperatureType.Default:
                    // Default mode yields a one-point curve at air temperature 10 with the default
                    // constant, not the default curve. A high-temperature cooling net gives the
                    // point (10, 17), and a combined net gives (10, 18) rather than the two-point
                    // default curve.
                    return CreateConstantTemperatureCurve(DefaultAirTemperature, timeOfDayType == TimeOfDayType.Day
                                                                                   ? defaults.ConstantWaterTemperatureDay
                                                                                   : defaults.ConstantWaterTemperatureNight);
                case DistributionTemperatureType.Constant:

                    // The getters return the stored constants here because the mode is Constant.
                    // Each constant is wrapped as a one-point curve at air temperature 10.
                    return CreateConstantTemperatureCurve(DefaultAirTemperature, timeOfDayType == TimeOfDayType.Day
                                                                                   ? ConstantWaterTemperatureDay
                                                                                   : ConstantWaterTemperatureNight);
                case DistributionTemperatureType.Curve:
                    // Curve mode returns the stored curve itself instead of building a new one.
                    return timeOfDayType == TimeOfDayType.Day
                               ? TemperatureCurveDay
                               : TemperatureCurveNight;
                default:
                    // Reached only for enum values that have no case above.
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, 
                                                                       Properties.Resources.Exception_ValueNotHandledFormat, 
                                                                       TemperatureType));
            }
        }

        /// <summary>
        /// Resolves one temperature. The outside temperature matters only in Curve mode. Default
        /// mode reads DistributionNet without a null check, so the net must be linked before this
        /// call.
        /// </summary>
        public virtual WaterTemperature GetWaterTemperature(AirTemperature outsideTemperature, TimeOfDayType timeOfDayType)
        {
            if (timeOfDayType == TimeOfDayType.NightVentilation)
            {
                throw new DiagnosticException(ErrorKey.DistributionThatUsesNightVentilationTemperaturesExceptionKey, ThisOrProxy);
            }

            switch (TemperatureType)
            {
                case DistributionTemperatureType.Default:
                    // Default mode ignores the time of day, so day and night give the same value.
                    return GetDefaultWaterTemperature(DistributionNet.DistributionType,DistributionNet.IsLowTemperature);
                case DistributionTemperatureType.Constant:
                    return timeOfDayType == TimeOfDayType.Day
                             ? ConstantWaterTemperatureDay
                             : ConstantWaterTemperatureNight;
                case DistributionTemperatureType.Curve:
                    // The curve itself decides how an outside temperature between or beyond its
                    // points maps to a water temperature.
                    return timeOfDayType == TimeOfDayType.Day
                               ? TemperatureCurveDay.GetWaterTemperature(outsideTemperature)
                               : TemperatureCurveNight.GetWaterTemperature(outsideTemperature);
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, 
                                                                       Properties.Resources.Exception_ValueNotHandledFormat, 
                                                                       TemperatureType));
            }
        }
        
        /// <summary>
        /// Builds an object whose stored constants and curves all hold the defaults for the given
        /// type and flag, while TemperatureType stays Default. Construction runs inside the
        /// non-responsive scope of ActiveComponentSetting, which the using block closes even if
        /// construction throws. The getters later use the net's own type and flag, not these
        /// arguments.
        /// </summary>
        public static DistributionWaterTemperature CreateDefaultDistributionTemperature(DistributionType distributionType, bool isLowTemperature, DistributionNetData distributionNet)
        {
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                return new DistributionWaterTemperature(CreateDefaultDistributionTemperatureProperties(distributionType, isLowTemperature), distributionNet);
            }
        }


        /// <summary>
        /// Maps a type and flag to a single default value. A combined net ignores the flag. Any
        /// other type throws ArgumentOutOfRangeException.
        /// </summary>
        private static WaterTemperature GetDefaultWaterTemperature(DistributionType distributionType, bool isLowTemperature)
        {
            switch (distributionType)
            {
                case DistributionType.Heating:
                    return isLowTemperature ? DefaultWaterTemperatureHeatingLow : DefaultWaterTemperatureHeatingHigh;
                case DistributionType.Cooling:
                    return isLowTemperature ? DefaultWaterTemperatureCoolingLow : DefaultWaterTemperatureCoolingHigh;
                case DistributionType.HeatingAndCoolingCombined:
                    return DefaultWaterTemperatureCombined;
                default:
                    throw new ArgumentOutOfRangeException("distributionType");
            }
        }

        /// <summary>
        /// Heating and cooling get one-point curves at air temperature 10 with the matching
        /// default. A combined net gets a two-point curve whatever the flag.
        /// </summary>
        private static WaterTemperatureCurve CreateDefaultWaterTemperatureCurve(DistributionType distributionType, bool isLowTemperature)
        {
            switch (distributionType)
            {
                case DistributionType.Heating:
                    return isLowTemperature
                               ? CreateTemperatureCurve(new[] { DefaultAirTemperature }, new[] { DefaultWaterTemperatureHeatingLow })
                               : CreateTemperatureCurve(new[] { DefaultAirTemperature }, new[] { DefaultWaterTemperatureHeatingHigh });
                case DistributionType.Cooling:
                    return isLowTemperature
                               ? CreateTemperatureCurve(new[] { DefaultAirTemperature }, new[] { DefaultWaterTemperatureCoolingLow })
                               : CreateTemperatureCurve(new[] { DefaultAirTemperature }, new[] { DefaultWaterTemperatureCoolingHigh });
                case DistributionType.HeatingAndCoolingCombined:
                    // Points pair by index, giving (5, 35) and (15, 17): the water temperature
                    // falls as the outside temperature rises.
                    return CreateTemperatureCurve(new[] { (AirTemperature)5d, (AirTemperature)15d }, new[] { (WaterTemperature)35d, (WaterTemperature)17d });
                default:
                    throw new ArgumentOutOfRangeException("distributionType");
            }
        }

        /// <summary>
        /// Day and night receive identical defaults, and each curve is built as its own separate
        /// instance.
        /// </summary>
        private static DistributionTemperatureProperties CreateDefaultDistributionTemperatureProperties
            (DistributionType distributionType, bool isLowTemperature) 
            => new DistributionTemperatureProperties
        {
            ConstantWaterTemperatureDay = GetDefaultWaterTemperature(distributionType, isLowTemperature),
            ConstantWaterTemperatureNight = GetDefaultWaterTemperature(distributionType, isLowTemperature),
            TemperatureCurveDay = CreateDefaultWaterTemperatureCurve(distributionType, isLowTemperature),
            TemperatureCurveNight = CreateDefaultWaterTemperatureCurve(distributionType, isLowTemperature)
        };

        /// <summary>
        /// A constant is stored as a curve with exactly one point.
        /// </summary>
        private static WaterTemperatureCurve CreateConstantTemperatureCurve(AirTemperature outsideAirTemperature, WaterTemperature constantWaterTemperature)
        {
            return CreateTemperatureCurve(new[] { outsideAirTemperature }, new[] { constantWaterTemperature });
        }

        /// <summary>
        /// Pairs the arrays index by index and keeps the given order without sorting. Arrays of
        /// different lengths raise a DiagnosticException, and two empty arrays give a curve with no
        /// points.
        /// </summary>
        private static WaterTemperatureCurve CreateTemperatureCurve(AirTemperature[] outsideTemperatures, WaterTemperature[] waterTemperatures)
        {
            if (outsideTemperatures.Length != waterTemperatures.Length)
            {
                throw new DiagnosticException(ErrorKey.TemperatureCurveWithUnequalLenghtsExceptionKey);
            }

            // The point collection is created before the loop because the loop adds to it
            // directly.
            WaterTemperatureCurve temperatureCurve = new WaterTemperatureCurve {WaterTemperatureCurvePoints = new AssociationCollection<WaterTemperatureCurvePoint>()};
            for (int i = 0; i < outsideTemperatures.Length; i++)
            {
                temperatureCurve.WaterTemperatureCurvePoints.Add(new WaterTemperatureCurvePoint
                    {
                        OutsideTemperature = outsideTemperatures[i],
                        WaterTemperature = waterTemperatures[i]
                    });
            }
            return temperatureCurve;
        }

        /// <summary>
        /// Constants are relevant in Constant and Default modes, where they are shown, and curves
        /// only in Curve mode. Every other property name falls back to the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "ConstantWaterTemperatureDay":
                case "ConstantWaterTemperatureNight":
                    return TemperatureType == DistributionTemperatureType.Constant ||
                           TemperatureType == DistributionTemperatureType.Default;
                case "TemperatureCurveDay":
                case "TemperatureCurveNight":
                    return TemperatureType == DistributionTemperatureType.Curve;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Constants are read-only in Default mode because writes there would be stored but hidden
        /// by the getters, which return computed defaults while the mode stays Default.
        /// </summary>
        protected override bool IsReadOnly(string propertyName)
        {
            if (propertyName == "ConstantWaterTemperatureDay" ||
                propertyName == "ConstantWaterTemperatureNight")
            {
                return TemperatureType == DistributionTemperatureType.Default;
            }
            return base.IsReadOnly(propertyName);
        }

        /// <summary>
        /// Private bag used only to carry initial values into the private constructor.
        /// </summary>
        private class DistributionTemperatureProperties
        {
            public WaterTemperature ConstantWaterTemperatureDay { get; set; }
            public WaterTemperature ConstantWaterTemperatureNight { get; set; }
            public WaterTemperatureCurve TemperatureCurveDay { get; set; }
            public WaterTemperatureCurve TemperatureCurveNight { get; set; }
        }
    }
}
