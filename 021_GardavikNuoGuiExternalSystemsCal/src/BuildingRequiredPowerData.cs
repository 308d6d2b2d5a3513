/*
 * Holds the results of a building heat-loss calculation as stored watt values, two per-unit values
 * and two optional values, each annotated with caption keys, units and formats for a display
 * layer. Callers fill it through setters that only store what they are given, and no member
 * computes one value from another, so totals agree with their parts only if the caller sets them
 * that way. Saving goes through GetObjectData, which always writes version 3 and every field.
 * Loading goes through the protected constructor, which reads the stored version and runs a chain
 * of loaders, each of which calls the one before it. Two private methods report whether the
 * optional values exist.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using PublicResources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// The <see cref="BuildingRequiredPowerData"/> holds the required power for heating a building.
    /// It contains properties for the Building Infiltration and Ventilation
    /// </summary>
    [Serializable]
    public class BuildingRequiredPowerData : ISerializable
    {
        #region Constants

        /// <summary>
        /// Shared by every format attribute below; only PreheatingHeatRecoveryPower and
        /// SystemAirFlowRate are nullable, so they are the only members whose value can ever be
        /// null and make use of this text.
        /// </summary>
        private const string NullDisplayText     = "---";

        #endregion

        #region Backing Fields

        /// <summary>
        /// Each field has a matching key string in GetObjectData and in the loaders. Renaming a
        /// field does not change the stored key, but changing a key string stops data that is
        /// already saved from being read.
        /// </summary>
        private double _transmissionLossToOutside;
        private double _transmissionLossToUnheatedSpaces;
        private double _transmissionLossToGround;
        private double _infiltrationLoss;
        private double _heatGain;

        private double _heatLossBasic; // Total required power for heating building without reheat factor and additional power values

        private double _transmissionLossToAdjacentBuilding;
        private double _ventilationLoss;
        private double _reheatFactor;

        private double _heatLossAdditional; // Total required power for heating building, with reheat factor, but no additional power values

        private double _designPower; // Total required power for heating building, including reheat factor and all additional power values

        // Additional heating power values
        private double _additionalFloorHeating;
        private double _additionalWallHeating;
        private double _additionalCeilingHeating;
        private double _additionalVentilationAirPreHeating;

        // Summations
        private double _transportHeatLoss;
        private double _systemHeatLoss;
        /// <summary>
        /// Read only by LoadVersionThree, so data saved as version 1 or 2 leaves it at 0 after
        /// loading.
        /// </summary>
        private double _heatGainVentilation;
        private double _heatLossTotal;
        private double _heatLossPerSquareMeter;
        private double _heatLossPerCubicMeter;

        /// <summary>
        /// Null means no value and makes the matching visibility method return false; data saved as
        /// version 1 loads it as null.
        /// </summary>
        private double? _preheatingHeatRecoveryPower;
        /// <summary>
        /// Same rule as the field above: null for version 1 data and whenever no value was set.
        /// </summary>
        private double? _systemAirFlowRate;

        #endregion

        #region Properties

        /// <summary>
        /// Every double property follows this pattern. Caption and short caption are looked up in
        /// PublicResources by key, unit and format are metadata read elsewhere, and the getter and
        /// setter do no checks or rounding, so negative or NaN values are stored unchanged.
        /// </summary>
        [Display(Name="TransmissionLossToOutsideCaption", ShortName="TransmissionLossToOutsideShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToOutside
        {
            get { return _transmissionLossToOutside; }
            set { _transmissionLossToOutside = value; }
        }

        [Display(Name="TransmissionLossToUnheatedSpacesCaption", ShortName="TransmissionLossToUnheatedSpacesShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToUnheatedSpaces
        {
            get { return _transmissionLossToUnheatedSpaces; }
            set { _transmissionLossToUnheatedSpaces = value; }
        }

        [Display(Name="TransmissionLossToGroundCaption", ShortName="TransmissionLossToGroundShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToGround
        {
            get { return _transmissionLossToGround; }
            set { _transmissionLossToGround = value; }
        }

        [Display(Name="InfiltrationLossCaption", ShortName="InfiltrationLossShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double InfiltrationLoss
        {
            get { return _infiltrationLoss; }
            set { _infiltrationLoss = value; }
        }

        [Display(Name="HeatGainCaption", ShortName="HeatGainShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatGain
        {
            get { return _heatGain; }
            set { _heatGain = value; }
        }

        /// <summary>
        /// GroupName places this value in HeatLoss2023Building together with HeatLossAdditional,
        /// SystemHeatLoss, HeatLossTotal, the two per-unit values and the two nullable values.
        /// </summary>
        [Display(Name="HeatLossBasicCaption", ShortName="HeatLossBasicShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatLossBasic
        {
            get { return _heatLossBasic; }
            // Stored as given; the class never checks it against the transmission, infiltration
            // and gain values it is supposed to sum.
            set { _heatLossBasic = value; }
        }

        /// <summary>
        /// Getter-only member with no backing field. It always returns Resources.EmptyValue, takes
        /// no part in serialization, and shares EmptyCaption with the other Empty members.
        /// </summary>
        [Visible(false, true)]
        [Display(Name="EmptyCaption", ResourceType= typeof(PublicResources))]
        public string EmptyAfterHeatLossBasic
        {
            get{return Resources.EmptyValue;}
        }

        [Display(Name="TransmissionLossToAdjacentBuildingCaption", ShortName="TransmissionLossToAdjacentBuildingShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransmissionLossToAdjacentBuilding
        {
            get { return _transmissionLossToAdjacentBuilding; }
            set { _transmissionLossToAdjacentBuilding = value; }
        }

        [Display(Name="VentilationLossCaption", ShortName="VentilationLossShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double VentilationLoss
        {
            get { return _ventilationLoss; }
            set { _ventilationLoss = value; }
        }

        /// <summary>
        /// Grouped under HeatLoss2023, not under the HeatLoss2023Building group used by the totals
        /// around it.
        /// </summary>
        [Display(Name="ReheatFactorCaption", ShortName="ReheatFactorShortCaption", GroupName="HeatLoss2023", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ReheatFactor
        {
            get { return _reheatFactor; }
            set { _reheatFactor = value; }
        }

        /// <summary>
        /// Nothing here derives it from HeatLossBasic and ReheatFactor, so changing either of those
        /// leaves this value as it was set.
        /// </summary>
        [Display(Name="HeatLossAdditionalCaption", ShortName="HeatLossAdditionalShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatLossAdditional
        {
            get { return _heatLossAdditional; }
            set { _heatLossAdditional = value; }
        }

        [Visible(false, true)]
        [Display(Name="EmptyCaption", ResourceType= typeof(PublicResources))]
        public string EmptyAfterHeatLossAdditional
        {
            get { return Resources.EmptyValue; }
        }

        /// <summary>
        /// Has no ShortName, so DisplayAttribute falls back to the Name caption whenever a short
        /// caption is requested.
        /// </summary>
        [Display(Name="DesignPowerCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double DesignPower
        {
            get { return _designPower; }
            set { _designPower = value; }
        }

        [Visible(false, true)]
        [Display(Name="EmptyCaption", ResourceType= typeof(PublicResources))]
        public string EmptyAfterDesignPower
        {
            get{return Resources.EmptyValue;}
        }

        /// <summary>
        /// The four additional heating values are stored separately; per the DesignPower field
        /// comment they belong in that total, but this class never adds them in.
        /// </summary>
        [Display(Name="AdditionalFloorHeatingCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalFloorHeating
        {
            get { return _additionalFloorHeating; }
            set { _additionalFloorHeating = value; }
        }

        [Display(Name="AdditionalWallHeatingCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalWallHeating
        {
            get { return _additionalWallHeating; }
            set { _additionalWallHeating = value; }
        }

        [Display(Name="AdditionalCeilingHeatingCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalCeilingHeating
        {
            get { return _additionalCeilingHeating; }
            set { _additionalCeilingHeating = value; }
        }

        [Display(Name="AdditionalVentilationAirPreHeatingCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalVentilationAirPreHeating
        {
            get { return _additionalVentilationAirPreHeating; }
            set { _additionalVentilationAirPreHeating = value; }
        }

        /// <summary>
        /// Present since version 1 of the stored data and read by LoadVersionOne.
        /// </summary>
        [Display(Name="TransportLossCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransportHeatLoss
        {
            get { return _transportHeatLoss; }
            set { _transportHeatLoss = value; }
        }

        [Display(Name="SystemLossCaption", ShortName="SystemLossShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double SystemHeatLoss
        {
            get { return _systemHeatLoss; }
            set { _systemHeatLoss = value; }
        }

        [Visible(false, true)]
        [Display(Name="EmptyCaption", ResourceType= typeof(PublicResources))]
        public string EmptyAfterSystemHeatLoss
        {
            get{return Resources.EmptyValue;}
        }

        /// <summary>
        /// For data saved before version 3 this comes back as 0 and does not cause an error,
        /// because older loaders never ask for its key.
        /// </summary>
        [Display(Name="HeatGainVentilationCaption", ShortName="HeatGainVentilationShortCaption", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatGainVentilation
        {
            get { return _heatGainVentilation; }
            set { _heatGainVentilation = value; }
        }

        [Visible(false, true)]
        [Display(Name="EmptyCaption", ResourceType= typeof(PublicResources))]
        public string EmptyAfterHeatGainVentilation
        {
            get { return Resources.EmptyValue; }
        }

        /// <summary>
        /// The caption key names generation power while the member is HeatLossTotal; displays show
        /// the caption from PublicResources, not the property name.
        /// </summary>
        [Display(Name="GenerationPowerCaption", ShortName="GenerationPowerShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatLossTotal
        {
            get { return _heatLossTotal; }
            set { _heatLossTotal = value; }
        }

        /// <summary>
        /// Stored, not derived: nothing here divides HeatLossTotal by an area. For example, if
        /// HeatLossTotal changes from 6000 to 7000 and this stays at 50, it still reads 50 until a
        /// caller sets it.
        /// </summary>
        [Display(Name="GenerationPowerPerSquareMeterCaption", ShortName="GenerationPowerPerSquareMeterShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 2.0, ColumnWidthUnit = TypographyWidthUnit.Em05)]
        [Visible(false, true)]
        public double HeatLossPerSquareMeter
        {
            get { return _heatLossPerSquareMeter; }
            set { _heatLossPerSquareMeter = value; }
        }

        /// <summary>
        /// Same as the per-square-meter value, but per volume; it is not recalculated when
        /// HeatLossTotal changes.
        /// </summary>
        [Display(Name="GenerationPowerPerCubicMeterCaption", ShortName="GenerationPowerPerCubicMeterShortCaption", GroupName="HeatLoss2023Building", ResourceType= typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 2.0, ColumnWidthUnit = TypographyWidthUnit.Em05)]
        [Visible(false, true)]
        public double HeatLossPerCubicMeter
        {
            get { return _heatLossPerCubicMeter; }
            set { _heatLossPerCubicMeter = value; }
        }

        /// <summary>
        /// The Visible attribute names PreheatingHeatRecoveryPowerIsVisible through nameof, so the
        /// private method is bound by name. Renaming it with nameof stays in step, but removing it
        /// or changing its signature leaves the attribute pointing at nothing.
        /// </summary>
        [Display(Name="PreheatingHeatRecoveryPowerCaption", GroupName="HeatLoss2023Building", ResourceType=typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, DataFormatString = "0", ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Em05)]
        [Visible(false, nameof(PreheatingHeatRecoveryPowerIsVisible))]
        public double? PreheatingHeatRecoveryPower
        {
            get { return _preheatingHeatRecoveryPower; }
            set { _preheatingHeatRecoveryPower = value; }
        }
        private bool PreheatingHeatRecoveryPowerIsVisible()
        {
            // A stored 0 counts as a value and returns true; only null returns false.
            return _preheatingHeatRecoveryPower.HasValue;
        }

        /// <summary>
        /// Unlike the watt values, this uses dm³/s and the format 0.0, so it keeps one decimal
        /// place where the others use 0.
        /// </summary>
        [Display(Name="SystemAirFlowRateCaption", GroupName="HeatLoss2023Building", ResourceType=typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Em05)]
        [Visible(false, nameof(SystemAirFlowRateIsVisible))]
        public double? SystemAirFlowRate
        {
            get { return _systemAirFlowRate; }
            set { _systemAirFlowRate = value; }
        }
        private bool SystemAirFlowRateIsVisible()
        {
            return _systemAirFlowRate.HasValue;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every double at 0, both nullable values null and _version at 0; _version is set
        /// only while loading.
        /// </summary>
        public BuildingRequiredPowerData()
        {
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Because the class implements ISerializable, the formatter calls this constructor instead
        /// of copying fields one by one, and a derived serializable class must chain to it.
        /// </summary>
        protected BuildingRequiredPowerData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws when the key is absent, so stored data without a
            // version key cannot be loaded.
            _version = info.GetInt32("_version");

            // The stored version selects the loader. For version 2, LoadVersionTwo first runs
            // LoadVersionOne for the 20 base fields, then reads the two nullable values, leaving
            // _heatGainVentilation at 0. A version with no case, such as 0 or 4, matches nothing
            // and leaves every field at its default without an error.
            switch(_version)
            {
                case 1:
                    LoadVersionOne(info);
                    break;
                case 2:
                    LoadVersionTwo(info);
                    break;
                case 3:
                    LoadVersionThree(info);
                    break;
            }
        }

        /// <summary>
        /// Reads the 20 fields present since the first stored version. Every later loader calls
        /// this first, so these keys must stay in every saved stream.
        /// </summary>
        private void LoadVersionOne(SerializationInfo info)
        {
            _transmissionLossToOutside = info.GetBackingFieldValue<double>("_transmissionLossToOutside");
            _transmissionLossToUnheatedSpaces = info.GetBackingFieldValue<double>("_transmissionLossToUnheatedSpaces");
            _transmissionLossToGround = info.GetBackingFieldValue<double>("_transmissionLossToGround");
            _infiltrationLoss = info.GetBackingFieldValue<double>("_infiltrationLoss");
            _heatGain = info.GetBackingFieldValue<double>("_heatGain");

            _heatLossBasic = info.GetBackingFieldValue<double>("_heatLossBasic");

            _transmissionLossToAdjacentBuilding = info.GetBackingFieldValue<double>("_transmissionLossToAdjacentBuilding");
            _ventilationLoss = info.GetBackingFieldValue<double>("_ventilationLoss");
            _reheatFactor = info.GetBackingFieldValue<double>("_reheatFactor");

            _heatLossAdditional = info.GetBackingFieldValue<double>("_heatLossAdditional");

            _designPower = info.GetBackingFieldValue<double>("_designPower");

            _additionalFloorHeating = info.GetBackingFieldValue<double>("_additionalFloorHeating");
            _additionalWallHeating = info.GetBackingFieldValue<double>("_additionalWallHeating");
            _additionalCeilingHeating = info.GetBackingFieldValue<double>("_additionalCeilingHeating");
            _additionalVentilationAirPreHeating = info.GetBackingFieldValue<double>("_additionalVentilationAirPreHeating");

            _transportHeatLoss = info.GetBackingFieldValue<double>("_transportHeatLoss");
            _systemHeatLoss = info.GetBackingFieldValue<double>("_systemHeatLoss");

            _heatLossTotal = info.GetBackingFieldValue<double>("_heatLossTotal");
            _heatLossPerSquareMeter = info.GetBackingFieldValue<double>("_heatLossPerSquareMeter");
            _heatLossPerCubicMeter = info.GetBackingFieldValue<double>("_heatLossPerCubicMeter");
        }

        /// <summary>
        /// Adds the two nullable values on top of version 1; data saved as version 1 never reaches
        /// these reads, so they stay null.
        /// </summary>
        private void LoadVersionTwo(SerializationInfo info)
        {
            LoadVersionOne(info);

            _preheatingHeatRecoveryPower = info.GetBackingFieldValue<double?>("_preheatingHeatRecoveryPower");
            _systemAirFlowRate = info.GetBackingFieldValue<double?>("_systemAirFlowRate");
        }

        /// <summary>
        /// Top of the chain: after it runs, all 23 data fields have been read. A new version needs
        /// a loader that calls this one, a new case in the constructor, a higher LatestVersion and
        /// the matching writes in GetObjectData.
        /// </summary>
        private void LoadVersionThree(SerializationInfo info)
        {
            LoadVersionTwo(info);

            _heatGainVentilation = info.GetBackingFieldValue<double>("_heatGainVentilation");
        }

        /// <summary>
        /// Always written by GetObjectData, whatever version was loaded. Loading version 1 data and
        /// saving it again produces version 3 data with _heatGainVentilation at 0 and both nullable
        /// values null.
        /// </summary>
        private const int LatestVersion = 3;
        /// <summary>
        /// Set only by the loading constructor; GetObjectData writes LatestVersion instead of this
        /// field.
        /// </summary>
        private readonly int _version;
        /// <summary>
        /// Writes the version key and then all 23 fields under the same key strings the loaders
        /// read. It is virtual, so an override must call this base method, or the saved data lacks
        /// the keys the loading constructor needs.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_transmissionLossToOutside", _transmissionLossToOutside);
            info.AddBackingFieldValue("_transmissionLossToUnheatedSpaces", _transmissionLossToUnheatedSpaces);
            info.AddBackingFieldValue("_transmissionLossToGround", _transmissionLossToGround);
            info.AddBackingFieldValue("_infiltrationLoss", _infiltrationLoss);
            info.AddBackingFieldValue("_heatGain", _heatGain);

            info.AddBackingFieldValue("_heatLossBasic", _heatLossBasic);

            info.AddBackingFieldValue("_transmissionLossToAdjacentBuilding", _transmissionLossToAdjacentBuilding);
            info.AddBackingFieldValue("_ventilationLoss", _ventilationLoss);
            info.AddBackingFieldValue("_reheatFactor", _reheatFactor);

            info.AddBackingFieldValue("_heatLossAdditional", _heatLossAdditional);

            info.AddBackingFieldValue("_designPower", _designPower);

            info.AddBackingFieldValue("_additionalFloorHeating", _additionalFloorHeating);
            info.AddBackingFieldValue("_additionalWallHeating", _additionalWallHeating);
            info.AddBackingFieldValue("_additionalCeilingHeating", _additionalCeilingHeating);
            info.AddBackingFieldValue("_additionalVentilationAirPreHeating", _additionalVentilationAirPreHeating);

            info.AddBackingFieldValue("_transportHeatLoss", _transportHeatLoss);
            info.AddBackingFieldValue("_systemHeatLoss", _systemHeatLoss);
            info.AddBackingFieldValue("_heatGainVentilation", _heatGainVentilation);
            info.AddBackingFieldValue("_heatLossTotal", _heatLossTotal);
            info.AddBackingFieldValue("_heatLossPerSquareMeter", _heatLossPerSquareMeter);
            info.AddBackingFieldValue("_heatLossPerCubicMeter", _heatLossPerCubicMeter);

            // Both values are passed as double?, the same type the version 2 loader asks for when
            // reading them back.
            info.AddBackingFieldValue("_preheatingHeatRecoveryPower", _preheatingHeatRecoveryPower);
            info.AddBackingFieldValue("_systemAirFlowRate", _systemAirFlowRate);
        }

        #endregion
    }
}
