/*
 * Holds one set of heat power figures for a building complex, mostly in watts, plus per-area,
 * per-volume and air-flow values, so they can be shown as columns and stored. Each figure is a
 * plain get/set property over a private backing field, and its attributes supply the caption keys,
 * unit, number format and visibility that a display layer reads. A few read-only string properties
 * return fixed resource text and have no stored state. Persistence goes through ISerializable:
 * GetObjectData writes a version number and every backing field by name, and the deserialization
 * constructor reads the version and picks a loader for it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// [Serializable] together with ISerializable means the runtime builds instances from stored
	/// data through the protected (SerializationInfo, StreamingContext) constructor, not the public
	/// one. That constructor must stay, and it must keep matching the names written in
	/// GetObjectData.
	/// </summary>
	[Serializable]
    public class BuildingComplexRequiredPowerData : ISerializable
	{
		#region Public properties

        /// <summary>
        /// This is a const and not a readonly field because attribute arguments must be
        /// compile-time constants. Every DisplayFormat and MemberDisplayFormat attribute below
        /// shares it, so changing it changes the null placeholder for all columns at once.
        /// </summary>
        private const string NullDisplayText = "---";

		/// <summary>
		/// This pattern repeats for every double figure below. The Display names are resource keys
		/// looked up in PublicResources, not literal captions. The unit is given as text, and the
		/// "0" format shows whole watts, so 1234.6 is displayed as 1235. The setter does no
		/// validation, so negative values and NaN are stored as given.
		/// </summary>
		[Display(Name = "TransmissionLossToOutsideCaption",
				ShortName = "TransmissionLossToOutsideShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double TransmissionLossToOutside
		{
			get { return _transmissionLossToOutside; }
			set { _transmissionLossToOutside = value; }
		}
		private double _transmissionLossToOutside;

		[Display(Name = "TransmissionLossToUnheatedSpacesCaption",
				ShortName = "TransmissionLossToUnheatedSpacesShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double TransmissionLossToUnheatedSpaces
		{
			get { return _transmissionLossToUnheatedSpaces; }
			set { _transmissionLossToUnheatedSpaces = value; }
		}
		private double _transmissionLossToUnheatedSpaces;

		[Display(Name = "TransmissionLossToGroundCaption",
				ShortName = "TransmissionLossToGroundShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double TransmissionLossToGround
		{
			get { return _transmissionLossToGround; }
			set { _transmissionLossToGround = value; }
		}
		private double _transmissionLossToGround;

		[Display(Name = "InfiltrationLossCaption",
				ShortName = "InfiltrationLossShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double InfiltrationLoss
		{
			get { return _infiltrationLoss; }
			set { _infiltrationLoss = value; }
		}
		private double _infiltrationLoss;

		[Display(Name = "HeatGainCaption",
				ShortName = "HeatGainShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double HeatGain
		{
			get { return _heatGain; }
			set { _heatGain = value; }
		}
		private double _heatGain;

		/// <summary>
		/// This has no setter and no backing field. It returns the TotalsRowDescription text from
		/// Resources, so it is never serialized and always reflects the current resource text.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		public string EmptyBuildingComplexName { get { return Properties.Resources.TotalsRowDescription; } }
		
		[Display(Name = "HeatLossBasicCaption",
			ShortName = "HeatLossBasicShortCaption",
			GroupName = "HeatLoss2023BuildingComplex",
			ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double HeatLossBasic
		{
			get { return _heatLossBasic; }
			set { _heatLossBasic = value; }
		}
		private double _heatLossBasic;

		/// <summary>
		/// This is one of several read-only spacer properties that all return Resources.EmptyValue
		/// under the EmptyCaption key. Like the other string properties, it has no backing field
		/// and is not written by GetObjectData.
		/// </summary>
		[Visible(false, true)]
		[Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		public string EmptyAfterHeatLossBasic { get { return Properties.Resources.EmptyValue; } }

		[Display(Name = "TransmissionLossToAdjacentBuildingCaption",
				ShortName = "TransmissionLossToAdjacentBuildingShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double TransmissionLossToAdjacentBuilding
		{
			get { return _transmissionLossToAdjacentBuilding; }
			set { _transmissionLossToAdjacentBuilding = value; }
		}
		private double _transmissionLossToAdjacentBuilding;

		[Display(Name = "VentilationLossCaption",
				ShortName = "VentilationLossShortCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double VentilationLoss
		{
			get { return _ventilationLoss; }
			set { _ventilationLoss = value; }
		}
		private double _ventilationLoss;

        /// <summary>
        /// Unlike most neighbouring figures, this one uses GroupName "HeatLoss2023", not
        /// "HeatLoss2023BuildingComplex". Any grouping that keys on that name places it separately.
        /// </summary>
        [Display(Name = "ReheatFactorCaption",
            ShortName = "ReheatFactorShortCaption",
            GroupName = "HeatLoss2023",
            ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ReheatFactor
        {
            get { return _reheatFactor; }
            set { _reheatFactor = value; }
        }
        private double _reheatFactor;

        [Display(Name = "HeatLossAdditionalCaption",
			ShortName = "HeatLossAdditionalShortCaption",
			GroupName = "HeatLoss2023BuildingComplex",
			ResourceType = typeof(Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double HeatLossAdditional
		{
			get { return _heatLossAdditional; }
			set { _heatLossAdditional = value; }
		}
		private double _heatLossAdditional;

		[Visible(false, true)]
		[Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		public string EmptyAfterHeatLossAdditional { get { return Properties.Resources.EmptyValue; } }

		[Display(Name = "DesignPowerCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double DesignPower
		{
			get { return _designPower; }
			set { _designPower = value; }
		}
		private double _designPower;

		[Visible(false, true)]
		[Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		public string EmptyAfterDesignPower { get { return Properties.Resources.EmptyValue; } }

		[Display(Name = "AdditionalFloorHeatingCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double AdditionalFloorHeating
		{
			get { return _additionalFloorHeating; }
			set { _additionalFloorHeating = value; }
		}
		private double _additionalFloorHeating;

		[Display(Name = "AdditionalWallHeatingCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double AdditionalWallHeating
		{
			get { return _additionalWallHeating; }
			set { _additionalWallHeating = value; }
		}
		private double _additionalWallHeating;

		[Display(Name = "AdditionalCeilingHeatingCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double AdditionalCeilingHeating
		{
			get { return _additionalCeilingHeating; }
			set { _additionalCeilingHeating = value; }
		}
		private double _additionalCeilingHeating;

		[Display(Name = "AdditionalVentilationAirPreHeatingCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double AdditionalVentilationAirPreHeating
		{
			get { return _additionalVentilationAirPreHeating; }
			set { _additionalVentilationAirPreHeating = value; }
		}
		private double _additionalVentilationAirPreHeating;

		/// <summary>
		/// The property is named TransportHeatLoss, but its caption key is TransportLossCaption.
		/// The serialized key comes from the field name _transportHeatLoss, not from either of
		/// those.
		/// </summary>
		[Display(Name = "TransportLossCaption",
				ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double TransportHeatLoss
		{
			get { return _transportHeatLoss; }
			set { _transportHeatLoss = value; }
		}
		private double _transportHeatLoss;

		[Display(Name = "SystemLossCaption",
			ShortName = "SystemLossShortCaption",
			GroupName = "HeatLoss2023BuildingComplex",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double SystemHeatLoss
		{
			get { return _systemHeatLoss; }
			set { _systemHeatLoss = value; }
		}
		private double _systemHeatLoss;

        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
        public string EmptyAfterSystemHeatLoss { get { return Properties.Resources.EmptyValue; } }

        [Display(Name = "HeatGainVentilationCaption",
			ShortName = "HeatGainVentilationShortCaption",
			ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public double HeatGainVentilation
		{
			get { return _heatGainVentilation; }
			set { _heatGainVentilation = value; }
		}
		private double _heatGainVentilation;

        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
        public string EmptyAfterHeatGainVentilation { get { return Properties.Resources.EmptyValue; } }

        /// <summary>
        /// The caption keys use GenerationPower while the property and field are named
        /// HeatLossTotal. Renaming the field would change the serialized key written and read
        /// below.
        /// </summary>
        [Display(Name = "GenerationPowerCaption", ShortName = "GenerationPowerShortCaption", GroupName = "HeatLoss2023BuildingComplex", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double HeatLossTotal
        {
            get { return _heatLossTotal; }
            set { _heatLossTotal = value; }
        }
        private double _heatLossTotal;

        /// <summary>
        /// MemberDisplayFormat is used here instead of DisplayFormat so a column width of 2 em can
        /// be given along with the "0" format. The unit text is per square metre rather than watts.
        /// </summary>
        [Display(Name = "GenerationPowerPerSquareMeterCaption", ShortName = "GenerationPowerPerSquareMeterShortCaption", GroupName = "HeatLoss2023BuildingComplex", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 2, ColumnWidthUnit = Gardavik.ComponentModel.DataAnnotations.TypographyWidthUnit.em)]
        [Visible(false, true)]
        public double HeatLossPerSquareMeter
        {
            get { return _heatLossPerSquareMeter; }
            set { _heatLossPerSquareMeter = value; }
        }
        private double _heatLossPerSquareMeter;

        [Display(Name = "GenerationPowerPerCubicMeterCaption", ShortName = "GenerationPowerPerCubicMeterShortCaption", GroupName = "HeatLoss2023BuildingComplex", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 2, ColumnWidthUnit = Gardavik.ComponentModel.DataAnnotations.TypographyWidthUnit.em)]
        [Visible(false, true)]
        public double HeatLossPerCubicMeter
        {
            get { return _heatLossPerCubicMeter; }
            set { _heatLossPerCubicMeter = value; }
        }
        private double _heatLossPerCubicMeter;

        /// <summary>
        /// This value is nullable, unlike the plain double figures, so null can be stored and
        /// serialized as distinct from zero. Its Visible attribute names
        /// PreheatingHeatRecoveryPowerIsVisible through nameof, so renaming that method keeps the
        /// reference in step at compile time.
        /// </summary>
        [Display(Name = "PreheatingHeatRecoveryPowerCaption",
                GroupName = "HeatLoss2023Building",
                ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.em)]
        [Visible(false, nameof(PreheatingHeatRecoveryPowerIsVisible))]
        public double? PreheatingHeatRecoveryPower
        {
            get { return _preheatingHeatRecoveryPower; }
            set { _preheatingHeatRecoveryPower = value; }
        }

        /// <summary>
        /// This is not called from the shown code; it is referenced only by name from the Visible
        /// attribute above. It returns false while the backing field is null and true once any
        /// value, including 0, has been set.
        /// </summary>
        private bool PreheatingHeatRecoveryPowerIsVisible()
        {
            return _preheatingHeatRecoveryPower.HasValue;
        }
        private double? _preheatingHeatRecoveryPower;

        /// <summary>
        /// This is the only figure in dm³/s, shown with one decimal, so 12.34 is displayed as 12.3.
        /// Like PreheatingHeatRecoveryPower, it is nullable and its visibility attribute names a
        /// method.
        /// </summary>
        [Display(Name = "SystemAirFlowRateCaption",
                GroupName = "HeatLoss2023Building",
                ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.em)]
        [Visible(false, nameof(SystemAirFlowRateIsVisible))]
        public double? SystemAirFlowRate
        {
            get { return _systemAirFlowRate; }
            set { _systemAirFlowRate = value; }
        }

        /// <summary>
        /// This returns whether _systemAirFlowRate holds a value; a stored 0.0 still counts as
        /// having one.
        /// </summary>
        private bool SystemAirFlowRateIsVisible()
        {
            return _systemAirFlowRate.HasValue;
        }
        private double? _systemAirFlowRate;
        #endregion

        #region Version
        /// <summary>
        /// GetObjectData always writes this number, whatever version the object was loaded from.
        /// Adding a serialized field therefore means raising it and adding a matching case and
        /// loader in the deserialization constructor.
        /// </summary>
        private const int LatestVersion = 2;
        /// <summary>
        /// This is set only by the deserialization constructor, so it records the version the
        /// object was read from. It stays 0 for instances made with the public constructor and is
        /// not used when writing.
        /// </summary>
        private readonly int _version;
        #endregion

        /// <summary>
        /// All doubles start at 0 and both nullable values start as null, so their visibility
        /// methods report false until they are set.
        /// </summary>
        public BuildingComplexRequiredPowerData()
        {
        }

        #region Serialization
        /// <summary>
        /// This reads the stored version first and hands the same SerializationInfo to the loader
        /// for that version.
        /// </summary>
        protected BuildingComplexRequiredPowerData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo throws if no "_version" entry exists, so data without it cannot be
            // loaded through this constructor.
            _version = info.GetInt32("_version");

            // There is no default branch. A version other than 1 or 2 loads no fields and leaves
            // every figure at 0 and both nullable values at null, with no exception raised here.
            switch (_version)
            {
                case 1:
                    {
                        LoadVersionOne(info);
                        return;
                    }
                case 2:
                    {
                        LoadVersionTwo(info);
                        return;
                    }
            }
        }

        /// <summary>
        /// Version 1 data carries only these six summary figures. For objects loaded this way,
        /// every other field keeps its default, 0 or null. Re-serializing such an object then
        /// writes it as version 2 with those defaults included.
        /// </summary>
        private void LoadVersionOne(SerializationInfo info)
        {
            // The key passed is the field name taken through nameof, the same as in GetObjectData.
            // If a field is renamed, data already stored under the old name is no longer matched
            // by this call.
            _heatLossBasic = info.GetBackingFieldValue<double>(nameof(_heatLossBasic));
            _heatLossAdditional = info.GetBackingFieldValue<double>(nameof(_heatLossAdditional));
            _systemHeatLoss = info.GetBackingFieldValue<double>(nameof(_systemHeatLoss));
            _heatLossTotal = info.GetBackingFieldValue<double>(nameof(_heatLossTotal));
            _heatLossPerSquareMeter = info.GetBackingFieldValue<double>(nameof(_heatLossPerSquareMeter));
            _heatLossPerCubicMeter = info.GetBackingFieldValue<double>(nameof(_heatLossPerCubicMeter));
        }

        /// <summary>
        /// Version 2 is a superset of version 1. It reuses that loader for the six shared fields
        /// and then reads the 17 fields added since, giving 23 fields in all, the same set
        /// GetObjectData writes.
        /// </summary>
        private void LoadVersionTwo(SerializationInfo info)
        {
            // Calling the older loader first keeps the shared fields read in one place. A later
            // version's loader can chain to this method in the same way.
            LoadVersionOne(info);
            _transmissionLossToOutside = info.GetBackingFieldValue<double>(nameof(_transmissionLossToOutside));
            _transmissionLossToUnheatedSpaces = info.GetBackingFieldValue<double>(nameof(_transmissionLossToUnheatedSpaces));
            _transmissionLossToGround = info.GetBackingFieldValue<double>(nameof(_transmissionLossToGround));
            _infiltrationLoss = info.GetBackingFieldValue<double>(nameof(_infiltrationLoss));
            _heatGain = info.GetBackingFieldValue<double>(nameof(_heatGain));
            _transmissionLossToAdjacentBuilding = info.GetBackingFieldValue<double>(nameof(_transmissionLossToAdjacentBuilding));
            _ventilationLoss = info.GetBackingFieldValue<double>(nameof(_ventilationLoss));
            _reheatFactor = info.GetBackingFieldValue<double>(nameof(_reheatFactor));
            _designPower = info.GetBackingFieldValue<double>(nameof(_designPower));
            _additionalFloorHeating = info.GetBackingFieldValue<double>(nameof(_additionalFloorHeating));
            _additionalWallHeating = info.GetBackingFieldValue<double>(nameof(_additionalWallHeating));
            _additionalCeilingHeating = info.GetBackingFieldValue<double>(nameof(_additionalCeilingHeating));
            _additionalVentilationAirPreHeating = info.GetBackingFieldValue<double>(nameof(_additionalVentilationAirPreHeating));
            _transportHeatLoss = info.GetBackingFieldValue<double>(nameof(_transportHeatLoss));
            // These two are read as double? to match how they are written, so a stored null comes
            // back as null, not 0.
            _preheatingHeatRecoveryPower = info.GetBackingFieldValue<double?>(nameof(_preheatingHeatRecoveryPower));
            _systemAirFlowRate = info.GetBackingFieldValue<double?>(nameof(_systemAirFlowRate));
            _heatGainVentilation = info.GetBackingFieldValue<double>(nameof(_heatGainVentilation));
        }

        /// <summary>
        /// This is virtual, so a derived class can add its own entries, but the override must call
        /// this method for these fields and the version to be written. The order of the AddValue
        /// calls does not matter, because SerializationInfo is read back by name.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This writes LatestVersion, not _version, so saved data always uses the newest layout
            // no matter which version the object was loaded from.
            info.AddValue("_version", LatestVersion);
            // The same nameof keys are used by the loaders, so every field written here must also
            // be read in LoadVersionOne or LoadVersionTwo, or its value is lost on the next load.
            info.AddBackingFieldValue(nameof(_transmissionLossToOutside), _transmissionLossToOutside);
            info.AddBackingFieldValue(nameof(_transmissionLossToUnheatedSpaces), _transmissionLossToUnheatedSpaces);
            info.AddBackingFieldValue(nameof(_transmissionLossToGround), _transmissionLossToGround);
            info.AddBackingFieldValue(nameof(_infiltrationLoss), _infiltrationLoss);
            info.AddBackingFieldValue(nameof(_heatGain), _heatGain);
            info.AddBackingFieldValue(nameof(_heatLossBasic), _heatLossBasic);
            info.AddBackingFieldValue(nameof(_transmissionLossToAdjacentBuilding), _transmissionLossToAdjacentBuilding);
            info.AddBackingFieldValue(nameof(_ventilationLoss), _ventilationLoss);
            info.AddBackingFieldValue(nameof(_reheatFactor), _reheatFactor);
            info.AddBackingFieldValue(nameof(_heatLossAdditional), _heatLossAdditional);
            info.AddBackingFieldValue(nameof(_designPower), _designPower);
            info.AddBackingFieldValue(nameof(_additionalFloorHeating), _additionalFloorHeating);
            info.AddBackingFieldValue(nameof(_additionalWallHeating), _additionalWallHeating);
            info.AddBackingFieldValue(nameof(_additionalCeilingHeating), _additionalCeilingHeating);
            info.AddBackingFieldValue(nameof(_additionalVentilationAirPreHeating), _additionalVentilationAirPreHeating);
            info.AddBackingFieldValue(nameof(_transportHeatLoss), _transportHeatLoss);
            info.AddBackingFieldValue(nameof(_systemHeatLoss), _systemHeatLoss);
            info.AddBackingFieldValue(nameof(_heatGainVentilation), _heatGainVentilation);
            info.AddBackingFieldValue(nameof(_heatLossTotal), _heatLossTotal);
            info.AddBackingFieldValue(nameof(_heatLossPerSquareMeter), _heatLossPerSquareMeter);
            info.AddBackingFieldValue(nameof(_heatLossPerCubicMeter), _heatLossPerCubicMeter);
            // The two nullable fields are written as double?, so null is kept through a save and
            // load, and the visibility methods give the same answer afterwards.
            info.AddBackingFieldValue(nameof(_preheatingHeatRecoveryPower), _preheatingHeatRecoveryPower);
            info.AddBackingFieldValue(nameof(_systemAirFlowRate), _systemAirFlowRate);
        }

        #endregion
    }
}
