/*
 * Holds one building's heat-loss results, together with the areas and volumes behind them. It
 * serializes them through ISerializable with a version number, so that older saved data still
 * loads. Writing always stores version 4, with every backing field under its field name. Reading
 * picks a loader by the stored version: version 1 data is read by property names, and version 2 by
 * backing-field names. Each later loader calls the one before it and then reads the fields that
 * version added. The property attributes give each value its caption, unit and display format
 * wherever it is shown.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class HeatLossBuildingResults : ISerializable, IHeatLossResults
    {
        #region Data Members

        /// <summary>
        /// This is the version GetObjectData writes. Raising it needs a new case in the constructor
        /// switch and a loader that chains to the previous one.
        /// </summary>
        private const int LatestVersion = 4;
        /// <summary>
        /// Records the version the object was read from. It stays 0 for an object made with the
        /// default constructor and is not written back, since GetObjectData writes LatestVersion
        /// instead.
        /// </summary>
        private readonly int _version;
        /// <summary>
        /// The placeholder text passed to every property's display format for values that are
        /// missing.
        /// </summary>
        private const string NullDisplayText = "---";

        private PowerInWatt _reheatFactor;
        private PowerInWatt _heatLossTransmission;
        private PowerInWatt _heatLossVentilation;
        private PowerInWatt _heatLossTotal;

        private PowerInWattPerMeter2 _heatLossPerSquareMeter;
        private PowerInWattPerMeter3 _heatLossPerCubicMeter;

        /// <summary>
        /// Heated area and volume first appear in version 3 data, and total area and volume in
        /// version 4.
        /// </summary>
        private Area _heatedArea;
        private VolumeInMeter3 _heatedVolume;

        private Area _totalArea;
        private VolumeInMeter3 _totalVolume;

        #endregion

        #region Constructors

        /// <summary>
        /// Used for freshly produced results; every field keeps its default until set.
        /// </summary>
        public HeatLossBuildingResults()
        {
        }

        protected HeatLossBuildingResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Data saved before the version entry existed has no _version key. GetInt32 then
                // throws SerializationException, and the data is treated as version 1.
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // A version outside 1 to 4 matches no case, so every field keeps its default and no
            // error is raised.
            switch (_version)
            {
                case 1:
                    ConvertFromVersionOneToLatestVersion(info);
                    break;
                case 2:
                    ConvertFromVersionTwoToLatestVersion(info);
                    break;
                case 3:
                    ConvertFromVersionThreeToLatestVersion(info);
                    break;
                case 4:
                    LoadLatestVersion(info);
                    break;
            }
        }

        /// <summary>
        /// Version 1 stored values under the property names, which are read with
        /// GetAutoPropertyFieldValue. The four area and volume fields stay unset because that
        /// version had none of them.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _reheatFactor =
                info.GetAutoPropertyFieldValue<PowerInWatt>("ReheatFactor");
            _heatLossTransmission =
                info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossTransmission");
            _heatLossVentilation =
                info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossVentilation");
            _heatLossTotal =
                info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossTotal");
            _heatLossPerSquareMeter =
                info.GetAutoPropertyFieldValue<PowerInWattPerMeter2>("HeatLossPerSquareMeter");
            _heatLossPerCubicMeter =
                info.GetAutoPropertyFieldValue<PowerInWattPerMeter3>("HeatLossPerCubicMeter");
        }

        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            // From version 2 on, values are stored under their backing-field names, the same keys
            // GetObjectData writes.
            _reheatFactor = info.GetBackingFieldValue<PowerInWatt>("_reheatFactor");

            _heatLossTransmission = info.GetBackingFieldValue<PowerInWatt>("_heatLossTransmission");
            _heatLossVentilation = info.GetBackingFieldValue<PowerInWatt>("_heatLossVentilation");
            _heatLossTotal = info.GetBackingFieldValue<PowerInWatt>("_heatLossTotal");

            _heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>("_heatLossPerSquareMeter");
            _heatLossPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3>("_heatLossPerCubicMeter");
        }

        private void ConvertFromVersionThreeToLatestVersion(SerializationInfo info)
        {
            // Version 3 data is version 2 data plus the heated area and volume, so the version 2
            // fields are read first.
            ConvertFromVersionTwoToLatestVersion(info);
            _heatedArea = info.GetBackingFieldValue<Area>("_heatedArea");
            _heatedVolume = info.GetBackingFieldValue<VolumeInMeter3>("_heatedVolume");
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // Version 4 reuses the version 3 chain and adds the totals. For example, version 4
            // data passes through the version 2, 3 and 4 reads in turn: six, then two, then two
            // fields, ten in all.
            ConvertFromVersionThreeToLatestVersion(info);
            _totalArea = info.GetBackingFieldValue<Area>("_totalArea");
            _totalVolume = info.GetBackingFieldValue<VolumeInMeter3>("_totalVolume");
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Always writes the newest layout, so an object read from older data is saved back as
        /// version 4. Each key here must match the name the loaders read.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_reheatFactor", _reheatFactor);

            info.AddBackingFieldValue("_heatLossTransmission", _heatLossTransmission);
            info.AddBackingFieldValue("_heatLossVentilation", _heatLossVentilation);
            info.AddBackingFieldValue("_heatLossTotal", _heatLossTotal);

            info.AddBackingFieldValue("_heatLossPerSquareMeter", _heatLossPerSquareMeter);
            info.AddBackingFieldValue("_heatLossPerCubicMeter", _heatLossPerCubicMeter);

            info.AddBackingFieldValue("_heatedArea", _heatedArea);
            info.AddBackingFieldValue("_heatedVolume", _heatedVolume);

            info.AddBackingFieldValue("_totalArea", _totalArea);
            info.AddBackingFieldValue("_totalVolume", _totalVolume);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Power values use the "0" format with no decimals, while areas and volumes use "0.0". The
        /// Display resource keys supply the long and short captions.
        /// </summary>
        [Display(Name = "ReheatCaption", ShortName = "ReheatShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWatt ReheatFactor
        {
            get { return _reheatFactor; }
            set { _reheatFactor = value; }
        }

        /// <summary>
        /// Transmission, total and the two per-size values share the HeatLoss2017 group; reheat and
        /// ventilation have no group. Transmission also gets the widest column.
        /// </summary>
        [Display(Name = "HeatLossTransmissionCaption", ShortName = "HeatLossTransmissionShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWatt HeatLossTransmission
        {
            get { return _heatLossTransmission; }
            set { _heatLossTransmission = value; }
        }

        [Display(Name = "HeatLossVentilationCaption", ShortName = "HeatLossVentilationShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWatt HeatLossVentilation
        {
            get { return _heatLossVentilation; }
            set { _heatLossVentilation = value; }
        }

        [Display(Name = "HeatLossTotalCaption", ShortName = "HeatLossTotalShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWatt HeatLossTotal
        {
            get { return _heatLossTotal; }
            set { _heatLossTotal = value; }
        }

        [Display(Name = "HeatLossPerSquareMeterCaption", ShortName = "HeatLossPerSquareMeterShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWattPerMeter2 HeatLossPerSquareMeter
        {
            get { return _heatLossPerSquareMeter; }
            set { _heatLossPerSquareMeter = value; }
        }

        [Display(Name = "HeatLossPerCubicMeterCaption", ShortName = "HeatLossPerCubicMeterShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public PowerInWattPerMeter3 HeatLossPerCubicMeter
        {
            get { return _heatLossPerCubicMeter; }
            set { _heatLossPerCubicMeter = value; }
        }

        /// <summary>
        /// Heated area and volume exist only in version 3 and 4 data. Objects loaded from version 1
        /// or 2 data leave them unset until a caller sets them.
        /// </summary>
        [Display(Name = "HeatedAreaCaption", ShortName = "HeatedAreaShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public Area HeatedArea
        {
            get { return _heatedArea; }
            set { _heatedArea = value; }
        }

        [Display(Name = "HeatedVolumeCaption", ShortName = "HeatedVolumeShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"m³")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public VolumeInMeter3 HeatedVolume
        {
            get { return _heatedVolume; }
            set { _heatedVolume = value; }
        }

        /// <summary>
        /// Total area and volume exist only in version 4 data. Objects loaded from older data leave
        /// them unset until a caller sets them.
        /// </summary>
        [Display(Name = "TotalAreaCaption", ShortName = "TotalAreaShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public Area TotalArea
        {
            get { return _totalArea;}
            set { _totalArea = value; }
        }

        [Display(Name = "TotalVolumeCaption", ShortName = "TotalVolumeShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = @"m³")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.rem)]
        public VolumeInMeter3 TotalVolume
        {
            get { return _totalVolume; }
            set { _totalVolume = value; }
        }

        #endregion
    }
}
