/*
 * Abstract base for the per-period results of one AHU: three air temperatures, heating and cooling
 * energies, fan energy, absolute humidity before and after the unit, and humidifier and
 * dehumidifier energies. Each value is a plain double field behind a get/set property, and the
 * property's attributes give a caption resource key, a unit, a format string, sometimes a column
 * width, and hide it by default. Persistence goes through ISerializable. GetObjectData writes a
 * version number and then every field under its own field name. The protected constructor reads
 * the version back and restores the fields only when it matches LatestVersion.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Class to report result data per AHU.
    /// </summary>
    [Serializable]
    public abstract class AhuPeriodDataBase : ISerializable
    {
        #region Serialization
        /// <summary>
        /// Written under the key "_version" by GetObjectData and compared with the stored value in
        /// the deserializing constructor.
        /// </summary>
        private const int LatestVersion = 1;
        private readonly int _version;

        /// <summary>
        /// Leaves every value at 0.0, so a new instance reports zero temperatures and energies
        /// until the setters are called.
        /// </summary>
        protected AhuPeriodDataBase()
        {            
        }

        /// <summary>
        /// Deserialization constructor of the ISerializable pattern; a derived type restores these
        /// values only by chaining to it with base(info, context).
        /// </summary>
        protected AhuPeriodDataBase(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo throws a SerializationException when the "_version" entry is
            // absent, so a stream not produced by GetObjectData fails here.
            _version = info.GetInt32("_version");

            // Any other version, for example 0 or 2, skips loading without an error, and every
            // value stays 0.0.
            if(_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Reset no matter what was read: a stream marked version 2 yields all zeros and
            // _version 1.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads the thirteen values back by the same keys that GetObjectData writes; the two lists
        /// are paired key by key and have to change together when a field is added or renamed.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _outsideAirTemperature = info.GetBackingFieldValue<double>("_outsideAirTemperature");
            _returnAirTemperature = info.GetBackingFieldValue<double>("_returnAirTemperature");
            _supplyAirTemperature = info.GetBackingFieldValue<double>("_supplyAirTemperature");
            _heatSupplyTotal = info.GetBackingFieldValue<double>("_heatSupplyTotal");
            _coldSupplyTotal = info.GetBackingFieldValue<double>("_coldSupplyTotal");
            _coldSupplyLatent = info.GetBackingFieldValue<double>("_coldSupplyLatent");
            _fanEnergy = info.GetBackingFieldValue<double>("_fanEnergy");
            _absoluteHumidityBeforeAhu = info.GetBackingFieldValue<double>("_absoluteHumidityBeforeAhu");
            _absoluteHumidityAfterAhu = info.GetBackingFieldValue<double>("_absoluteHumidityAfterAhu");
            _humidifierHeatSupplyTotal = info.GetBackingFieldValue<double>("_humidifierHeatSupplyTotal");
            _dehumidifierHeatSupplyTotal = info.GetBackingFieldValue<double>("_dehumidifierHeatSupplyTotal");
            _dehumidifierColdSupplyTotal = info.GetBackingFieldValue<double>("_dehumidifierColdSupplyTotal");
            _dehumidifierColdSupplyLatent = info.GetBackingFieldValue<double>("_dehumidifierColdSupplyLatent");
        }

        /// <summary>
        /// Virtual so derived types can add their own entries; an override that does not call this
        /// base method leaves out the version and all thirteen values.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stored with plain AddValue rather than the backing-field helper, matching the
            // GetInt32 read in the constructor.
            info.AddValue("_version", LatestVersion);

            // Fields are written directly, not through the properties, so an override of a virtual
            // property does not change what is stored.
            info.AddBackingFieldValue("_outsideAirTemperature", _outsideAirTemperature);
            info.AddBackingFieldValue("_returnAirTemperature", _returnAirTemperature);
            info.AddBackingFieldValue("_supplyAirTemperature", _supplyAirTemperature);
            info.AddBackingFieldValue("_heatSupplyTotal", _heatSupplyTotal);
            info.AddBackingFieldValue("_coldSupplyTotal", _coldSupplyTotal);
            info.AddBackingFieldValue("_coldSupplyLatent", _coldSupplyLatent);
            info.AddBackingFieldValue("_fanEnergy", _fanEnergy);
            info.AddBackingFieldValue("_absoluteHumidityBeforeAhu", _absoluteHumidityBeforeAhu);
            info.AddBackingFieldValue("_absoluteHumidityAfterAhu", _absoluteHumidityAfterAhu);
            info.AddBackingFieldValue("_humidifierHeatSupplyTotal", _humidifierHeatSupplyTotal);
            info.AddBackingFieldValue("_dehumidifierHeatSupplyTotal", _dehumidifierHeatSupplyTotal);
            info.AddBackingFieldValue("_dehumidifierColdSupplyTotal", _dehumidifierColdSupplyTotal);
            info.AddBackingFieldValue("_dehumidifierColdSupplyLatent", _dehumidifierColdSupplyLatent);
        }        
        #endregion

        #region Temperatures

        /// <summary>
        /// Shared placeholder passed to every format attribute below. Attribute arguments must be
        /// compile-time constants, which is why this is a const.
        /// </summary>
        private const string NullDisplayText = "---";
        private double _outsideAirTemperature;
        /// <summary>
        /// Display names are keys into PublicResources, not literal captions. The "0.0" format
        /// shows one decimal, so 12.36 appears as 12.4 °C, in a 1.3 inch column hidden until the
        /// user turns it on.
        /// </summary>
        [Display(
            Name = "OutsideAirTemperatureCaption",
            ShortName = "OutsideAirTemperatureShortCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Inch, NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public double OutsideAirTemperature
        {
            get { return _outsideAirTemperature; }
            set { _outsideAirTemperature = value; }
        }

        private double _returnAirTemperature;
        /// <summary>
        /// Same unit and format as the outside temperature, but with a narrower 1.0 inch column.
        /// </summary>
        [Display(
           Name = "ReturnAirTemperatureCaption",
           ShortName = "ReturnAirTemperatureShortCaption",
           ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", ColumnWidth = 1.0, ColumnWidthUnit = TypographyWidthUnit.Inch, NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public double ReturnAirTemperature
        {
            get { return _returnAirTemperature; }
            set { _returnAirTemperature = value; }
        }

        private double _supplyAirTemperature;
        /// <summary>
        /// Formatted like the return temperature: one decimal in °C, 1.0 inch column, hidden by
        /// default.
        /// </summary>
        [Display(
           Name = "SupplyAirTemperatureCaption",
           ShortName = "SupplyAirTemperatureShortCaption",
           ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", ColumnWidth = 1.0, ColumnWidthUnit = TypographyWidthUnit.Inch, NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public double SupplyAirTemperature
        {
            get { return _supplyAirTemperature; }
            set { _supplyAirTemperature = value; }
        }
        #endregion

        #region HeatingAndCooling
        private double _heatSupplyTotal;
        /// <summary>
        /// Energy values use the standard DisplayFormat, which carries no column width. The "0"
        /// format drops the decimals, so 1520.7 Wh shows as 1521.
        /// </summary>
        [Display(Name = "HeatSupplyTotalCaption", ShortName = "HeatSupplyTotalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double HeatSupplyTotal
        {
            get { return _heatSupplyTotal; }
            set { _heatSupplyTotal = value; }
        }

        private double _coldSupplyTotal;
        [Display(Name = "ColdSupplyTotalCaption", ShortName = "ColdSupplyTotalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double ColdSupplyTotal
        {
            get { return _coldSupplyTotal; }
            set { _coldSupplyTotal = value; }
        }

        private double _coldSupplyLatent;
        /// <summary>
        /// Kept as a separate stored value; nothing here relates it to ColdSupplyTotal or checks
        /// that it stays below it.
        /// </summary>
        [Display(Name = "ColdSupplyLatentCaption", ShortName = "ColdSupplyLatentShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double ColdSupplyLatent
        {
            get { return _coldSupplyLatent; }
            set { _coldSupplyLatent = value; }
        }
        #endregion

        #region Fan
        private double _fanEnergy;
        /// <summary>
        /// Uses MemberDisplayFormat so it can set a 1.04 inch column, while the other energy values
        /// use DisplayFormat; it is still rounded to whole Wh.
        /// </summary>
        [Display(Name = "FanEnergyCaption", ShortName = "FanEnergyShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth =1.04, ColumnWidthUnit = TypographyWidthUnit.Inch)]
        [Visible(isDefaultVisible: false)]
        public virtual double FanEnergy
        {
            get { return _fanEnergy; }
            set { _fanEnergy = value; }
        }
        #endregion

        #region AirHumidity

        private double _absoluteHumidityBeforeAhu;
        /// <summary>
        /// Humidity in g/kg with one decimal, so 7.25 may show as 7.3 or 7.2 depending on binary
        /// rounding. These two properties are not virtual, unlike the energy values.
        /// </summary>
        [Display(Name = "AbsoluteHumidityBeforeAhuCaption", ShortName = "AbsoluteHumidityBeforeAhuShortCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "g/kg")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.Inch)]
        [Visible(isDefaultVisible: false)]
        public double AbsoluteHumidityBeforeAhu
        {
            get { return _absoluteHumidityBeforeAhu; }
            set { _absoluteHumidityBeforeAhu = value; }
        }

        private double _absoluteHumidityAfterAhu;
        /// <summary>
        /// Paired with AbsoluteHumidityBeforeAhu for the state after the unit; nothing here
        /// computes one from the other.
        /// </summary>
        [Display(Name = "AbsoluteHumidityAfterAhuCaption", ShortName = "AbsoluteHumidityAfterAhuShortCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "g/kg")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.Inch)]
        [Visible(isDefaultVisible: false)]
        public double AbsoluteHumidityAfterAhu
        {
            get { return _absoluteHumidityAfterAhu; }
            set { _absoluteHumidityAfterAhu = value; }
        }

        private double _humidifierHeatSupplyTotal;
        /// <summary>
        /// Whole-Wh energy value, stored and serialized independently of HeatSupplyTotal.
        /// </summary>
        [Display(Name = "HumidifierHeatSupplyTotalCaption", ShortName = "HumidifierHeatSupplyTotalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double HumidifierHeatSupplyTotal
        {
            get { return _humidifierHeatSupplyTotal; }
            set { _humidifierHeatSupplyTotal = value; }
        }

        private double _dehumidifierHeatSupplyTotal;
        /// <summary>
        /// Dehumidifier heating is kept apart from the humidifier and main heat totals; no sum
        /// across them is formed in this class.
        /// </summary>
        [Display(Name = "DehumidifierHeatSupplyTotalCaption", ShortName = "DehumidifierHeatSupplyTotalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double DehumidifierHeatSupplyTotal
        {
            get { return _dehumidifierHeatSupplyTotal; }
            set { _dehumidifierHeatSupplyTotal = value; }
        }

        private double _dehumidifierColdSupplyTotal;
        /// <summary>
        /// Cooling energy of the dehumidifier, stored separately from ColdSupplyTotal.
        /// </summary>
        [Display(Name = "DehumidifierColdSupplyTotalCaption", ShortName = "DehumidifierColdSupplyTotalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double DehumidifierColdSupplyTotal
        {
            get { return _dehumidifierColdSupplyTotal; }
            set { _dehumidifierColdSupplyTotal = value; }
        }

        private double _dehumidifierColdSupplyLatent;
        /// <summary>
        /// Last of the thirteen serialized values. Like ColdSupplyLatent, it is not checked against
        /// its matching total.
        /// </summary>
        [Display(Name = "DehumidifierColdSupplyLatentCaption", ShortName = "DehumidifierColdSupplyLatentShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(isDefaultVisible: false)]
        public virtual double DehumidifierColdSupplyLatent
        {
            get { return _dehumidifierColdSupplyLatent; }
            set { _dehumidifierColdSupplyLatent = value; }
        }
        #endregion
    }
}
