/*
 * Holds one building part's heat-loss figures (transmission, infiltration, ventilation, reheat,
 * surface heating, preheating and transport loss) as plain properties that a display layer reads
 * through attributes for caption, unit, number format and visibility. Values arrive from outside
 * through the setters, and the class computes none of them itself. Most nullable members name a
 * private predicate in their Visible attribute, and that predicate reports whether a value is set.
 * The bool? members also name a private method in DisplayValue that turns the value into the Yes
 * or No resource text. Persistence goes through ISerializable: GetObjectData writes a version
 * number plus each property's backing field under the field's own name, and the protected
 * constructor reads them back only when that number equals LatestVersion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

#pragma warning disable 1591

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Marked Serializable and implementing ISerializable, so a formatter that honours
    /// ISerializable calls GetObjectData to save and the protected (SerializationInfo,
    /// StreamingContext) constructor to load, instead of copying fields automatically. A field
    /// added to the class must therefore be added to both LoadLatestVersion and GetObjectData under
    /// the same key, or its value will not survive a save and reload.
    /// </summary>
    [Serializable]
    public class EnvelopeBuildingPartData : ISerializable
    {
        #region Serialization backwards compatibility

        /// <summary>
        /// Version stamp that GetObjectData writes and the only number the deserialization
        /// constructor accepts for loading. If this constant is raised, stored data that still
        /// carries the old number must be given its own branch in the constructor; without one,
        /// that data is no longer read into any field.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Version number read from the stream. It is readonly, so only constructors assign it. The
        /// parameterless constructor leaves it at 0, and the deserialization constructor always
        /// finishes with it set to LatestVersion, whatever number was stored.
        /// </summary>
        private readonly int _version;

        #endregion

        /// <summary>
        /// Placeholder used by every NullDisplayText setting in the attributes below, so all unset
        /// values share one representation. It has to stay const because attribute arguments must
        /// be compile-time constants.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Leaves every field at its type default: the doubles are 0, the Nullable&lt;T&gt; members
        /// and strings are null, the non-nullable enums hold their zero value, and _version is 0.
        /// Callers then fill the instance through the setters.
        /// </summary>
        public EnvelopeBuildingPartData()
        {
            // no-op
        }

        /// <summary>
        /// Deserialization constructor that ISerializable requires. It is protected so a derived
        /// class can chain to it from its own deserialization constructor, and so ordinary code
        /// cannot call it directly.
        /// </summary>
        protected EnvelopeBuildingPartData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws a SerializationException when the entry named
            // "_version" is missing, so data stored without that key cannot be loaded through this
            // constructor.
            this._version = info.GetInt32("_version");

            // Field values are loaded only on an exact match. For example, a stored 1 equals
            // LatestVersion 1, so every field is read. A stored 0 or 2 skips the block, and every
            // field keeps its type default.
            if (this._version == LatestVersion)
            {
                // Loading is delegated to a separate method so that a later version can add its
                // own branch and loader beside this one without changing the existing reads.
                this.LoadLatestVersion(info);
            }

            // Runs after the optional load in both cases. C# allows a readonly field to be
            // assigned more than once inside a constructor, so this second assignment compiles
            // even though the first line already set the field.
            this._version = LatestVersion;
        }

        /// <summary>
        /// Reads each backing field back under the key that GetObjectData wrote for it. The key
        /// strings are the only connection between the two methods, so renaming a field while
        /// keeping data saved under its old key means keeping the old string in both places.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            this._usageArea = info.GetBackingFieldValue<double>("_usageArea");
            // The type argument of each read matches the declared type of its field, here
            // ResultsHeatingSystemType2023?. Changing a field's type therefore also changes what
            // this read expects from data saved before the change.
            this._heatingSystemType = info.GetBackingFieldValue<ResultsHeatingSystemType2023?>("_heatingSystemType");
            this._heatingSystemTypeIsso57 = info.GetBackingFieldValue<ResultsHeatingSystemTypeIsso57?>("_heatingSystemTypeIsso57");
            this._hasHealthCareFunction = info.GetBackingFieldValue<bool?>("_hasHealthCareFunction");
            this._designTemperature = info.GetBackingFieldValue<double>("_designTemperature");
            this._airCirculationReductionFactor = info.GetBackingFieldValue<double?>("_airCirculationReductionFactor");
            this._buildingPartArea = info.GetBackingFieldValue<double>("_buildingPartArea");
            this._heatLossTransmission = info.GetBackingFieldValue<double>("_heatLossTransmission");
            this._airTemperature = info.GetBackingFieldValue<double?>("_airTemperature");
            this._infiltrationRate = info.GetBackingFieldValue<double?>("_infiltrationRate");
            this._netVolumeNen2580 = info.GetBackingFieldValue<double?>("_netVolumeNen2580");
            this._ventilationCorrectionFactor = info.GetBackingFieldValue<double?>("_ventilationCorrectionFactor");
            this._infiltrationFlowRate = info.GetBackingFieldValue<double>("_infiltrationFlowRate");
            this._infiltrationLoss = info.GetBackingFieldValue<double>("_infiltrationLoss");
            this._ventilationSystem = info.GetBackingFieldValue<string>("_ventilationSystem");
            // _ventilationSystemType and _operationMode are read as non-nullable enums, unlike
            // most neighbouring reads. An instance always holds some value for them, at least the
            // enum's zero value.
            this._ventilationSystemType = info.GetBackingFieldValue<VentilationSystemType>("_ventilationSystemType");
            this._habitableSpaceArea = info.GetBackingFieldValue<double?>("_habitableSpaceArea");
            this._returnAirToHeatRecoveryTemperature = info.GetBackingFieldValue<double?>("_returnAirToHeatRecoveryTemperature");
            this._airTemperatureAfterHeatRecovery = info.GetBackingFieldValue<double?>("_airTemperatureAfterHeatRecovery");
            this._supplyAirTemperature = info.GetBackingFieldValue<double?>("_supplyAirTemperature");
            this._ventilationFlowRate = info.GetBackingFieldValue<double?>("_ventilationFlowRate");
            this._ventilationLoss = info.GetBackingFieldValue<double?>("_ventilationLoss");
            this._supplyAirTemperatureDecentralHeatRecovery = info.GetBackingFieldValue<double?>("_supplyAirTemperatureDecentralHeatRecovery");
            this._ventilationFlowRateDecentralHeatRecovery = info.GetBackingFieldValue<double?>("_ventilationFlowRateDecentralHeatRecovery");
            this._ventilationLossDecentralHeatRecovery = info.GetBackingFieldValue<double?>("_ventilationLossDecentralHeatRecovery");
            this._supplyAirTemperatureNatural = info.GetBackingFieldValue<double?>("_supplyAirTemperatureNatural");
            this._ventilationFlowRateNatural = info.GetBackingFieldValue<double?>("_ventilationFlowRateNatural");
            this._ventilationLossNatural = info.GetBackingFieldValue<double?>("_ventilationLossNatural");
            this._attributableVentilationLoss = info.GetBackingFieldValue<double>("_attributableVentilationLoss");
            this._operationMode = info.GetBackingFieldValue<ReheatOperationMode>("_operationMode");
            this._controlMode = info.GetBackingFieldValue<ControlMode?>("_controlMode");
            this._nightSetbackTypeResidential = info.GetBackingFieldValue<NightSetbackTypeResidential?>("_nightSetbackTypeResidential");
            this._reheatTimeTypeResidential = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeResidential");
            this._thermalMassTypeReheat = info.GetBackingFieldValue<ThermalMassTypeReheat?>("_thermalMassTypeReheat");
            this._coolingType = info.GetBackingFieldValue<ReheatCoolingType?>("_coolingType");
            this._reheatTimeTypeNonResidentialFree= info.GetBackingFieldValue<ReheatTimeTypeNonResidentialFree?>("_reheatTimeTypeNonResidentialFree");
            this._nightSetbackTypeNonResidentialFree= info.GetBackingFieldValue<NightSetbackTypeNonResidentialFree?>("_nightSetbackTypeNonResidentialFree");
            // This read uses ReheatTimeTypeResidential?, the same type that
            // _reheatTimeTypeNonResidentialLimited is declared with and that GetObjectData writes
            // for it, so loading and saving stay consistent for this field.
            this._reheatTimeTypeNonResidentialLimited = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeNonResidentialLimited");
            this._nightSetbackTypeNonResidentialLimited = info.GetBackingFieldValue<NightSetbackTypeNonResidentialLimited?>("_nightSetbackTypeNonResidentialLimited");
            this._airChangeType = info.GetBackingFieldValue<AirChangeType?>("_airChangeType");
            this._equivalentAreaInternalMass = info.GetBackingFieldValue<double?>("_equivalentAreaInternalMass");
            this._reheatPercentage = info.GetBackingFieldValue<double?>("_reheatPercentage");
            this._reheatReductionNightSetback = info.GetBackingFieldValue<double?>("_reheatReductionNightSetback");
            this._reheatColdSurfaces = info.GetBackingFieldValue<double?>("_reheatColdSurfaces");
            this._specificReheat = info.GetBackingFieldValue<double?>("_specificReheat");
            this._reheatTotal = info.GetBackingFieldValue<double>("_reheatTotal");
            this._floorType = info.GetBackingFieldValue<FloorType?>("_floorType");
            this._rcValueFloor = info.GetBackingFieldValue<double?>("_rcValueFloor");
            this._powerFractionFloor = info.GetBackingFieldValue<double?>("_powerFractionFloor");
            this._additionalFloorHeating = info.GetBackingFieldValue<double>("_additionalFloorHeating");
            this._rcValueWall = info.GetBackingFieldValue<double?>("_rcValueWall");
            this._powerFractionWall = info.GetBackingFieldValue<double?>("_powerFractionWall");
            this._additionalWallHeating = info.GetBackingFieldValue<double>("_additionalWallHeating");
            this._hasLoweredCeiling = info.GetBackingFieldValue<bool?>("_hasLoweredCeiling");
            this._rcValueCeiling = info.GetBackingFieldValue<double?>("_rcValueCeiling");
            this._powerFractionCeiling = info.GetBackingFieldValue<double?>("_powerFractionCeiling");
            this._additionalCeilingHeating = info.GetBackingFieldValue<double>("_additionalCeilingHeating");
            this._ventilationSystemPreheating = info.GetBackingFieldValue<string>("_ventilationSystemPreheating");
            this._ventilationSystemTypePreheating = info.GetBackingFieldValue<VentilationSystemType?>("_ventilationSystemTypePreheating");
            this._hasHeatingCoilPreheating = info.GetBackingFieldValue<bool?>("_hasHeatingCoilPreheating");
            this._supplyAirTemperaturePreheating = info.GetBackingFieldValue<double?>("_supplyAirTemperaturePreheating");
            this._hasHeatRecoveryPreheating = info.GetBackingFieldValue<bool?>("_hasHeatRecoveryPreheating");
            this._airTemperatureAfterHeatRecoveryPreheating = info.GetBackingFieldValue<double?>("_airTemperatureAfterHeatRecoveryPreheating");
            this._additionalVentilationAirPreHeating = info.GetBackingFieldValue<double>("_additionalVentilationAirPreHeating");
            // Last read, in the same position as the last write in GetObjectData. Keeping both
            // lists in the same order makes a field that is missing from one of them easy to spot.
            this._transportHeatLoss = info.GetBackingFieldValue<double>("_transportHeatLoss");
        }

        /// <summary>
        /// Writes the version constant first and then every backing field under its own field name.
        /// The method is virtual so a derived class can add entries; such an override has to call
        /// this base method, or none of the fields below are written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the constant rather than the _version field. An instance made by the
            // parameterless constructor, whose _version is 0, is therefore still stored as version
            // 1, and it loads fully when read back.
            info.AddValue("_version", LatestVersion);

            // Each key is the field name including its leading underscore, the same string
            // LoadLatestVersion reads. Values come from the fields, not the properties, so an
            // override of the virtual EquivalentAreaInternalMass property does not change what is
            // saved.
            info.AddBackingFieldValue("_usageArea", this._usageArea);
            info.AddBackingFieldValue("_heatingSystemType", this._heatingSystemType);
            info.AddBackingFieldValue("_heatingSystemTypeIsso57", this._heatingSystemTypeIsso57);
            info.AddBackingFieldValue("_hasHealthCareFunction", this._hasHealthCareFunction);
            info.AddBackingFieldValue("_designTemperature", this._designTemperature);
            info.AddBackingFieldValue("_airCirculationReductionFactor", this._airCirculationReductionFactor);
            info.AddBackingFieldValue("_buildingPartArea", this._buildingPartArea);
            info.AddBackingFieldValue("_heatLossTransmission", this._heatLossTransmission);
            info.AddBackingFieldValue("_airTemperature", this._airTemperature);
            info.AddBackingFieldValue("_infiltrationRate", this._infiltrationRate);
            info.AddBackingFieldValue("_netVolumeNen2580", this._netVolumeNen2580);
            info.AddBackingFieldValue("_ventilationCorrectionFactor", this._ventilationCorrectionFactor);
            info.AddBackingFieldValue("_infiltrationFlowRate", this._infiltrationFlowRate);
            info.AddBackingFieldValue("_infiltrationLoss", this._infiltrationLoss);
            info.AddBackingFieldValue("_ventilationSystem", this._ventilationSystem);
            info.AddBackingFieldValue("_ventilationSystemType", this._ventilationSystemType);
            info.AddBackingFieldValue("_habitableSpaceArea", this._habitableSpaceArea);
            info.AddBackingFieldValue("_returnAirToHeatRecoveryTemperature", this._returnAirToHeatRecoveryTemperature);
            info.AddBackingFieldValue("_airTemperatureAfterHeatRecovery", this._airTemperatureAfterHeatRecovery);
            info.AddBackingFieldValue("_supplyAirTemperature", this._supplyAirTemperature);
            info.AddBackingFieldValue("_ventilationFlowRate", this._ventilationFlowRate);
            info.AddBackingFieldValue("_ventilationLoss", this._ventilationLoss);
            info.AddBackingFieldValue("_supplyAirTemperatureDecentralHeatRecovery", this._supplyAirTemperatureDecentralHeatRecovery);
            info.AddBackingFieldValue("_ventilationFlowRateDecentralHeatRecovery", this._ventilationFlowRateDecentralHeatRecovery);
            info.AddBackingFieldValue("_ventilationLossDecentralHeatRecovery", this._ventilationLossDecentralHeatRecovery);
            info.AddBackingFieldValue("_supplyAirTemperatureNatural", this._supplyAirTemperatureNatural);
            info.AddBackingFieldValue("_ventilationFlowRateNatural", this._ventilationFlowRateNatural);
            info.AddBackingFieldValue("_ventilationLossNatural", this._ventilationLossNatural);
            info.AddBackingFieldValue("_attributableVentilationLoss", this._attributableVentilationLoss);
            info.AddBackingFieldValue("_operationMode", this._operationMode);
            info.AddBackingFieldValue("_controlMode", this._controlMode);
            info.AddBackingFieldValue("_nightSetbackTypeResidential", this._nightSetbackTypeResidential);
            info.AddBackingFieldValue("_reheatTimeTypeResidential", this._reheatTimeTypeResidential);
            info.AddBackingFieldValue("_thermalMassTypeReheat", this._thermalMassTypeReheat);
            info.AddBackingFieldValue("_coolingType", this._coolingType);
            info.AddBackingFieldValue("_reheatTimeTypeNonResidentialFree", this._reheatTimeTypeNonResidentialFree);
            info.AddBackingFieldValue("_nightSetbackTypeNonResidentialFree", this._nightSetbackTypeNonResidentialFree);
            info.AddBackingFieldValue("_reheatTimeTypeNonResidentialLimited", this._reheatTimeTypeNonResidentialLimited);
            info.AddBackingFieldValue("_nightSetbackTypeNonResidentialLimited", this._nightSetbackTypeNonResidentialLimited);
            info.AddBackingFieldValue("_airChangeType", this._airChangeType);
            info.AddBackingFieldValue("_equivalentAreaInternalMass", this._equivalentAreaInternalMass);
            info.AddBackingFieldValue("_reheatPercentage", this._reheatPercentage);
            info.AddBackingFieldValue("_reheatReductionNightSetback", this._reheatReductionNightSetback);
            info.AddBackingFieldValue("_reheatColdSurfaces", this._reheatColdSurfaces);
            info.AddBackingFieldValue("_specificReheat", this._specificReheat);
            info.AddBackingFieldValue("_reheatTotal", this._reheatTotal);
            info.AddBackingFieldValue("_floorType", this._floorType);
            info.AddBackingFieldValue("_rcValueFloor", this._rcValueFloor);
            info.AddBackingFieldValue("_powerFractionFloor", this._powerFractionFloor);
            info.AddBackingFieldValue("_additionalFloorHeating", this._additionalFloorHeating);
            info.AddBackingFieldValue("_rcValueWall", this._rcValueWall);
            info.AddBackingFieldValue("_powerFractionWall", this._powerFractionWall);
            info.AddBackingFieldValue("_additionalWallHeating", this._additionalWallHeating);
            info.AddBackingFieldValue("_hasLoweredCeiling", this._hasLoweredCeiling);
            info.AddBackingFieldValue("_rcValueCeiling", this._rcValueCeiling);
            info.AddBackingFieldValue("_powerFractionCeiling", this._powerFractionCeiling);
            info.AddBackingFieldValue("_additionalCeilingHeating", this._additionalCeilingHeating);
            // The two string fields, this one and _ventilationSystem above, are written as they
            // are, so null and an empty string are stored as different values.
            info.AddBackingFieldValue("_ventilationSystemPreheating", this._ventilationSystemPreheating);
            info.AddBackingFieldValue("_ventilationSystemTypePreheating", this._ventilationSystemTypePreheating);
            info.AddBackingFieldValue("_hasHeatingCoilPreheating", this._hasHeatingCoilPreheating);
            info.AddBackingFieldValue("_supplyAirTemperaturePreheating", this._supplyAirTemperaturePreheating);
            info.AddBackingFieldValue("_hasHeatRecoveryPreheating", this._hasHeatRecoveryPreheating);
            info.AddBackingFieldValue("_airTemperatureAfterHeatRecoveryPreheating", this._airTemperatureAfterHeatRecoveryPreheating);
            info.AddBackingFieldValue("_additionalVentilationAirPreHeating", this._additionalVentilationAirPreHeating);
            info.AddBackingFieldValue("_transportHeatLoss", this._transportHeatLoss);
        }

        /// <summary>
        /// De vloeropp. van het besch. gebruiksgebied.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "UsageAreaCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double UsageArea
        {
            // Plain pass-through to the field, like every settable property here. The setter has
            // no validation or change notification, so any double, including a negative value or
            // NaN, is stored exactly as given.
            get { return this._usageArea; }
            set { this._usageArea = value; }
        }
        /// <summary>
        /// Non-nullable, so an unset usage area holds 0 rather than null, and the NullDisplayText
        /// placeholder cannot apply to it. The same is true of every non-nullable double in this
        /// class.
        /// </summary>
        private double _usageArea;

        /// <summary>
        /// Het type verwarmingssysteem.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HeatingSystemTypeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HeatingSystemTypeIsVisible")]
        public ResultsHeatingSystemType2023? HeatingSystemType
        {
            // Nullable enum. It stays null until a caller assigns a heating system type, and its
            // predicate below reports visible only after that assignment.
            get { return this._heatingSystemType; }
            set { this._heatingSystemType = value; }
        }
        private ResultsHeatingSystemType2023? _heatingSystemType;

        /// <summary>
        /// Predicate named by the string in HeatingSystemType's Visible attribute. That string is
        /// its only link to the property, so renaming either one without the other breaks the
        /// pairing. It returns true only when a value is set.
        /// </summary>
        private bool HeatingSystemTypeIsVisible()
        {
            return this.HeatingSystemType.HasValue;
        }

        /// <summary>
        /// Het type verwarmingssysteem.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HeatingSystemTypeIsso57Caption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HeatingSystemTypeIsso57IsVisible")]
        public ResultsHeatingSystemTypeIsso57? HeatingSystemTypeIsso57
        {
            get { return this._heatingSystemTypeIsso57; }
            set { this._heatingSystemTypeIsso57 = value; }
        }
        private ResultsHeatingSystemTypeIsso57? _heatingSystemTypeIsso57;

        /// <summary>
        /// Works independently of HeatingSystemTypeIsVisible. When both HeatingSystemType and
        /// HeatingSystemTypeIsso57 are set, both predicates return true; when neither is set, both
        /// return false.
        /// </summary>
        private bool HeatingSystemTypeIsso57IsVisible()
        {
            return this.HeatingSystemTypeIsso57.HasValue;
        }

        /// <summary>
        /// 'Gezondheidszorggebouw?'.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HasHealthCareFunctionCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasHealthcareFunctionToText")]
        [Visible(false, "HasHealthCareFunctionIsVisible")]
        public bool? HasHealthCareFunction
        {
            get { return this._hasHealthCareFunction; }
            set { this._hasHealthCareFunction = value; }
        }
        /// <summary>
        /// Three-state flag: null means the answer was never supplied, and true and false are real
        /// answers. Both the conversion method and the predicate below depend on that distinction.
        /// </summary>
        private bool? _hasHealthCareFunction;

        /// <summary>
        /// Conversion method named in the DisplayValue attribute. It returns null while the flag is
        /// unset. Otherwise it hands the value to ConvertBoolToText, so true gives
        /// Properties.Resources.Yes and false gives Properties.Resources.No.
        /// </summary>
        private string ConvertHasHealthcareFunctionToText()
        {
            if (!this.HasHealthCareFunction.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(this.HasHealthCareFunction.Value);
        }

        /// <summary>
        /// Uses the same HasValue test as the conversion method, so the member reports itself
        /// hidden in exactly the case where the conversion would return null.
        /// </summary>
        private bool HasHealthCareFunctionIsVisible()
        {
            return this.HasHealthCareFunction.HasValue;
        }

        /// <summary>
        /// 'Design temperature'.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "DesignTemperatureCaption", ShortName = "DesignTemperatureShortCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double DesignTemperature
        {
            // DesignTemperature has a constant true as its second Visible argument instead of a
            // predicate name, because a non-nullable double always holds a value. An unset design
            // temperature is 0, which the "0.0" format renders as "0.0".
            get { return this._designTemperature; }
            set { this._designTemperature = value; }
        }
        private double _designTemperature;

        /// <summary>
        /// De luchtstroomreductiefactor.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AirCirculationReductionFactorCaption", GroupName = "HeatLoss2023")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "AirCirculationReductionFactorIsVisible")]
        public double? AirCirculationReductionFactor
        {
            // The "0.00" format keeps two decimals, so a factor of 0.876 renders as "0.88" and 1
            // renders as "1.00".
            get { return this._airCirculationReductionFactor; }
            set { this._airCirculationReductionFactor = value; }
        }
        private double? _airCirculationReductionFactor;

        /// <summary>
        /// Tests presence only. A factor of exactly 0 still counts as set and returns true.
        /// </summary>
        private bool AirCirculationReductionFactorIsVisible()
        {
            return this.AirCirculationReductionFactor.HasValue;
        }


        [Visible(false, true)]
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "EmptyCaption")]
        public string TextBeforeBuildingPartArea
        {
            // Read-only label member with no backing field. Each read takes the text from the
            // TotalRowDescription resource, so the member has no setter and nothing is stored for
            // it by GetObjectData.
            get { return Properties.Resources.TotalRowDescription; }
        }

        /// <summary>
        /// De vloeropp. van het besch. bouwonderdeel.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "BuildingPartAreaCaption", ShortName = "BuildingPartAreaShortCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.8, ColumnWidthUnit = TypographyWidthUnit.Character)]
        public double BuildingPartArea
        {
            // BuildingPartArea and HeatLossTransmission are the only data members without a
            // Visible attribute. This one sets a column width of 1.8 in character units alongside
            // its "0.00" format.
            get { return this._buildingPartArea; }
            set { this._buildingPartArea = value; }
        }
        private double _buildingPartArea;

        [Visible(false, true)]
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "EmptyCaption")]
        [MemberDisplayFormat(ColumnWidth = 7.4, ColumnWidthUnit = TypographyWidthUnit.Character)]
        public string EmptyBeforeHeatLossTransmission
        {
            // Spacer member that returns the EmptyValue resource. The unqualified Resources name
            // resolves through the Properties namespace import, so it is the same resource that
            // Properties.Resources.EmptyValue reaches further down. Having no field, the member is
            // never serialized.
            get { return Resources.EmptyValue; }
        }

        /// <summary>
        /// Het transmissieverlies.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HeatLossTransmissionCaption", ShortName = "HeatLossTransmissionShortCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Character)]
        public double HeatLossTransmission
        {
            // The "0" format drops all decimals with rounding, so a transmission loss of 1234.6 W
            // renders as "1235".
            get { return this._heatLossTransmission; }
            set { this._heatLossTransmission = value; }
        }
        private double _heatLossTransmission;

        /// <summary>
        /// De luchttemperatuur.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AirTemperatureCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [Visible(false, true)]
        public double? AirTemperature
        {
            // AirTemperature is the only Nullable<T> member whose Visible attribute takes a
            // constant true instead of a HasValue predicate, so whether a value is present has no
            // effect on its visibility setting.
            get { return this._airTemperature; }
            set { this._airTemperature = value; }
        }
        private double? _airTemperature;

        /// <summary>
        /// De ventilatievoud.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "InfiltrationRateCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "InfiltrationRateIsVisible")]
        public double? InfiltrationRate
        {
            get { return this._infiltrationRate; }
            set { this._infiltrationRate = value; }
        }
        private double? _infiltrationRate;

        /// <summary>
        /// Reports visible only when an infiltration rate was supplied. InfiltrationFlowRate and
        /// InfiltrationLoss below are non-nullable and carry a constant true instead, so their
        /// values are always present, 0 until set.
        /// </summary>
        private bool InfiltrationRateIsVisible()
        {
            return this.InfiltrationRate.HasValue;
        }

        /// <summary>
        /// Het inhoudsvolume NEN-2580.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "NetVolumeNen2580Caption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "NetVolumeNen2580IsVisible")]
        public double? NetVolumeNen2580
        {
            get { return this._netVolumeNen2580; }
            set { this._netVolumeNen2580 = value; }
        }
        private double? _netVolumeNen2580;

        /// <summary>
        /// Tests presence only, so a volume of 0 m³ still counts as set and renders as "0.00" under
        /// its format.
        /// </summary>
        private bool NetVolumeNen2580IsVisible()
        {
            return this.NetVolumeNen2580.HasValue;
        }

        /// <summary>
        /// De ventilatiecorrectiefactor.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationCorrectionFactorCaption")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [Visible(false, "VentilationCorrectionFactorIsVisible")]
        public double? VentilationCorrectionFactor
        {
            get { return this._ventilationCorrectionFactor; }
            set { this._ventilationCorrectionFactor = value; }
        }
        private double? _ventilationCorrectionFactor;

        /// <summary>
        /// Same presence test as the other factor predicates. A correction factor of 0 is treated
        /// as set, and a null factor hides the member.
        /// </summary>
        private bool VentilationCorrectionFactorIsVisible()
        {
            return this.VentilationCorrectionFactor.HasValue;
        }

        /// <summary>
        /// Het infiltratiedebiet.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "InfiltrationFlowRateCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double InfiltrationFlowRate
        {
            // Non-nullable flow in dm³/s with one decimal, so 12.34 renders as "12.3". It holds 0
            // until a caller sets it.
            get { return this._infiltrationFlowRate; }
            set { this._infiltrationFlowRate = value; }
        }
        private double _infiltrationFlowRate;

        /// <summary>
        /// Het infiltratieverlies.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "InfiltrationLossCaption", ShortName = "InfiltrationLossShortCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double InfiltrationLoss
        {
            // Non-nullable loss in watts with the "0" format, so 87.5 renders as "88". It has no
            // predicate, so a zero loss is still a value.
            get { return this._infiltrationLoss; }
            set { this._infiltrationLoss = value; }
        }
        private double _infiltrationLoss;

        /// <summary>
        /// Het ventilatiesysteem voor bebouwing.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationSystemCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public string VentilationSystem
        {
            // String with a constant-true Visible argument. Null and empty strings are stored
            // unchanged. The preheating system further down uses string.IsNullOrEmpty for its
            // visibility, and this one does no such test.
            get { return this._ventilationSystem; }
            set { this._ventilationSystem = value; }
        }
        private string _ventilationSystem;

        /// <summary>
        /// Type ventilatiesysteem.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationSystemTypeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public VentilationSystemType VentilationSystemType
        {
            // Non-nullable enum, so it always holds a value, the enum's zero value until set. Its
            // NullDisplayText can never take effect because the value cannot be null.
            get { return this._ventilationSystemType; }
            set { this._ventilationSystemType = value; }
        }
        private VentilationSystemType _ventilationSystemType;

        /// <summary>
        /// De vloeropp. van het vers betr. ruimtegedeelte.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HabitableSpaceAreaCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "HabitableSpaceAreaIsVisible")]
        public double? HabitableSpaceArea
        {
            get { return this._habitableSpaceArea; }
            set { this._habitableSpaceArea = value; }
        }
        private double? _habitableSpaceArea;

        /// <summary>
        /// Hidden while no habitable space area was supplied. A supplied area of 0 still counts as
        /// set.
        /// </summary>
        private bool HabitableSpaceAreaIsVisible()
        {
            return this.HabitableSpaceArea.HasValue;
        }

        /// <summary>
        /// De retourlucht t.b.v. warmteterugwin.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReturnAirToHeatRecoveryTemperatureCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReturnAirToHeatRecoveryTemperatureIsVisible")]
        public double? ReturnAirToHeatRecoveryTemperature
        {
            // Temperature of return air sent to heat recovery, in °C with one decimal. It stays
            // null, and hidden by its predicate, until set.
            get { return this._returnAirToHeatRecoveryTemperature; }
            set { this._returnAirToHeatRecoveryTemperature = value; }
        }
        private double? _returnAirToHeatRecoveryTemperature;

        private bool ReturnAirToHeatRecoveryTemperatureIsVisible()
        {
            // Independent of AirTemperatureAfterHeatRecoveryIsVisible. Either temperature can be
            // set alone, and each predicate looks only at its own property.
            return this.ReturnAirToHeatRecoveryTemperature.HasValue;
        }

        /// <summary>
        /// De luchttemperatuur na warmteterugwinning.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AirTemperatureAfterHeatRecoveryCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "AirTemperatureAfterHeatRecoveryIsVisible")]
        public double? AirTemperatureAfterHeatRecovery
        {
            get { return this._airTemperatureAfterHeatRecovery; }
            set { this._airTemperatureAfterHeatRecovery = value; }
        }
        private double? _airTemperatureAfterHeatRecovery;

        private bool AirTemperatureAfterHeatRecoveryIsVisible()
        {
            // Presence test only. A temperature of 0.0 °C is a set value and returns true.
            return this.AirTemperatureAfterHeatRecovery.HasValue;
        }

        /// <summary>
        /// De toevoerluchttemperatuur.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "SupplyAirTemperatureCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyAirTemperatureIsVisible")]
        public double? SupplyAirTemperature
        {
            // SupplyAirTemperature, VentilationFlowRate and VentilationLoss form one group. The
            // decentral heat recovery and natural members further down repeat the same three
            // quantities, and each member has its own predicate, so any combination of the three
            // groups can be set.
            get { return this._supplyAirTemperature; }
            set { this._supplyAirTemperature = value; }
        }
        private double? _supplyAirTemperature;

        private bool SupplyAirTemperatureIsVisible()
        {
            return this.SupplyAirTemperature.HasValue;
        }

        /// <summary>
        /// Het ventilatiedebiet.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationFlowRateCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationFlowRateIsVisible")]
        public double? VentilationFlowRate
        {
            get { return this._ventilationFlowRate; }
            set { this._ventilationFlowRate = value; }
        }
        private double? _ventilationFlowRate;

        private bool VentilationFlowRateIsVisible()
        {
            // Hidden only while null. A flow rate of 0 dm³/s is still reported as visible.
            return this.VentilationFlowRate.HasValue;
        }

        /// <summary>
        /// Het ventilatieverlies.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationLossBuildingPartCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationLossIsVisible")]
        public double? VentilationLoss
        {
            get { return this._ventilationLoss; }
            set { this._ventilationLoss = value; }
        }
        private double? _ventilationLoss;

        private bool VentilationLossIsVisible()
        {
            // VentilationLoss is nullable, unlike InfiltrationLoss and
            // AttributableVentilationLoss, so an absent ventilation loss can be told apart from a
            // loss of 0 W.
            return this.VentilationLoss.HasValue;
        }

        /// <summary>
        /// De toevoerluchttemperatuur bij decentrale warmteterugwinning.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "SupplyAirTemperatureDecentralHeatRecoveryCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyAirTemperatureDecentralHeatRecoveryIsVisible")]
        public double? SupplyAirTemperatureDecentralHeatRecovery
        {
            // First of the decentral heat recovery group. It is stored in its own field and key,
            // so setting it does not affect SupplyAirTemperature.
            get { return this._supplyAirTemperatureDecentralHeatRecovery; }
            set { this._supplyAirTemperatureDecentralHeatRecovery = value; }
        }
        private double? _supplyAirTemperatureDecentralHeatRecovery;

        private bool SupplyAirTemperatureDecentralHeatRecoveryIsVisible()
        {
            return this.SupplyAirTemperatureDecentralHeatRecovery.HasValue;
        }

        /// <summary>
        /// Het ventilatiedebiet.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationFlowRateDecentralHeatRecoveryCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationFlowRateDecentralHeatRecoveryIsVisible")]
        public double? VentilationFlowRateDecentralHeatRecovery
        {
            get { return this._ventilationFlowRateDecentralHeatRecovery; }
            set { this._ventilationFlowRateDecentralHeatRecovery = value; }
        }
        private double? _ventilationFlowRateDecentralHeatRecovery;

        private bool VentilationFlowRateDecentralHeatRecoveryIsVisible()
        {
            // Same presence test as the plain VentilationFlowRate predicate, but it reads only the
            // decentral flow rate.
            return this.VentilationFlowRateDecentralHeatRecovery.HasValue;
        }

        /// <summary>
        /// Het ventilatieverlies.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationLossDecentralHeatRecoveryCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationLossDecentralHeatRecoveryIsVisible")]
        public double? VentilationLossDecentralHeatRecovery
        {
            get { return this._ventilationLossDecentralHeatRecovery; }
            set { this._ventilationLossDecentralHeatRecovery = value; }
        }
        private double? _ventilationLossDecentralHeatRecovery;

        private bool VentilationLossDecentralHeatRecoveryIsVisible()
        {
            // Reports visible only when a decentral heat recovery loss was supplied, regardless of
            // whether the plain or natural losses are set.
            return this.VentilationLossDecentralHeatRecovery.HasValue;
        }

        /// <summary>
        /// De toevoerluchttemperatuur natuurlijk.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "SupplyAirTemperatureNaturalCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyAirTemperatureNaturalIsVisible")]
        public double? SupplyAirTemperatureNatural
        {
            // First of the natural ventilation group. It is a separate nullable temperature with
            // its own predicate and key.
            get { return this._supplyAirTemperatureNatural; }
            set { this._supplyAirTemperatureNatural = value; }
        }
        private double? _supplyAirTemperatureNatural;

        private bool SupplyAirTemperatureNaturalIsVisible()
        {
            return this.SupplyAirTemperatureNatural.HasValue;
        }

        /// <summary>
        /// Het ventilatiedebiet natuurlijk.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationFlowRateNaturalCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationFlowRateNaturalIsVisible")]
        public double? VentilationFlowRateNatural
        {
            get { return this._ventilationFlowRateNatural; }
            set { this._ventilationFlowRateNatural = value; }
        }
        private double? _ventilationFlowRateNatural;

        private bool VentilationFlowRateNaturalIsVisible()
        {
            // Presence test for the natural flow rate. A null value hides it, and 0 is shown as
            // "0.0".
            return this.VentilationFlowRateNatural.HasValue;
        }

        /// <summary>
        /// Het ventilatieverlies natuurlijk.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationLossNaturalCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationLossNaturalIsVisible")]
        public double? VentilationLossNatural
        {
            get { return this._ventilationLossNatural; }
            set { this._ventilationLossNatural = value; }
        }
        private double? _ventilationLossNatural;

        private bool VentilationLossNaturalIsVisible()
        {
            // Natural ventilation loss predicate. Like the other two loss predicates, it depends
            // only on its own value.
            return this.VentilationLossNatural.HasValue;
        }

        /// <summary>
        /// AttributableVentilationLoss
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AttributableVentilationLossCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AttributableVentilationLoss
        {
            // Non-nullable watt value with a constant-true Visible argument, so it always holds a
            // number, 0 until set, even when every nullable ventilation loss above is null.
            get { return this._attributableVentilationLoss; }
            set { this._attributableVentilationLoss = value; }
        }
        private double _attributableVentilationLoss;

        /// <summary>
        /// De opwarmmethode.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "OperationModeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public ReheatOperationMode OperationMode
        {
            // Non-nullable enum, so the reheat operation mode always has a value, the enum's zero
            // value by default.
            get { return this._operationMode; }
            set { this._operationMode = value; }
        }
        private ReheatOperationMode _operationMode;

        /// <summary>
        /// De regellocatie.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ControlModeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ControlModeIsVisible")]
        public ControlMode? ControlMode
        {
            get { return this._controlMode; }
            set { this._controlMode = value; }
        }
        private ControlMode? _controlMode;

        /// <summary>
        /// Hidden while ControlMode is null. Any assigned enum value, including its zero value,
        /// counts as set.
        /// </summary>
        private bool ControlModeIsVisible()
        {
            return this.ControlMode.HasValue;
        }

        /// <summary>
        /// Het nachtverlagingstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "NightSetbackTypeResidentialIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        public NightSetbackTypeResidential? NightSetbackTypeResidential
        {
            get { return this._nightSetbackTypeResidential; }
            set { this._nightSetbackTypeResidential = value; }
        }
        private NightSetbackTypeResidential? _nightSetbackTypeResidential;

        /// <summary>
        /// Presence test for the residential night setback type. The non-residential variants
        /// further down have separate fields, keys and predicates, so they do not affect this
        /// result.
        /// </summary>
        private bool NightSetbackTypeResidentialIsVisible()
        {
            return this.NightSetbackTypeResidential.HasValue;
        }

        /// <summary>
        /// De opwarmtijdstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatTimeTypeResidentialIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        public ReheatTimeTypeResidential? ReheatTimeTypeResidential
        {
            get { return this._reheatTimeTypeResidential; }
            set { this._reheatTimeTypeResidential = value; }
        }
        private ReheatTimeTypeResidential? _reheatTimeTypeResidential;

        /// <summary>
        /// Presence test only. It does not look at OperationMode or any other reheat member.
        /// </summary>
        private bool ReheatTimeTypeResidentialIsVisible()
        {
            return this.ReheatTimeTypeResidential.HasValue;
        }

        /// <summary>
        /// Het soort thermische massa.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ThermalMassTypeReheatCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ThermalMassTypeReheatIsVisible")]
        public ThermalMassTypeReheat? ThermalMassTypeReheat
        {
            get { return this._thermalMassTypeReheat; }
            set { this._thermalMassTypeReheat = value; }
        }
        private ThermalMassTypeReheat? _thermalMassTypeReheat;

        /// <summary>
        /// Visible only when a thermal mass type is set. The zero value of the enum counts as set,
        /// because only null hides the member.
        /// </summary>
        private bool ThermalMassTypeReheatIsVisible()
        {
            return this.ThermalMassTypeReheat.HasValue;
        }

        /// <summary>
        /// Het koelsysteem.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "CoolingTypeCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "CoolingTypeIsVisible")]
        public ReheatCoolingType? CoolingType
        {
            get { return this._coolingType; }
            set { this._coolingType = value; }
        }
        private ReheatCoolingType? _coolingType;

        /// <summary>
        /// Presence test for the cooling type. It stays false until a caller assigns a value.
        /// </summary>
        private bool CoolingTypeIsVisible()
        {
            return this.CoolingType.HasValue;
        }

        /// <summary>
        /// De opwarmtijdstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialFree")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatTimeTypeNonResidentialFreeIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        public ReheatTimeTypeNonResidentialFree? ReheatTimeTypeNonResidentialFree
        {
            // Shares the ReheatTimeTypeCaption resource with the residential member but uses its
            // own GroupName, so the caption alone does not tell the two apart.
            get { return this._reheatTimeTypeNonResidentialFree; }
            set { this._reheatTimeTypeNonResidentialFree = value; }
        }
        private ReheatTimeTypeNonResidentialFree? _reheatTimeTypeNonResidentialFree;

        private bool ReheatTimeTypeNonResidentialFreeIsVisible()
        {
            return this.ReheatTimeTypeNonResidentialFree.HasValue;
        }

        /// <summary>
        /// Het nachtverlagingstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "NightSetbackTypeNonResidentialFreeCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "NightSetbackTypeNonResidentialFreeIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        public NightSetbackTypeNonResidentialFree? NightSetbackTypeNonResidentialFree
        {
            get { return this._nightSetbackTypeNonResidentialFree; }
            set { this._nightSetbackTypeNonResidentialFree = value; }
        }
        private NightSetbackTypeNonResidentialFree? _nightSetbackTypeNonResidentialFree;

        /// <summary>
        /// Independent of NightSetbackTypeResidentialIsVisible. Both members can be set and
        /// reported visible at the same time.
        /// </summary>
        private bool NightSetbackTypeNonResidentialFreeIsVisible()
        {
            return this.NightSetbackTypeNonResidentialFree.HasValue;
        }

        /// <summary>
        /// De opwarmtijdstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialLimited")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatTimeTypeNonResidentialLimitedIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        public ReheatTimeTypeResidential? ReheatTimeTypeNonResidentialLimited
        {
            // Holds a ReheatTimeTypeResidential? value, the same enum type as
            // ReheatTimeTypeResidential, but in its own field and under its own serialization key,
            // so the two are set, shown and saved separately.
            get { return this._reheatTimeTypeNonResidentialLimited; }
            set { this._reheatTimeTypeNonResidentialLimited = value; }
        }
        private ReheatTimeTypeResidential? _reheatTimeTypeNonResidentialLimited;

        /// <summary>
        /// Presence test on the limited non-residential reheat time. It ignores the residential
        /// member even though the two share an enum type.
        /// </summary>
        private bool ReheatTimeTypeNonResidentialLimitedIsVisible()
        {
            return this.ReheatTimeTypeNonResidentialLimited.HasValue;
        }

        /// <summary>
        /// Het nachtverlagingstype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2017")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "NightSetbackTypeNonResidentialLimitedIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        public NightSetbackTypeNonResidentialLimited? NightSetbackTypeNonResidentialLimited
        {
            get { return this._nightSetbackTypeNonResidentialLimited; }
            set { this._nightSetbackTypeNonResidentialLimited = value; }
        }
        private NightSetbackTypeNonResidentialLimited? _nightSetbackTypeNonResidentialLimited;

        /// <summary>
        /// Presence test only. A null value hides the member, and any enum value, including zero,
        /// shows it.
        /// </summary>
        private bool NightSetbackTypeNonResidentialLimitedIsVisible()
        {
            return this.NightSetbackTypeNonResidentialLimited.HasValue;
        }

        /// <summary>
        /// Het luchtwisseltype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AirChangeTypeCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "AirChangeTypeIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h(m³/(m³.h)")]
        public AirChangeType? AirChangeType
        {
            get { return this._airChangeType; }
            set { this._airChangeType = value; }
        }
        private AirChangeType? _airChangeType;

        /// <summary>
        /// Reports visible when an air change type is set. It does not look at the ventilation or
        /// infiltration members.
        /// </summary>
        private bool AirChangeTypeIsVisible()
        {
            return this.AirChangeType.HasValue;
        }

        /// <summary>
        /// De equivalente oppervlakte interne massa.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "EquivalentAreaInternalMassCaption")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "EquivalentAreaInternalMassIsVisible")]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        public virtual double? EquivalentAreaInternalMass
        {
            // EquivalentAreaInternalMass is the only virtual property. The predicate below reads
            // the property, so a derived override decides visibility, while GetObjectData saves
            // the base field directly. An override that returns something other than the field
            // therefore shows one value and saves another.
            get { return this._equivalentAreaInternalMass; }
            set { this._equivalentAreaInternalMass = value; }
        }
        private double? _equivalentAreaInternalMass;

        private bool EquivalentAreaInternalMassIsVisible()
        {
            // Calls the property rather than the field, so an override of
            // EquivalentAreaInternalMass is respected here.
            return this.EquivalentAreaInternalMass.HasValue;
        }

        /// <summary>
        /// De opwarmtoeslag.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatPercentageCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatPercentageIsVisible")]
        public double? ReheatPercentage
        {
            // Displayed with the "0" format, so 123.6 renders as "124". It stays null, and hidden,
            // until assigned.
            get { return this._reheatPercentage; }
            set { this._reheatPercentage = value; }
        }
        private double? _reheatPercentage;

        private bool ReheatPercentageIsVisible()
        {
            return this.ReheatPercentage.HasValue;
        }

        /// <summary>
        /// De warmteaanpassing nachtverlaging.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatReductionNightSetbackCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "ReheatReductionNightSetbackIsVisible")]
        public double? ReheatReductionNightSetback
        {
            get { return this._reheatReductionNightSetback; }
            set { this._reheatReductionNightSetback = value; }
        }
        private double? _reheatReductionNightSetback;

        /// <summary>
        /// Presence test only. A reduction of 0 W counts as set.
        /// </summary>
        private bool ReheatReductionNightSetbackIsVisible()
        {
            return this.ReheatReductionNightSetback.HasValue;
        }

        /// <summary>
        /// De opwarmtoeslag t.g.v. koude oppervlakken.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatColdSurfacesCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [Visible(false, "ReheatColdSurfacesIsVisible")]
        public double? ReheatColdSurfaces
        {
            // Its DisplayFormat sets no DataFormatString, unlike the other watt members nearby,
            // which all give "0".
            get { return this._reheatColdSurfaces; }
            set { this._reheatColdSurfaces = value; }
        }
        private double? _reheatColdSurfaces;

        private bool ReheatColdSurfacesIsVisible()
        {
            return this.ReheatColdSurfaces.HasValue;
        }

        /// <summary>
        /// De specifieke opwarmtoeslag.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "SpecificReheatCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificReheatIsVisible")]
        public double? SpecificReheat
        {
            // Specific value in W/m² with one decimal, so 15.26 renders as "15.3".
            get { return this._specificReheat; }
            set { this._specificReheat = value; }
        }
        private double? _specificReheat;

        private bool SpecificReheatIsVisible()
        {
            return this.SpecificReheat.HasValue;
        }

        /// <summary>
        /// De totale opwarming.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "ReheatTotalCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ReheatTotal
        {
            // Non-nullable total with a constant-true Visible argument. It always holds a number,
            // 0 until set, even when every nullable reheat component above is null.
            get { return this._reheatTotal; }
            set { this._reheatTotal = value; }
        }
        private double _reheatTotal;

        /// <summary>
        /// Het vloertype.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "FloorTypeCaption")]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "FloorTypeIsVisible")]
        public FloorType? FloorType
        {
            get { return this._floorType; }
            set { this._floorType = value; }
        }
        private FloorType? _floorType;

        private bool FloorTypeIsVisible()
        {
            // Hidden while FloorType is null. It is unrelated to the floor Rc-value and
            // power-fraction predicates that follow.
            return this.FloorType.HasValue;
        }

        /// <summary>
        /// De Rc-waarde vloer.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "RcValueFloorCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "RcValueFloorIsVisible")]
        public double? RcValueFloor
        {
            // RcValueFloor, PowerFractionFloor and AdditionalFloorHeating form one set. The wall
            // and ceiling sets below repeat the pattern: two nullable inputs with their own
            // predicates, and a non-nullable watt result.
            get { return this._rcValueFloor; }
            set { this._rcValueFloor = value; }
        }
        private double? _rcValueFloor;

        private bool RcValueFloorIsVisible()
        {
            // Presence test only. An Rc-value of 0 is a set value and renders as "0.00".
            return this.RcValueFloor.HasValue;
        }

        /// <summary>
        /// De vermogensfractie vloer.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "PowerFractionFloorCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerFractionFloorIsVisible")]
        public double? PowerFractionFloor
        {
            get { return this._powerFractionFloor; }
            set { this._powerFractionFloor = value; }
        }
        private double? _powerFractionFloor;

        private bool PowerFractionFloorIsVisible()
        {
            // Presence test on the floor power fraction. A value outside 0 to 1 is stored and
            // reported as set, because the setter does no range check.
            return this.PowerFractionFloor.HasValue;
        }

        /// <summary>
        /// Het opwarmen van vloeren.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AdditionalFloorHeatingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalFloorHeating
        {
            // Non-nullable, so the floor heating addition always holds a number, 0 until set,
            // whatever the nullable floor inputs hold.
            get { return this._additionalFloorHeating; }
            set { this._additionalFloorHeating = value; }
        }
        private double _additionalFloorHeating;

        /// <summary>
        /// De Rc-waarde wand.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "RcValueWallCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "RcValueWallIsVisible")]
        public double? RcValueWall
        {
            get { return this._rcValueWall; }
            set { this._rcValueWall = value; }
        }
        private double? _rcValueWall;

        private bool RcValueWallIsVisible()
        {
            // Same pattern as the floor Rc-value predicate, applied to the wall value only.
            return this.RcValueWall.HasValue;
        }

        /// <summary>
        /// De vermogensfractie wand.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "PowerFractionWallCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerFractionWallIsVisible")]
        public double? PowerFractionWall
        {
            get { return this._powerFractionWall; }
            set { this._powerFractionWall = value; }
        }
        private double? _powerFractionWall;

        private bool PowerFractionWallIsVisible()
        {
            // Wall power fraction predicate. It returns true for any assigned value, including 0.
            return this.PowerFractionWall.HasValue;
        }

        /// <summary>
        /// Het opwarmen van wanden.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AdditionalWallHeatingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalWallHeating
        {
            // Non-nullable wall heating addition with constant-true visibility, 0 until set.
            get { return this._additionalWallHeating; }
            set { this._additionalWallHeating = value; }
        }
        private double _additionalWallHeating;

        /// <summary>
        /// Er is een verlaagd plafond aanwezig.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HasLoweredCeilingCaption")]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasLoweredCeilingToText")]
        [Visible(false, "HasLoweredCeilingIsVisible")]
        public bool? HasLoweredCeiling
        {
            get { return this._hasLoweredCeiling; }
            set { this._hasLoweredCeiling = value; }
        }
        private bool? _hasLoweredCeiling;

        /// <summary>
        /// Conversion named in the DisplayValue attribute on HasLoweredCeiling. Null gives null,
        /// and true or false is passed to ConvertBoolToText.
        /// </summary>
        private string ConvertHasLoweredCeilingToText()
        {
            if (!this.HasLoweredCeiling.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(this.HasLoweredCeiling.Value);
        }

        private bool HasLoweredCeilingIsVisible()
        {
            // Matches the null case of the conversion above, so an unknown answer is reported
            // hidden rather than converted.
            return this.HasLoweredCeiling.HasValue;
        }

        /// <summary>
        /// De Rc-waarde plafond.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "RcValueCeilingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "RcValueCeilingIsVisible")]
        public double? RcValueCeiling
        {
            get { return this._rcValueCeiling; }
            set { this._rcValueCeiling = value; }
        }
        private double? _rcValueCeiling;

        private bool RcValueCeilingIsVisible()
        {
            // Ceiling Rc-value predicate. It does not depend on HasLoweredCeiling; each looks only
            // at its own value.
            return this.RcValueCeiling.HasValue;
        }

        /// <summary>
        /// De vermogensfractie plafond.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "PowerFractionCeilingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerFractionCeilingIsVisible")]
        public double? PowerFractionCeiling
        {
            get { return this._powerFractionCeiling; }
            set { this._powerFractionCeiling = value; }
        }
        private double? _powerFractionCeiling;

        private bool PowerFractionCeilingIsVisible()
        {
            // Presence test on the ceiling power fraction, independent of the Rc-value and
            // lowered-ceiling members.
            return this.PowerFractionCeiling.HasValue;
        }

        /// <summary>
        /// Het opwarmen van plafonds.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AdditionalCeilingHeatingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalCeilingHeating
        {
            // Non-nullable ceiling heating addition, 0 until set.
            get { return this._additionalCeilingHeating; }
            set { this._additionalCeilingHeating = value; }
        }
        private double _additionalCeilingHeating;

        [Visible(false, "VentilationSystemPreheatingIsVisible")]
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "EmptyCaption")]
        public string EmptyBeforeVentilationSystemPreheating
        {
            // Spacer that uses the same VentilationSystemPreheatingIsVisible predicate as
            // VentilationSystemPreheating. The empty entry is therefore reported visible exactly
            // when the preheating ventilation system it precedes is.
            get { return Properties.Resources.EmptyValue; }
        }

        /// <summary>
        /// Het ventilatiesysteem voor bebouwing.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationSystemCaption")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationSystemPreheatingIsVisible")]
        public string VentilationSystemPreheating
        {
            // Uses the same VentilationSystemCaption resource as the VentilationSystem member, but
            // has its own field, key and visibility test.
            get { return this._ventilationSystemPreheating; }
            set { this._ventilationSystemPreheating = value; }
        }
        private string _ventilationSystemPreheating;

        private bool VentilationSystemPreheatingIsVisible()
        {
            // Unlike the HasValue predicates, this tests the string with IsNullOrEmpty, so both
            // null and an empty string hide the preheating system and its spacer. For example, ""
            // gives false, while a single space gives true because IsNullOrEmpty does not trim.
            return !string.IsNullOrEmpty(this.VentilationSystemPreheating);
        }

        /// <summary>
        /// Type ventilatiesysteem.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "VentilationSystemTypeCaption", GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "VentilationSystemTypePreheatingIsVisible")]
        public VentilationSystemType? VentilationSystemTypePreheating
        {
            // Nullable, unlike VentilationSystemType, so the preheating system type can be absent,
            // and its predicate below reports it hidden in that case.
            get { return this._ventilationSystemTypePreheating; }
            set { this._ventilationSystemTypePreheating = value; }
        }
        private VentilationSystemType? _ventilationSystemTypePreheating;

        private bool VentilationSystemTypePreheatingIsVisible()
        {
            return this.VentilationSystemTypePreheating.HasValue;
        }

        /// <summary>
        /// 'BijverwarmingPreverwarming'.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HasHeatingCoilPreheatingCaption")]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasHeatingCoilPreheatingToText")]
        [Visible(false, "HasHeatingCoilPreheatingIsVisible")]
        public bool? HasHeatingCoilPreheating
        {
            get { return this._hasHeatingCoilPreheating; }
            set { this._hasHeatingCoilPreheating = value; }
        }
        private bool? _hasHeatingCoilPreheating;

        /// <summary>
        /// Same null-then-convert pattern as the other bool? conversions: null returns null, and a
        /// value returns the Yes or No resource.
        /// </summary>
        private string ConvertHasHeatingCoilPreheatingToText()
        {
            if (!this.HasHeatingCoilPreheating.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(this.HasHeatingCoilPreheating.Value);
        }

        private bool HasHeatingCoilPreheatingIsVisible()
        {
            // Presence test matching the conversion's null case. A false answer still counts as
            // set and returns true.
            return this.HasHeatingCoilPreheating.HasValue;
        }

        /// <summary>
        /// De toevoerluchttemperatuur na de verwarmingsbatterij.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "SupplyAirTemperatureAfterHeatingCoilCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyAirTemperaturePreheatingIsVisible")]
        public double? SupplyAirTemperaturePreheating
        {
            // Temperature after the heating coil, in °C with one decimal. It is stored separately
            // from SupplyAirTemperature and has its own predicate.
            get { return this._supplyAirTemperaturePreheating; }
            set { this._supplyAirTemperaturePreheating = value; }
        }
        private double? _supplyAirTemperaturePreheating;

        private bool SupplyAirTemperaturePreheatingIsVisible()
        {
            return this.SupplyAirTemperaturePreheating.HasValue;
        }

        /// <summary>
        /// 'Warmteterugwinning'.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "HasHeatRecoveryCaption")]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasHeatRecoveryPreheatingToText")]
        [Visible(false, "HasHeatRecoveryPreheatingIsVisible")]
        public bool? HasHeatRecoveryPreheating
        {
            get { return this._hasHeatRecoveryPreheating; }
            set { this._hasHeatRecoveryPreheating = value; }
        }
        private bool? _hasHeatRecoveryPreheating;

        /// <summary>
        /// Conversion for the preheating heat-recovery flag, using the same
        /// null-then-ConvertBoolToText pattern.
        /// </summary>
        private string ConvertHasHeatRecoveryPreheatingToText()
        {
            if (!this.HasHeatRecoveryPreheating.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(this.HasHeatRecoveryPreheating.Value);
        }

        private bool HasHeatRecoveryPreheatingIsVisible()
        {
            // Reports visible for both true and false, and hidden only while null.
            return this.HasHeatRecoveryPreheating.HasValue;
        }

        /// <summary>
        /// De luchttemperatuur na warmteterugwinning (preverwarming).
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AirTemperatureAfterHeatRecoveryCaption", GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "AirTemperatureAfterHeatRecoveryPreheatingIsVisible")]
        public double? AirTemperatureAfterHeatRecoveryPreheating
        {
            // Shares the AirTemperatureAfterHeatRecoveryCaption resource and the HeatLoss2023
            // group with AirTemperatureAfterHeatRecovery, but has its own field and predicate, so
            // the two can be set independently.
            get { return this._airTemperatureAfterHeatRecoveryPreheating; }
            set { this._airTemperatureAfterHeatRecoveryPreheating = value; }
        }
        private double? _airTemperatureAfterHeatRecoveryPreheating;

        private bool AirTemperatureAfterHeatRecoveryPreheatingIsVisible()
        {
            return this.AirTemperatureAfterHeatRecoveryPreheating.HasValue;
        }

        /// <summary>
        /// De extra opwarming van ventilatielucht t.b.v. voorverwarming.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "AdditionalVentilationAirPreHeatingCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double AdditionalVentilationAirPreHeating
        {
            // Non-nullable preheating addition with constant-true visibility. It always holds a
            // number, 0 until set.
            get { return this._additionalVentilationAirPreHeating; }
            set { this._additionalVentilationAirPreHeating = value; }
        }
        private double _additionalVentilationAirPreHeating;

        [Visible(false, true)]
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "EmptyCaption")]
        public string EmptyBeforeTransportHeatLoss
        {
            // Spacer returning the EmptyValue resource, like EmptyBeforeHeatLossTransmission. It
            // has no field and is never serialized.
            get { return Resources.EmptyValue; }
        }

        /// <summary>
        /// Het transportverlies.
        /// </summary>
        [Display(ResourceType = typeof(Properties.PublicResources), Name = "TransportLossCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double TransportHeatLoss
        {
            // Non-nullable transport loss in watts, formatted with "0" and always present, 0 until
            // set.
            get { return this._transportHeatLoss; }
            set { this._transportHeatLoss = value; }
        }
        private double _transportHeatLoss;

        /// <summary>
        /// Single mapping from bool to resource text, shared by all four DisplayValue conversion
        /// methods: true gives Properties.Resources.Yes and false gives Properties.Resources.No. It
        /// is static because it reads no instance state.
        /// </summary>
        private static string ConvertBoolToText(bool boolean)
        {
            return boolean ? Properties.Resources.Yes : Properties.Resources.No;
        }
    }
}

#pragma warning restore 1591
