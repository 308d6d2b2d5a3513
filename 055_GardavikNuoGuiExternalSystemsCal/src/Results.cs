/*
 * Holds cooling-need results at room, building and per-area level, plus a KPI definition and a
 * report results type. The room, building and per-area classes share a versioned custom
 * serialization scheme. GetObjectData always writes version 2 under backing-field names. The
 * deserializing constructor reads the stored version and falls back to 1 when the entry is absent.
 * It then reads version 1 data under the old auto-property names, reads version 2 data under
 * backing-field names, and finally marks the object as the latest version. The KPI definition
 * turns a per-area result into a plain double for aggregation and marking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    /// <summary>
    /// Stores a month, an hour of day and five power values. Each property maps straight onto a
    /// private field, and nameof on that field is the serialization key, so renaming a field
    /// changes the stored format.
    /// </summary>
    [Serializable]
    public class CoolingNeedRoomResults : ISerializable
    {
        #region Constants

        /// <summary>
        /// GetObjectData writes this into every save, and it is assigned to _version after any
        /// load, so a loaded version 1 object saves back as version 2.
        /// </summary>
        private const int LatestVersion = 2;

        #endregion

        /// <summary>
        /// Readonly, so it is set only in constructors. The default constructor leaves it 0, which
        /// does not matter on save because GetObjectData writes LatestVersion instead.
        /// </summary>
        private readonly int _version;

        private int _month;
        private int _hourOfDay;

        private PowerInWatt _maxSensibleCoolingNeed;
        private PowerInWatt _maxLatentCoolingNeed;
        private PowerInWatt _maxCoolingNeed;
        private PowerInWattPerMeter2 _maxCoolingNeedPerSquareMeter;
        private PowerInWattPerMeter3 _maxCoolingNeedPerCubicMeter;

        #region CTor

        public CoolingNeedRoomResults()
        {
        }

        /// <summary>
        /// GetInt32 throws SerializationException when the "_version" entry is missing, and that is
        /// how data saved before versioning is recognised as version 1.
        /// </summary>
        protected CoolingNeedRoomResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // For example, a stored version of 1 takes this branch and skips the next one.
            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            // A stored version above 2 matches neither branch, so every field keeps its default
            // before _version is overwritten.
            if (_version == 2)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        /// <summary>
        /// Reads data saved under auto-property names. The keys come from nameof on the current
        /// properties, so renaming a property changes the key looked up in old data.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // A SerializationException for a missing entry is swallowed. Fields read before the
            // failure keep their values and the rest stay default: for example, if HourOfDay is
            // absent, Month is loaded while all five power values stay default.
            try
            {
                _month = info.GetAutoPropertyFieldValue<int>(nameof(Month));
                _hourOfDay = info.GetAutoPropertyFieldValue<int>(nameof(HourOfDay));
                _maxSensibleCoolingNeed = info.GetAutoPropertyFieldValue<PowerInWatt>(nameof(MaxSensibleCoolingNeed));
                _maxLatentCoolingNeed = info.GetAutoPropertyFieldValue<PowerInWatt>(nameof(MaxLatentCoolingNeed));
                _maxCoolingNeed = info.GetAutoPropertyFieldValue< PowerInWatt>(nameof(MaxCoolingNeed));
                _maxCoolingNeedPerSquareMeter = info.GetAutoPropertyFieldValue< PowerInWattPerMeter2>(nameof(MaxCoolingNeedPerSquareMeter));
                _maxCoolingNeedPerCubicMeter = info.GetAutoPropertyFieldValue<PowerInWattPerMeter3>(nameof(MaxCoolingNeedPerCubicMeter));
            }
            catch (SerializationException)
            {
            }
        }

        /// <summary>
        /// This method has no catch, unlike the version 1 path, so any exception from a lookup
        /// propagates out of the constructor.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _month = info.GetBackingFieldValue<int>(nameof(_month));
            _hourOfDay = info.GetBackingFieldValue<int>(nameof(_hourOfDay));
            _maxSensibleCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxSensibleCoolingNeed));
            _maxLatentCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxLatentCoolingNeed));
            _maxCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxCoolingNeed));
            _maxCoolingNeedPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>(nameof(_maxCoolingNeedPerSquareMeter));
            _maxCoolingNeedPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3>(nameof(_maxCoolingNeedPerCubicMeter));
        }

        /// <summary>
        /// Writes LatestVersion rather than _version and stores every field under its backing-field
        /// name, which is the layout LoadLatestVersion reads back. Being virtual, it can be
        /// overridden by a derived class.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_month), _month);
            info.AddBackingFieldValue(nameof(_hourOfDay), _hourOfDay);
            info.AddBackingFieldValue(nameof(_maxSensibleCoolingNeed), _maxSensibleCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxLatentCoolingNeed), _maxLatentCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxCoolingNeed), _maxCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxCoolingNeedPerSquareMeter), _maxCoolingNeedPerSquareMeter);
            info.AddBackingFieldValue(nameof(_maxCoolingNeedPerCubicMeter), _maxCoolingNeedPerCubicMeter);
        }

        #endregion
        /// <summary>
        /// The Display and DisplayFormat attributes supply the caption key, looked up in
        /// PublicResources, and the number format. The format "0" shows the month as a whole
        /// number.
        /// </summary>
        [Display(Name = "MonthCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public int Month
        {
            get => _month;
            set => _month = value;
        }
        /// <summary>
        /// The format "00" pads the hour to two digits, so 9 is shown as 09 and 14 as 14.
        /// </summary>
        [Display(Name = "HourOfDayCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "00", NullDisplayText = "---")]
        public int HourOfDay
        {
            get => _hourOfDay;
            set => _hourOfDay = value;
        }

        /// <summary>
        /// The W unit is attached only as metadata for display; the number itself lives in the
        /// PowerInWatt value.
        /// </summary>
        [Display(Name = "MaxSensibleCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWatt MaxSensibleCoolingNeed
        {
            get => _maxSensibleCoolingNeed;
            set => _maxSensibleCoolingNeed = value;
        }

        [Display(Name = "MaxLatentCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]

        public PowerInWatt MaxLatentCoolingNeed
        {
            get => _maxLatentCoolingNeed;
            set => _maxLatentCoolingNeed = value;
        }

        [Display(Name = "MaxCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]

        public PowerInWatt MaxCoolingNeed
        {
            get => _maxCoolingNeed;
            set => _maxCoolingNeed = value;
        }

        /// <summary>
        /// The W/m² and W/m³ units are display metadata, and the values are held by the per-area
        /// and per-volume power types.
        /// </summary>
        [Display(Name = "MaxCoolingNeedPerSquareMeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWattPerMeter2 MaxCoolingNeedPerSquareMeter
        {
            get => _maxCoolingNeedPerSquareMeter;
            set => _maxCoolingNeedPerSquareMeter = value;
        }

        [Display(Name = "MaxCoolingNeedPerCubicMeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWattPerMeter3 MaxCoolingNeedPerCubicMeter
        {
            get => _maxCoolingNeedPerCubicMeter;
            set => _maxCoolingNeedPerCubicMeter = value;
        }
    }
    /// <summary>
    /// Same fields, version handling and display attributes as the room results. It is a separate
    /// type that CoolingNeedBuildingResultsDefinition couples at project level, while the room type
    /// is coupled at room level.
    /// </summary>
    [Serializable]
    public class CoolingNeedBuildingResults : ISerializable
    {
        #region Constants

        private const int LatestVersion = 2;

        #endregion

        private readonly int _version;

        private int _month;
        private int _hourOfDay;

        private PowerInWatt _maxSensibleCoolingNeed;
        private PowerInWatt _maxLatentCoolingNeed;
        private PowerInWatt _maxCoolingNeed;
        private PowerInWattPerMeter2 _maxCoolingNeedPerSquareMeter;
        private PowerInWattPerMeter3 _maxCoolingNeedPerCubicMeter;

        #region CTor

        public CoolingNeedBuildingResults()
        {
        }

        /// <summary>
        /// Same version detection as the room type: a missing _version entry means version 1, and
        /// any version is replaced by LatestVersion at the end.
        /// </summary>
        protected CoolingNeedBuildingResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            if (_version == 2)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        /// <summary>
        /// A missing auto-property entry ends the read early, leaving that field and every later
        /// one at its default.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                _month = info.GetAutoPropertyFieldValue<int>(nameof(Month));
                _hourOfDay = info.GetAutoPropertyFieldValue<int>(nameof(HourOfDay));
                _maxSensibleCoolingNeed = info.GetAutoPropertyFieldValue<PowerInWatt>(nameof(MaxSensibleCoolingNeed));
                _maxLatentCoolingNeed = info.GetAutoPropertyFieldValue<PowerInWatt>(nameof(MaxLatentCoolingNeed));
                _maxCoolingNeed = info.GetAutoPropertyFieldValue<PowerInWatt>(nameof(MaxCoolingNeed));
                _maxCoolingNeedPerSquareMeter = info.GetAutoPropertyFieldValue< PowerInWattPerMeter2>(nameof(MaxCoolingNeedPerSquareMeter));
                _maxCoolingNeedPerCubicMeter = info.GetAutoPropertyFieldValue< PowerInWattPerMeter3>(nameof(MaxCoolingNeedPerCubicMeter));
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _month = info.GetBackingFieldValue<int>(nameof(_month));
            _hourOfDay = info.GetBackingFieldValue<int>(nameof(_hourOfDay));
            _maxSensibleCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxSensibleCoolingNeed));
            _maxLatentCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxLatentCoolingNeed));
            _maxCoolingNeed = info.GetBackingFieldValue<PowerInWatt>(nameof(_maxCoolingNeed));
            _maxCoolingNeedPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>(nameof(_maxCoolingNeedPerSquareMeter));
            _maxCoolingNeedPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3>(nameof(_maxCoolingNeedPerCubicMeter));
        }

        /// <summary>
        /// Writes version 2 with backing-field names, matching what LoadLatestVersion above reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_month), _month);
            info.AddBackingFieldValue(nameof(_hourOfDay), _hourOfDay);
            info.AddBackingFieldValue(nameof(_maxSensibleCoolingNeed), _maxSensibleCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxLatentCoolingNeed), _maxLatentCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxCoolingNeed), _maxCoolingNeed);
            info.AddBackingFieldValue(nameof(_maxCoolingNeedPerSquareMeter), _maxCoolingNeedPerSquareMeter);
            info.AddBackingFieldValue(nameof(_maxCoolingNeedPerCubicMeter), _maxCoolingNeedPerCubicMeter);
        }

        #endregion
        [Display(Name = "MonthCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public int Month
        {
            get => _month;
            set => _month = value;
        }
        [Display(Name = "HourOfDayCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "00", NullDisplayText = "---")]
        public int HourOfDay
        {
            get => _hourOfDay;
            set => _hourOfDay = value;
        }

        [Display(Name = "MaxSensibleCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWatt MaxSensibleCoolingNeed
        {
            get => _maxSensibleCoolingNeed;
            set => _maxSensibleCoolingNeed = value;
        }

        [Display(Name = "MaxLatentCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]

        public PowerInWatt MaxLatentCoolingNeed
        {
            get => _maxLatentCoolingNeed;
            set => _maxLatentCoolingNeed = value;
        }

        [Display(Name = "MaxCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]

        public PowerInWatt MaxCoolingNeed
        {
            get => _maxCoolingNeed;
            set => _maxCoolingNeed = value;
        }

        [Display(Name = "MaxCoolingNeedPerSquareMeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWattPerMeter2 MaxCoolingNeedPerSquareMeter
        {
            get => _maxCoolingNeedPerSquareMeter;
            set => _maxCoolingNeedPerSquareMeter = value;
        }

        [Display(Name = "MaxCoolingNeedPerCubicMeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWattPerMeter3 MaxCoolingNeedPerCubicMeter
        {
            get => _maxCoolingNeedPerCubicMeter;
            set => _maxCoolingNeedPerCubicMeter = value;
        }
    }
    /// <summary>
    /// Holds a single per-square-metre value and uses the same version scheme as the room and
    /// building results, with only one field to migrate.
    /// </summary>
    [Serializable]
    public class CoolingNeedPerAreaResults : ISerializable
    {
        /// <summary>
        /// This is the value that CoolingNeedPerAreaResultsDefinition.GetValue returns as the KPI
        /// figure.
        /// </summary>
        [Display(Name = "CoolingNeedPerSquareMeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        public PowerInWattPerMeter2 CoolingNeedPerSquareMeter
        {
            get => _coolingNeedPerSquareMeter;
            set => _coolingNeedPerSquareMeter = value; 
        }

        #region Constants

        private const int LatestVersion = 2;

        #endregion

        private readonly int _version;

        #region CTor

        public CoolingNeedPerAreaResults()
        {
        }

        /// <summary>
        /// A missing _version entry means version 1. Version 1 reads the old
        /// CoolingNeedPerSquareMeter key, and version 2 reads the _coolingNeedPerSquareMeter key.
        /// </summary>
        protected CoolingNeedPerAreaResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            if (_version == 2)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // If the old entry is missing, the exception is swallowed and the value stays default.
            try
            {
                _coolingNeedPerSquareMeter = info.GetAutoPropertyFieldValue<PowerInWattPerMeter2>(nameof(CoolingNeedPerSquareMeter));
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            _coolingNeedPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>(nameof(_coolingNeedPerSquareMeter));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_coolingNeedPerSquareMeter), _coolingNeedPerSquareMeter);
        }

        #endregion
        /// <summary>
        /// Declared after the members that use it. Field position does not affect serialization
        /// here, because every entry is written and read under an explicit name.
        /// </summary>
        private PowerInWattPerMeter2 _coolingNeedPerSquareMeter;

    }

    /// <summary>
    /// KPI definition for the per-area result, coupled at room level. Its caption, theme and unit
    /// come from resources, and its value comes from the result object.
    /// </summary>
    public class CoolingNeedPerAreaResultsDefinition : KpiDefinitionBase<CoolingNeedPerAreaResults>
    {
        public override Guid TypeId { get; } = new Guid("B9031BE2-8D1F-4A55-8C8C-6CCA8BF3600A");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

        public override string Caption => Resources.CoolingNeedPerArea;
        public override string Theme => Resources.Installation;

        /// <inheritdoc />
        public override double GetValue(object resultData)
        {
            // The cast throws InvalidCastException for any other result type. A null resultData
            // passes the cast but fails on the property access in the private overload.
            return GetValue((CoolingNeedPerAreaResults)resultData);
        }

        public override string ValueUnit => Resources.WPerM2Unit;

        /// <summary>
        /// Zone values are averaged when aggregated, not summed.
        /// </summary>
        public override KpiAggregationType AggregationType => KpiAggregationType.Average;
        
        /// <summary>
        /// Default mark thresholds in W/m². The excellent default of 150 is half the acceptable
        /// default of 300, so a value of 200 lies between them.
        /// </summary>
        public override double DefaultValueForKpiMarkAcceptable => 300;

        public override double DefaultValueForKpiMarkExcellent => 150;

        private static double GetValue(CoolingNeedPerAreaResults result)
        {
            // Relies on an implicit conversion from PowerInWattPerMeter2 to double for the
            // returned number.
            return result.CoolingNeedPerSquareMeter;
        }
    }

    /// <summary>
    /// Adds no fields of its own, so all stored data and its serialization come from
    /// ReportResultsBase.
    /// </summary>
    [Serializable]
    public class CoolingNeedReportResults : ReportResultsBase
    {
        #region Constructors
        public CoolingNeedReportResults() { }
        /// <summary>
        /// Forwards the serialization constructor so that deserialization reaches the base class's
        /// own reading of the stored data.
        /// </summary>
        protected CoolingNeedReportResults(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
