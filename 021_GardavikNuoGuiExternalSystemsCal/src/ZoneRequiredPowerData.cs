/*
 * Holds the per-zone results of a heat loss calculation for two calculation methods, one set of
 * properties for the 2017 method and one with a 2012 suffix, so they can be shown as a list of
 * captioned values. Data annotation attributes on each property supply the caption resource key,
 * unit, number format and null text. Visibility is decided by private predicate methods that the
 * Visible attributes name as strings, and each predicate reads CalculationMethod first, so one
 * enum value switches which half of the data is shown. Persistence goes through ISerializable:
 * GetObjectData writes a version number plus every backing field by name, and the protected
 * constructor reads them back.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// With [Serializable] plus ISerializable, the formatter calls GetObjectData to save and the
  /// protected (SerializationInfo, StreamingContext) constructor to load, so a new backing field is
  /// persisted only if it is added to both GetObjectData and LoadLatestVersion under the same key.
  /// The Empty* string properties and the constants are computed or fixed and are not written.
  /// </summary>
  [Serializable]
  public class ZoneRequiredPowerData : ISerializable
  {
    #region Fields and Properties

    /// <summary>
    /// GetObjectData writes this constant, and the deserializing constructor reads fields only when
    /// the stored number equals 1. Raising it to 2 without adding a matching branch there would
    /// make newly saved streams load with every field left at its default.
    /// </summary>
    private const int LatestVersion = 1;
    /// <summary>
    /// Assigned only in the constructors. After deserialization it is overwritten with
    /// LatestVersion, so an instance read from any stream reports the current number. GetObjectData
    /// writes LatestVersion rather than this field.
    /// </summary>
    private readonly int _version;

    /// <summary>
    /// Shared by every DisplayFormat attribute below, so a property whose value is null is shown
    /// with this text instead of an empty cell.
    /// </summary>
    private const string NullDisplayText = "---";

    /// <summary>
    /// Every visibility predicate in this class tests this value first, directly or through another
    /// predicate. Setting Method2017 hides the 2012 rows and the reverse holds for Method2012. Its
    /// own Visible attribute uses a fixed false instead of a method name.
    /// </summary>
    private HeatLossCalculationMethod _calculationMethod;
    [Display(Name = "CalculationMethodCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [VisibleAttribute(false, false)]
    public HeatLossCalculationMethod CalculationMethod
    {
      get { return _calculationMethod; }
      set { _calculationMethod = value; }
    }

    /// <summary>
    /// Not nullable, so a new instance holds the enum's default value. It is read by IsResidential
    /// and IsNonResidential for the 2017 fraction rows, and by the Combination checks for the 2012
    /// fraction rows, even though its own row is tied to CalculationMethodIs2017.
    /// </summary>
    private ResultsBuildingType _buildingType;
    [Display(Name = "BuildingTypeCaption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public ResultsBuildingType BuildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }

    /// <summary>
    /// Three-state value. Null and false both make GetHasForcedAirSupply return false, which hides
    /// the heating coil, heat recovery and ventilation rate rows that depend on it.
    /// </summary>
    private bool? _hasForcedAirSupply;
    [Display(Name = "HasForcedAirSupplyCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasForcedAirSupplyToText")]
    [Visible(false, "CalculationMethodIs2017")]
    public bool? HasForcedAirSupply
    {
      get { return _hasForcedAirSupply; }
      set { _hasForcedAirSupply = value; }
    }

    /// <summary>
    /// The conversion methods are private and reached only through the method name string in a
    /// DisplayValue attribute. Renaming one without changing that string breaks the link, and the
    /// compiler will not report it.
    /// </summary>
    private string ConvertHasForcedAirSupplyToText()
    {
      return ConvertBoolToText(HasForcedAirSupply);
    }

    private bool? _hasHeatingCoil;
    [Display(Name = "HasHeatingCoilCaption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasHeatingCoilToText")]
    [Visible(false, "GetHasForcedAirSupply")]
    public bool? HasHeatingCoil
    {
      get { return _hasHeatingCoil; }
      set { _hasHeatingCoil = value; }
    }

    private string ConvertHasHeatingCoilToText()
    {
      return ConvertBoolToText(HasHeatingCoil);
    }

    /// <summary>
    /// Reduces the nullable flag to a plain bool for the visibility checks. It returns true only
    /// when the method is 2017 and the flag is explicitly true. An unset flag, or the 2012 method
    /// with a leftover true value, gives false.
    /// </summary>
    internal bool GetHasForcedAirSupply()
    {
      if (CalculationMethodIs2017())
      {
        if (HasForcedAirSupply.HasValue)
        {
          return HasForcedAirSupply.Value;
        }
      }

      return false;
    }

    private bool? _hasHeatRecovery;
    [Display(Name = "HasHeatRecoveryCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasHeatRecoveryToText")]
    [Visible(false, "GetHasForcedAirSupply")]
    public bool? HasHeatRecovery
    {
      get { return _hasHeatRecovery; }
      set { _hasHeatRecovery = value; }
    }

    private string ConvertHasHeatRecoveryToText()
    {
      return ConvertBoolToText(HasHeatRecovery);
    }

    /// <summary>
    /// Visible only with 2017 forced air supply. As a .NET custom format, "0.0" shows one decimal,
    /// so 12.34 would read 12.3.
    /// </summary>
    private double? _buildingVentilationRate;
    [Display(Name = "BuildingVentilationRateCaption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupply")]
    public double? BuildingVentilationRate
    {
      get { return _buildingVentilationRate; }
      set { _buildingVentilationRate = value; }
    }

    /// <summary>
    /// Nullable. An unset value still counts as different from AccordingToGeometry in
    /// BuildingTypeFractionZIsVisible, so null shows the building type fraction row.
    /// </summary>
    private FacadeDistributionType? _facadeDistributionType;
    [Display(Name = "FacadeDistributionTypeCaption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasFractionZAndResidential")]
    public FacadeDistributionType? FacadeDistributionType
    {
      get { return _facadeDistributionType; }
      set { _facadeDistributionType = value; }
    }

    /// <summary>
    /// True for the 2017 method when BuildingType is anything but NonResidential. For example,
    /// Combination with Method2017 gives true here and also in GetHasFractionZAndNonResidential, so
    /// both residential and non-residential fraction rows appear together.
    /// </summary>
    private bool GetHasFractionZAndResidential()
    {
      return CalculationMethodIs2017() && IsResidential();
    }

    private ResultsBuildingTypeFractionZ? _buildingTypeFractionZ;
    [Display(Name = "BuildingTypeFractionZCaption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [Visible(false, "BuildingTypeFractionZIsVisible")]
    public ResultsBuildingTypeFractionZ? BuildingTypeFractionZ
    {
      get { return _buildingTypeFractionZ; }
      set { _buildingTypeFractionZ = value; }
    }

    /// <summary>
    /// Adds a facade test to GetHasFractionZAndResidential. With Method2017 and a residential type,
    /// a null FacadeDistributionType compares as not equal to AccordingToGeometry under lifted
    /// nullable comparison, so the row shows. Only an explicit AccordingToGeometry hides it.
    /// </summary>
    private bool BuildingTypeFractionZIsVisible()
    {
      if (GetHasFractionZAndResidential())
      {
        // The enum is written with its full namespace because, inside this class, the bare name
        // FacadeDistributionType binds to the nullable property of that name, which has no
        // AccordingToGeometry member.
        if (FacadeDistributionType != Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.FacadeDistributionType.AccordingToGeometry)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Shown under the same condition as FacadeDistributionType, i.e. 2017 and any building type
    /// but NonResidential.
    /// </summary>
    private double? _fractionZResidential;
    [Display(Name = "FractionZResidentialCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "-")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasFractionZAndResidential")]
    public double? FractionZResidential
    {
      get { return _fractionZResidential; }
      set { _fractionZResidential = value; }
    }

    /// <summary>
    /// Its row appears under the non-residential fraction condition, and its text comes from a
    /// dedicated resource pair rather than Yes/No.
    /// </summary>
    private bool? _hasSeparatedHeatGeneration;
    [Display(Name = "HasSeparatedHeatGenerationCaption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasSeparatedHeatGenerationToText")]
    [Visible(false, "GetHasFractionZAndNonResidential")]
    public bool? HasSeparatedHeatGeneration
    {
      get { return _hasSeparatedHeatGeneration; }
      set { _hasSeparatedHeatGeneration = value; }
    }

    /// <summary>
    /// Uses the three-argument overload so true and false map to the separated and non-separated
    /// generator texts. Null still becomes null.
    /// </summary>
    private string ConvertHasSeparatedHeatGenerationToText()
    {
      return ConvertBoolToText(HasSeparatedHeatGeneration, Properties.Resources.SeparatedHeatGenerators, Properties.Resources.NoSeparatedHeatGenerators);
    }

    /// <summary>
    /// Mirror of GetHasFractionZAndResidential: true for 2017 unless BuildingType is Residential,
    /// so Combination passes both tests.
    /// </summary>
    private bool GetHasFractionZAndNonResidential()
    {
      return CalculationMethodIs2017() && IsNonResidential();
    }

    private double? _fractionZNonResidential;
    [Display(Name = "FractionZNonResidentialCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "-")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasFractionZAndNonResidential")]
    public double? FractionZNonResidential
    {
      get { return _fractionZNonResidential; }
      set { _fractionZNonResidential = value; }
    }

    /// <summary>
    /// The transmission and loss rows up to AdditionalVentilationAirPreHeating depend only on the
    /// 2017 method, not on forced air supply. The "0" format rounds to whole watts, so 1234.6 reads
    /// 1235.
    /// </summary>
    private double? _transmissionLossToOutside;
    [Display(Name = "TransmissionLossToOutside2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? TransmissionLossToOutside
    {
      get { return _transmissionLossToOutside; }
      set { _transmissionLossToOutside = value; }
    }

    private double? _transmissionLossToUnheatedSpaces;
    [Display(Name = "TransmissionLossToUnheatedSpaces2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? TransmissionLossToUnheatedSpaces
    {
      get { return _transmissionLossToUnheatedSpaces; }
      set { _transmissionLossToUnheatedSpaces = value; }
    }

    private double? _transmissionLossToAdjacentBuilding;
    [Display(Name = "TransmissionLossToAdjacentBuilding2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? TransmissionLossToAdjacentBuilding
    {
      get { return _transmissionLossToAdjacentBuilding; }
      set { _transmissionLossToAdjacentBuilding = value; }
    }

    private double? _transmissionLossToGround;
    [Display(Name = "TransmissionLossToGround2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? TransmissionLossToGround
    {
      get { return _transmissionLossToGround; }
      set { _transmissionLossToGround = value; }
    }

    private double? _infiltrationLoss;
    [Display(Name = "InfiltrationLoss2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? InfiltrationLoss
    {
      get { return _infiltrationLoss; }
      set { _infiltrationLoss = value; }
    }

    private double? _ventilationLoss;
    [Display(Name = "VentilationLoss2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? VentilationLoss
    {
      get { return _ventilationLoss; }
      set { _ventilationLoss = value; }
    }

    private double? _reheatFactor;
    [Display(Name = "ReheatFactor2017Caption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? ReheatFactor
    {
      get { return _reheatFactor; }
      set { _reheatFactor = value; }
    }

    /// <summary>
    /// Both additional heating rows use the plain 2017 condition. Their 2012 counterparts below add
    /// conditions on floor heating and forced air supply.
    /// </summary>
    private double? _additionalFloorHeating;
    [Display(Name = "AdditionalFloorHeating2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? AdditionalFloorHeating
    {
      get { return _additionalFloorHeating; }
      set { _additionalFloorHeating = value; }
    }

    private double? _additionalVentilationAirPreHeating;
    [Display(Name = "AdditionalVentilationAirPreHeating2017Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? AdditionalVentilationAirPreHeating
    {
      get { return _additionalVentilationAirPreHeating; }
      set { _additionalVentilationAirPreHeating = value; }
    }

    /// <summary>
    /// Read-only spacer row. It returns a fixed resource text, has no backing field, is not
    /// serialized, and shows only under the 2017 method.
    /// </summary>
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    [Visible(false, "CalculationMethodIs2017")]
    public string EmptyAfterAdditionalHeating
    {
      get { return Properties.Resources.EmptyValue; }
    }

    /// <summary>
    /// 2017 total. The 2012 total is kept separately in RequiredPower2012, and each is shown only
    /// for its own method.
    /// </summary>
    private double? _requiredPower;
    [Display(Name = "RequiredPowerCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2017")]
    public double? RequiredPower
    {
      get { return _requiredPower; }
      set { _requiredPower = value; }
    }

    /// <summary>
    /// Its row is shown only when a value is present, so under 2017 a null value hides the row
    /// instead of showing the null text.
    /// </summary>
    private double? _powerContributionToCollectiveSystem;
    [Display(Name = "PowerContributionToCollectiveSystemCaption", GroupName = "HeatLoss2017", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "PowerContributionToCollectiveSystemIsVisible")]
    public double? PowerContributionToCollectiveSystem
    {
      get { return _powerContributionToCollectiveSystem; }
      set { _powerContributionToCollectiveSystem = value; }
    }

    /// <summary>
    /// Returns HasValue only after the method check, so a value left over while the 2012 method is
    /// selected does not show. Example: Method2017 with 0 gives true; Method2017 with null gives
    /// false.
    /// </summary>
    private bool PowerContributionToCollectiveSystemIsVisible()
    {
      if (CalculationMethodIs2017())
      {
        return PowerContributionToCollectiveSystem.HasValue;
      }

      return false;
    }

    /// <summary>
    /// The three 2012 heating flags are independent, and any combination may be true. Radiator or
    /// floor heating shows the pipe loss row, air heating shows the duct loss row, and floor
    /// heating alone shows the additional floor heating row.
    /// </summary>
    private bool? _hasRadiatorHeating2012;
    [Display(Name = "HasRadiatorHeating2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasRadiatorHeating2012ToText")]
    [Visible(false, "CalculationMethodIs2012")]
    public bool? HasRadiatorHeating2012
    {
      get { return _hasRadiatorHeating2012; }
      set { _hasRadiatorHeating2012 = value; }
    }

    private string ConvertHasRadiatorHeating2012ToText()
    {
      return ConvertBoolToText(HasRadiatorHeating2012);
    }

    private bool? _hasFloorHeating2012;
    [Display(Name = "HasFloorHeating2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasFloorHeating2012ToText")]
    [Visible(false, "CalculationMethodIs2012")]
    public bool? HasFloorHeating2012
    {
      get { return _hasFloorHeating2012; }
      set { _hasFloorHeating2012 = value; }
    }

    private string ConvertHasFloorHeating2012ToText()
    {
      return ConvertBoolToText(HasFloorHeating2012);
    }

    private bool? _hasAirHeating2012;
    [Display(Name = "HasAirHeating2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasAirHeating2012ToText")]
    [Visible(false, "CalculationMethodIs2012")]
    public bool? HasAirHeating2012
    {
      get { return _hasAirHeating2012; }
      set { _hasAirHeating2012 = value; }
    }

    private string ConvertHasAirHeating2012ToText()
    {
      return ConvertBoolToText(HasAirHeating2012);
    }

    /// <summary>
    /// Kept apart from HasForcedAirSupply although both use the same caption key.
    /// GetHasForcedAirSupply2012 reads only this field, so setting the 2017 flag has no effect on
    /// the 2012 rows.
    /// </summary>
    private bool? _hasForcedAirSupply2012;
    [Display(Name = "HasForcedAirSupplyCaption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasForcedAirSupply2012ToText")]
    [Visible(false, "CalculationMethodIs2012")]
    public bool? HasForcedAirSupply2012
    {
      get { return _hasForcedAirSupply2012; }
      set { _hasForcedAirSupply2012 = value; }
    }

    private string ConvertHasForcedAirSupply2012ToText()
    {
      return ConvertBoolToText(HasForcedAirSupply2012);
    }

    /// <summary>
    /// Spacer row whose Visible attribute carries a fixed true instead of a condition method name,
    /// so no method of this class decides its visibility.
    /// </summary>
    [Visible(false, true)]
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    public string EmptyAfterForcedAirSupply
    {
      get { return Properties.Resources.EmptyValue; }
    }

    /// <summary>
    /// Shown together with FractionZNonResidential2012 when the 2012 method has forced air supply
    /// and BuildingType is Combination. FractionZ2012 is shown in the other forced air cases.
    /// </summary>
    private double? _fractionZResidential2012;
    [Display(Name = "FractionZResidential2012Caption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "-")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupplyAndCombination2012")]
    [Reference(Reference = "1")]
    public double? FractionZResidential2012
    {
      get { return _fractionZResidential2012; }
      set { _fractionZResidential2012 = value; }
    }

    /// <summary>
    /// Same reduction as GetHasForcedAirSupply but for the 2012 method and flag. Null, false or a
    /// non-2012 method give false.
    /// </summary>
    internal bool GetHasForcedAirSupply2012()
    {
      if (CalculationMethodIs2012())
      {
        if (HasForcedAirSupply2012.HasValue)
        {
          return HasForcedAirSupply2012.Value;
        }
      }

      return false;
    }

    /// <summary>
    /// Example: Method2012, HasForcedAirSupply2012 true, BuildingType Combination gives true here
    /// and false in FractionZ2012IsVisible, so the split residential and non-residential fractions
    /// replace the single FractionZ2012 row.
    /// </summary>
    private bool GetHasForcedAirSupplyAndCombination2012()
    {
      return GetHasForcedAirSupply2012() && BuildingType == ResultsBuildingType.Combination;
    }

    private double? _fractionZ2012;
    [Display(Name = "FractionZ2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "-")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "FractionZ2012IsVisible")]
    [Reference(Reference = "1")]
    public double? FractionZ2012
    {
      get { return _fractionZ2012; }
      set { _fractionZ2012 = value; }
    }

    /// <summary>
    /// Complement of GetHasForcedAirSupplyAndCombination2012 within the forced air case. With 2012
    /// forced air, exactly one of the two predicates is true. Without forced air, both are false
    /// and no 2012 fraction row is shown.
    /// </summary>
    private bool FractionZ2012IsVisible()
    {
      return GetHasForcedAirSupply2012() && !(BuildingType == ResultsBuildingType.Combination);
    }

    private double? _fractionZNonResidential2012;
    [Display(Name = "FractionZNonResidential2012Caption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "-")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupplyAndCombination2012")]
    [Reference(Reference = "1")]
    public double? FractionZNonResidential2012
    {
      get { return _fractionZNonResidential2012; }
      set { _fractionZNonResidential2012 = value; }
    }

    /// <summary>
    /// Visible under 2012 forced air supply only, parallel to the 2017 HasHeatRecovery.
    /// </summary>
    private bool? _hasHeatRecovery2012;
    [Display(Name = "HasHeatRecoveryCaption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [DisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertHasHeatRecovery2012ToText")]
    [Visible(false, "GetHasForcedAirSupply2012")]
    public bool? HasHeatRecovery2012
    {
      get { return _hasHeatRecovery2012; }
      set { _hasHeatRecovery2012 = value; }
    }

    private string ConvertHasHeatRecovery2012ToText()
    {
      return ConvertBoolToText(HasHeatRecovery2012);
    }

    /// <summary>
    /// Spacer before the loss rows, shown only when the current method's forced air flag is true.
    /// </summary>
    [Visible(false, "EmptyBeforeHeatLossToOutsideIsVisible")]
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    public string EmptyBeforeHeatLossToOutside
    {
      get { return Properties.Resources.EmptyValue; }
    }

    /// <summary>
    /// The two calls cannot both be true, because each first checks a different CalculationMethod
    /// value. The result is therefore the forced air flag of whichever method is selected.
    /// </summary>
    private bool EmptyBeforeHeatLossToOutsideIsVisible()
    {
      return GetHasForcedAirSupply() || GetHasForcedAirSupply2012();
    }

    /// <summary>
    /// The outside and adjacent building losses show for any 2012 zone. The pipe, duct and floor
    /// rows after them depend on the heating type flags.
    /// </summary>
    private double? _heatLossToOutside2012;
    [Display(Name = "HeatLossToOutside2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2012")]
    public double? HeatLossToOutside2012
    {
      get { return _heatLossToOutside2012; }
      set { _heatLossToOutside2012 = value; }
    }

    private double? _heatLossToAdjacentBuilding2012;
    [Display(Name = "HeatLossToAdjacentBuilding2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2012")]
    public double? HeatLossToAdjacentBuilding2012
    {
      get { return _heatLossToAdjacentBuilding2012; }
      set { _heatLossToAdjacentBuilding2012 = value; }
    }

    private double? _heatLossPipesToUnheatedSpaces2012;
    [Display(Name = "HeatLossPipesToUnheatedSpaces2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "HeatLossPipesToUnheatedSpaces2012IsVisible")]
    public double? HeatLossPipesToUnheatedSpaces2012
    {
      get { return _heatLossPipesToUnheatedSpaces2012; }
      set { _heatLossPipesToUnheatedSpaces2012 = value; }
    }

    /// <summary>
    /// Comparing a bool? with == true treats null as false. Example: Method2012 with radiator null
    /// and floor true gives true; with both null it gives false.
    /// </summary>
    private bool HeatLossPipesToUnheatedSpaces2012IsVisible()
    {
      if (CalculationMethodIs2012())
      {
        if(HasRadiatorHeating2012 == true || HasFloorHeating2012 == true)
        {
          return true;
        }
      }

      return false;
    }

    private double? _heatLossDuctsToUnheatedSpaces2012;
    [Display(Name = "HeatLossDuctsToUnheatedSpaces2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "HeatLossDuctsToUnheatedSpaces2012IsVisible")]
    public double? HeatLossDuctsToUnheatedSpaces2012
    {
      get { return _heatLossDuctsToUnheatedSpaces2012; }
      set { _heatLossDuctsToUnheatedSpaces2012 = value; }
    }

    /// <summary>
    /// Uses the same null-as-false comparison, on the air heating flag only.
    /// </summary>
    private bool HeatLossDuctsToUnheatedSpaces2012IsVisible()
    {
      if (CalculationMethodIs2012())
      {
        if(HasAirHeating2012 == true)
        {
          return true;
        }
      }

      return false;
    }

    private double? _additionalFloorHeating2012;
    [Display(Name = "AdditionalFloorHeating2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "AdditionalFloorHeating2012IsVisible")]
    public double? AdditionalFloorHeating2012
    {
      get { return _additionalFloorHeating2012; }
      set { _additionalFloorHeating2012 = value; }
    }

    /// <summary>
    /// Ties the 2012 additional floor heating row to HasFloorHeating2012. Its 2017 counterpart is
    /// shown for every 2017 zone.
    /// </summary>
    private bool AdditionalFloorHeating2012IsVisible()
    {
      if (CalculationMethodIs2012())
      {
        if(HasFloorHeating2012 == true)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Second spacer with a fixed true in its Visible attribute.
    /// </summary>
    [Visible(false, true)]
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    public string EmptyBeforeInfiltration
    {
      get { return Properties.Resources.EmptyValue; }
    }

    /// <summary>
    /// The four rows from here to PowerHeatingVentilationAir2012 share the
    /// GetHasForcedAirSupply2012 condition, so they appear and disappear together.
    /// </summary>
    private double? _buildingVentilationRate2012;
    [Display(Name = "BuildingVentilationRate2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
    [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupply2012")]
    public double? BuildingVentilationRate2012
    {
      get { return _buildingVentilationRate2012; }
      set { _buildingVentilationRate2012 = value; }
    }

    private double? _additionalVentilationAirPreHeating2012;
    [Display(Name = "AdditionalVentilationAirPreHeating2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupply2012")]
    public double? AdditionalVentilationAirPreHeating2012
    {
      get { return _additionalVentilationAirPreHeating2012; }
      set { _additionalVentilationAirPreHeating2012 = value; }
    }

    private double? _infiltrationLoss2012;
    [Display(Name = "InfiltrationLoss2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupply2012")]
    public double? InfiltrationLoss2012
    {
      get { return _infiltrationLoss2012; }
      set { _infiltrationLoss2012 = value; }
    }

    private double? _powerHeatingVentilationAir2012;
    [Display(Name = "PowerHeatingVentilationAir2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "GetHasForcedAirSupply2012")]
    public double? PowerHeatingVentilationAir2012
    {
      get { return _powerHeatingVentilationAir2012; }
      set { _powerHeatingVentilationAir2012 = value; }
    }

    /// <summary>
    /// Persisted but given a fixed false in its Visible attribute, so it has no row of its own. Its
    /// only effect here is to drive HeatLossNaturalAirSupply2012IsVisible.
    /// </summary>
    private bool? _hasNaturalAirSupply2012;
    [Visible(false, false)]
    public bool? HasNaturalAirSupply2012
    {
      get { return _hasNaturalAirSupply2012; }
      set { _hasNaturalAirSupply2012 = value; }
    }

    private double? _heatLossNaturalAirSupply2012;
    [Display(Name = "HeatLossNaturalAirSupply2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "HeatLossNaturalAirSupply2012IsVisible")]
    public double? HeatLossNaturalAirSupply2012
    {
      get { return _heatLossNaturalAirSupply2012; }
      set { _heatLossNaturalAirSupply2012 = value; }
    }

    /// <summary>
    /// Shows the natural air supply loss row only for the 2012 method with the flag explicitly
    /// true. Null hides it.
    /// </summary>
    private bool HeatLossNaturalAirSupply2012IsVisible()
    {
      if (CalculationMethodIs2012())
      {
        if(HasNaturalAirSupply2012 == true)
        {
          return true;
        }
      }

      return false;
    }

    [Visible(false, "EmptyBeforeReheatIsVisible")]
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    public string EmptyBeforeReheat
    {
      get { return Properties.Resources.EmptyValue; }
    }

    /// <summary>
    /// True for every 2017 zone, but for 2012 zones only when forced air supply is set. The spacer
    /// is therefore absent in a 2012 zone without forced air, while ReheatFactor2012 below still
    /// shows.
    /// </summary>
    private bool EmptyBeforeReheatIsVisible()
    {
      return CalculationMethodIs2017() || GetHasForcedAirSupply2012();
    }

    /// <summary>
    /// Visible for every 2012 zone, independent of the forced air flag.
    /// </summary>
    private double? _reheatFactor2012;
    [Display(Name = "ReheatFactor2012Caption", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2012")]
    public double? ReheatFactor2012
    {
      get { return _reheatFactor2012; }
      set { _reheatFactor2012 = value; }
    }

    /// <summary>
    /// Third spacer with a fixed true in its Visible attribute.
    /// </summary>
    [Visible(false, true)]
    [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
    public string EmptyAfterReheat
    {
      get { return Properties.Resources.EmptyValue; }
    }

    private double? _requiredPower2012;
    [Display(Name = "RequiredPowerCaption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2012")]
    public double? RequiredPower2012
    {
      get { return _requiredPower2012; }
      set { _requiredPower2012 = value; }
    }

    /// <summary>
    /// Shown for every 2012 zone, with the null text when empty. This differs from the 2017
    /// PowerContributionToCollectiveSystem, whose row needs a value.
    /// </summary>
    private double? _powerContributionToCollectiveSystem2012;
    [Display(Name = "PowerContributionToCollectiveSystemCaption", GroupName = "HeatLoss2012", ResourceType = typeof(Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "W")]
    [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [Visible(false, "CalculationMethodIs2012")]
    public double? PowerContributionToCollectiveSystem2012
    {
      get { return _powerContributionToCollectiveSystem2012; }
      set { _powerContributionToCollectiveSystem2012 = value; }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Leaves every nullable field null and the enum fields at their default values, so each row
    /// shows the null text until a caller fills in results.
    /// </summary>
    public ZoneRequiredPowerData()
    {
      _version = LatestVersion;
    }

    /// <summary>
    /// Called by the formatter instead of the public constructor, so _version is set here
    /// explicitly.
    /// </summary>
    protected ZoneRequiredPowerData(SerializationInfo info, StreamingContext context)
    {
      _version = info.GetInt32("_version");
      // A stream carrying any other version number skips LoadLatestVersion, and the instance keeps
      // default values in every field.
      if (_version == 1)
      {
        LoadLatestVersion(info);
      }

      // Runs after loading, so the object is marked as the current version whichever version it
      // came from.
      _version = LatestVersion;
    }

    /// <summary>
    /// Reads every backing field by the same string key GetObjectData writes. SerializationInfo is
    /// keyed by name, so the order of these lines does not matter, but each key must match its
    /// counterpart exactly. The nullable type arguments must also match what was stored.
    /// </summary>
    private void LoadLatestVersion(SerializationInfo info)
    {
      _calculationMethod = info.GetBackingFieldValue<HeatLossCalculationMethod>("_calculationMethod");
      _buildingType = info.GetBackingFieldValue<ResultsBuildingType>("_buildingType");
      _hasForcedAirSupply = info.GetBackingFieldValue<bool?>("_hasForcedAirSupply");
      _hasHeatingCoil = info.GetBackingFieldValue<bool?>("_hasHeatingCoil");
      _hasHeatRecovery = info.GetBackingFieldValue<bool?>("_hasHeatRecovery");
      _buildingVentilationRate = info.GetBackingFieldValue<double?>("_buildingVentilationRate");
      _facadeDistributionType = info.GetBackingFieldValue<FacadeDistributionType?>("_facadeDistributionType");
      _buildingTypeFractionZ = info.GetBackingFieldValue<ResultsBuildingTypeFractionZ?>("_buildingTypeFractionZ");
      _fractionZResidential = info.GetBackingFieldValue<double?>("_fractionZResidential");
      _hasSeparatedHeatGeneration = info.GetBackingFieldValue<bool?>("_hasSeparatedHeatGeneration");
      _fractionZNonResidential = info.GetBackingFieldValue<double?>("_fractionZNonResidential");
      _transmissionLossToOutside = info.GetBackingFieldValue<double?>("_transmissionLossToOutside");
      _transmissionLossToUnheatedSpaces = info.GetBackingFieldValue<double?>("_transmissionLossToUnheatedSpaces");
      _transmissionLossToAdjacentBuilding = info.GetBackingFieldValue<double?>("_transmissionLossToAdjacentBuilding");
      _transmissionLossToGround = info.GetBackingFieldValue<double?>("_transmissionLossToGround");
      _infiltrationLoss = info.GetBackingFieldValue<double?>("_infiltrationLoss");
      _ventilationLoss = info.GetBackingFieldValue<double?>("_ventilationLoss");
      _reheatFactor = info.GetBackingFieldValue<double?>("_reheatFactor");
      _additionalFloorHeating = info.GetBackingFieldValue<double?>("_additionalFloorHeating");
      _additionalVentilationAirPreHeating = info.GetBackingFieldValue<double?>("_additionalVentilationAirPreHeating");
      _requiredPower = info.GetBackingFieldValue<double?>("_requiredPower");
      _powerContributionToCollectiveSystem = info.GetBackingFieldValue<double?>("_powerContributionToCollectiveSystem");
      _hasRadiatorHeating2012 = info.GetBackingFieldValue<bool?>("_hasRadiatorHeating2012");
      _hasFloorHeating2012 = info.GetBackingFieldValue<bool?>("_hasFloorHeating2012");
      _hasAirHeating2012 = info.GetBackingFieldValue<bool?>("_hasAirHeating2012");
      _fractionZResidential2012 = info.GetBackingFieldValue<double?>("_fractionZResidential2012");
      _fractionZ2012 = info.GetBackingFieldValue<double?>("_fractionZ2012");
      _fractionZNonResidential2012 = info.GetBackingFieldValue<double?>("_fractionZNonResidential2012");
      _hasHeatRecovery2012 = info.GetBackingFieldValue<bool?>("_hasHeatRecovery2012");
      _heatLossToOutside2012 = info.GetBackingFieldValue<double?>("_heatLossToOutside2012");
      _heatLossToAdjacentBuilding2012 = info.GetBackingFieldValue<double?>("_heatLossToAdjacentBuilding2012");
      _heatLossPipesToUnheatedSpaces2012 = info.GetBackingFieldValue<double?>("_heatLossPipesToUnheatedSpaces2012");
      _heatLossDuctsToUnheatedSpaces2012 = info.GetBackingFieldValue<double?>("_heatLossDuctsToUnheatedSpaces2012");
      _additionalFloorHeating2012 = info.GetBackingFieldValue<double?>("_additionalFloorHeating2012");
      _buildingVentilationRate2012 = info.GetBackingFieldValue<double?>("_buildingVentilationRate2012");
      _additionalVentilationAirPreHeating2012 = info.GetBackingFieldValue<double?>("_additionalVentilationAirPreHeating2012");
      _infiltrationLoss2012 = info.GetBackingFieldValue<double?>("_infiltrationLoss2012");
      _powerHeatingVentilationAir2012 = info.GetBackingFieldValue<double?>("_powerHeatingVentilationAir2012");
      _hasNaturalAirSupply2012 = info.GetBackingFieldValue<bool?>("_hasNaturalAirSupply2012");
      _heatLossNaturalAirSupply2012 = info.GetBackingFieldValue<double?>("_heatLossNaturalAirSupply2012");
      _reheatFactor2012 = info.GetBackingFieldValue<double?>("_reheatFactor2012");
      _requiredPower2012 = info.GetBackingFieldValue<double?>("_requiredPower2012");
      _powerContributionToCollectiveSystem2012 = info.GetBackingFieldValue<double?>("_powerContributionToCollectiveSystem2012");
    }

    /// <summary>
    /// Virtual so a derived type can override it. It writes the LatestVersion constant, not
    /// _version, then one entry per backing field. Each key added here needs a matching read in
    /// LoadLatestVersion, or the value is written but never restored.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("_version", LatestVersion);
      info.AddBackingFieldValue("_calculationMethod", _calculationMethod);
      info.AddBackingFieldValue("_buildingType", _buildingType);
      info.AddBackingFieldValue("_hasForcedAirSupply", _hasForcedAirSupply);
      info.AddBackingFieldValue("_hasHeatingCoil", _hasHeatingCoil);
      info.AddBackingFieldValue("_hasHeatRecovery", _hasHeatRecovery);
      info.AddBackingFieldValue("_buildingVentilationRate", _buildingVentilationRate);
      info.AddBackingFieldValue("_facadeDistributionType", _facadeDistributionType);
      info.AddBackingFieldValue("_buildingTypeFractionZ", _buildingTypeFractionZ);
      info.AddBackingFieldValue("_fractionZResidential", _fractionZResidential);
      info.AddBackingFieldValue("_hasSeparatedHeatGeneration", _hasSeparatedHeatGeneration);
      info.AddBackingFieldValue("_fractionZNonResidential", _fractionZNonResidential);
      info.AddBackingFieldValue("_transmissionLossToOutside", _transmissionLossToOutside);
      info.AddBackingFieldValue("_transmissionLossToUnheatedSpaces", _transmissionLossToUnheatedSpaces);
      info.AddBackingFieldValue("_transmissionLossToAdjacentBuilding", _transmissionLossToAdjacentBuilding);
      info.AddBackingFieldValue("_transmissionLossToGround", _transmissionLossToGround);
      info.AddBackingFieldValue("_infiltrationLoss", _infiltrationLoss);
      info.AddBackingFieldValue("_ventilationLoss", _ventilationLoss);
      info.AddBackingFieldValue("_reheatFactor", _reheatFactor);
      info.AddBackingFieldValue("_additionalFloorHeating", _additionalFloorHeating);
      info.AddBackingFieldValue("_additionalVentilationAirPreHeating", _additionalVentilationAirPreHeating);
      info.AddBackingFieldValue("_requiredPower", _requiredPower);
      info.AddBackingFieldValue("_powerContributionToCollectiveSystem", _powerContributionToCollectiveSystem);
      info.AddBackingFieldValue("_hasRadiatorHeating2012", _hasRadiatorHeating2012);
      info.AddBackingFieldValue("_hasFloorHeating2012", _hasFloorHeating2012);
      info.AddBackingFieldValue("_hasAirHeating2012", _hasAirHeating2012);
      info.AddBackingFieldValue("_fractionZResidential2012", _fractionZResidential2012);
      info.AddBackingFieldValue("_fractionZ2012", _fractionZ2012);
      info.AddBackingFieldValue("_fractionZNonResidential2012", _fractionZNonResidential2012);
      info.AddBackingFieldValue("_hasHeatRecovery2012", _hasHeatRecovery2012);
      info.AddBackingFieldValue("_heatLossToOutside2012", _heatLossToOutside2012);
      info.AddBackingFieldValue("_heatLossToAdjacentBuilding2012", _heatLossToAdjacentBuilding2012);
      info.AddBackingFieldValue("_heatLossPipesToUnheatedSpaces2012", _heatLossPipesToUnheatedSpaces2012);
      info.AddBackingFieldValue("_heatLossDuctsToUnheatedSpaces2012", _heatLossDuctsToUnheatedSpaces2012);
      info.AddBackingFieldValue("_additionalFloorHeating2012", _additionalFloorHeating2012);
      info.AddBackingFieldValue("_buildingVentilationRate2012", _buildingVentilationRate2012);
      info.AddBackingFieldValue("_additionalVentilationAirPreHeating2012", _additionalVentilationAirPreHeating2012);
      info.AddBackingFieldValue("_infiltrationLoss2012", _infiltrationLoss2012);
      info.AddBackingFieldValue("_powerHeatingVentilationAir2012", _powerHeatingVentilationAir2012);
      info.AddBackingFieldValue("_hasNaturalAirSupply2012", _hasNaturalAirSupply2012);
      info.AddBackingFieldValue("_heatLossNaturalAirSupply2012", _heatLossNaturalAirSupply2012);
      info.AddBackingFieldValue("_reheatFactor2012", _reheatFactor2012);
      info.AddBackingFieldValue("_requiredPower2012", _requiredPower2012);
      info.AddBackingFieldValue("_powerContributionToCollectiveSystem2012", _powerContributionToCollectiveSystem2012);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Internal, unlike CalculationMethodIs2012, so code elsewhere in the assembly can test it. If
    /// CalculationMethod holds neither method value, both predicates are false and every condition
    /// method in this class returns false.
    /// </summary>
    internal bool CalculationMethodIs2017()
    {
      return CalculationMethod == HeatLossCalculationMethod.Method2017;
    }

    private bool CalculationMethodIs2012()
    {
      return CalculationMethod == HeatLossCalculationMethod.Method2012;
    }

    /// <summary>
    /// Returns null for an unset value instead of either text, so an unset flag is treated the same
    /// as a null property. Otherwise it picks trueText or falseText.
    /// </summary>
    private static string ConvertBoolToText(bool? boolean, string trueText, string falseText)
    {
      if (!boolean.HasValue)
      {
        return null;
      }

      return boolean.Value ? trueText : falseText;
    }

    /// <summary>
    /// Default mapping to the Yes and No resource texts, used by every flag except
    /// HasSeparatedHeatGeneration.
    /// </summary>
    private static string ConvertBoolToText(bool? boolean)
    {
      return ConvertBoolToText(boolean, Properties.Resources.Yes, Properties.Resources.No);
    }

    /// <summary>
    /// Defined by exclusion, so Combination and any other non-NonResidential value count as
    /// residential.
    /// </summary>
    private bool IsResidential()
    {
      return BuildingType != ResultsBuildingType.NonResidential;
    }

    /// <summary>
    /// Also defined by exclusion: Combination counts as non-residential too, which is why a
    /// Combination zone satisfies both this and IsResidential.
    /// </summary>
    private bool IsNonResidential()
    {
      return BuildingType != ResultsBuildingType.Residential;
    }
    #endregion
  }
}
