/*
 * Holds a set of nullable comfort results (an Atg methodology, a requirements class, a class type,
 * hour counts, a percentage and a compliance flag) and describes them to a display layer through
 * attributes. The private methods named in those attributes are found by reflection. They decide
 * visibility from whether a methodology is set, and they turn values into text. For serialization,
 * a version number and each backing field are written under constant names. The deserialization
 * constructor reads the version back, treats a missing one as 1, and restores the fields only when
 * it equals LatestVersion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  [Serializable]
  public class AggregatedComfortResults : ISerializable
  {
    /// <summary>
    /// Text shown for any null member; every MemberDisplayFormat attribute below refers to this
    /// constant.
    /// </summary>
    private const string NullDisplayText = "---";

    private AtgCalculationMethodologyType? _atgCalculationMethodologyType;
    /// <summary>
    /// This value controls the visibility of every other member: when it is null, the visibility
    /// methods below all return false.
    /// </summary>
    [Display(Name = "AtgCalculationMethodologyTypeCaption", ResourceType = typeof (PublicResources))]
    [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertAtgCalculationMethodologyTypeToText")]
    public virtual AtgCalculationMethodologyType? AtgCalculationMethodologyType
    {
      get { return _atgCalculationMethodologyType; }
      set { _atgCalculationMethodologyType = value; }
    }

    /// <summary>
    /// The DisplayValue attribute calls this method by name, which is why the unused-code warning
    /// is suppressed.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private string ConvertAtgCalculationMethodologyTypeToText()
    {
      // When no methodology is set, this returns the "undefined" resource text instead of null;
      // otherwise it returns the enum member's display name.
      return !AtgCalculationMethodologyType.HasValue
               ? Resources.AdaptiveTemperatureLimitsClassTypeValueUndefined
               : AtgCalculationMethodologyType.Value.GetDisplayName();
    }

    private AtgRequirementsClassAToDType? _atgRequirementsClass;
    [Display(Name = "AtgRequirementsClassCaption", ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
    [Visible(false, "IsVisibleAtgRequirementsClass")]
    public virtual AtgRequirementsClassAToDType? AtgRequirementsClass
    {
      get { return _atgRequirementsClass; }
      set { _atgRequirementsClass = value; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private bool IsVisibleAtgRequirementsClass()
    {
      // Named in the Visible attribute above, so the requirements class is offered only once a
      // methodology has been set.
      return AtgCalculationMethodologyType.HasValue;
    }

    private AtgClassType? _atgClassType;
    [Display(Name = "AtgClassTypeCaption", ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
    [Visible(false, "IsVisibleAtgClassType")]
    public virtual AtgClassType? AtgClassType
    {
      get { return _atgClassType; }
      set { _atgClassType = value; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private bool IsVisibleAtgClassType()
    {
      // Besides needing a methodology, the class type is hidden for Netherlands2018. For example,
      // null gives false, Netherlands2018 gives false, and any other methodology gives true.
      return AtgCalculationMethodologyType.HasValue &&
             AtgCalculationMethodologyType.Value != Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.AtgCalculationMethodologyType.Netherlands2018;
    }

    /// <summary>
    /// Hour counts use the "0" format and the unit "h", so they always show as whole numbers.
    /// </summary>
    private int? _numberOfHoursBelowClass;
    [Display(Name = "NumberOfHoursBelowClassCaption", ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Float)]
    [Visible(false, "HasAtgResults")]
    public int? NumberOfHoursBelowClass
    {
      get { return _numberOfHoursBelowClass; }
      set { _numberOfHoursBelowClass = value; }
    }

    private int? _numberOfHoursAboveClass;
    [Display(Name = "NumberOfHoursAboveClassCaption", ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Float)]
    [Visible(false, "HasAtgResults")]
    public int? NumberOfHoursAboveClass
    {
      get { return _numberOfHoursAboveClass; }
      set { _numberOfHoursAboveClass = value; }
    }

    private int? _numberOfHoursOutsideClass;
    [Display(Name = "NumberOfHoursOutsideClassCaption", ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Float)]
    [Visible(false, "HasAtgResults")]
    public int? NumberOfHoursOutsideClass
    {
      get { return _numberOfHoursOutsideClass; }
      set { _numberOfHoursOutsideClass = value; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private bool HasAtgResults()
    {
      // Shared by the three hour counts and the percentage. It applies the same test as
      // IsVisibleAtgRequirementsClass, so these members appear together.
      return AtgCalculationMethodologyType.HasValue;
    }

    /// <summary>
    /// The "N2" format gives two decimals with group separators, for example 1234.5 shows as
    /// "1,234.50" under an en-US culture.
    /// </summary>
    private double? _percentageOfHoursOutsideClass;
    [Display(Name = "PercentageOfHoursOutsideClassCaption", ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "%")]
    [MemberDisplayFormat(DataFormatString = "N2", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Float)]
    [Visible(false, "HasAtgResults")]
    public double? PercentageOfHoursOutsideClass
    {
      get { return _percentageOfHoursOutsideClass; }
      set { _percentageOfHoursOutsideClass = value; }
    }

    private bool? _compliesToClass;
    [Display(Name = "CompliesToClassCaption", ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
    [DisplayValue(ConversionMethodName = "ConvertCompliesToClassToText")]
    [ColorScheme(ColorScheme = ColorScheme.Float)]
    [Visible(false, "IsVisibleCompliesToClass")]
    public bool? CompliesToClass
    {
      get { return _compliesToClass; }
      set { _compliesToClass = value; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private bool IsVisibleCompliesToClass()
    {
      // Same rule as IsVisibleAtgClassType, so the compliance flag and the class type are shown or
      // hidden together.
      return AtgCalculationMethodologyType.HasValue &&
             AtgCalculationMethodologyType.Value != Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.AtgCalculationMethodologyType.Netherlands2018;
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Is used by reflection")]
    private string ConvertCompliesToClassToText()
    {
      // Reached by reflection through the DisplayValue attribute on CompliesToClass.
      return Complies(CompliesToClass);
    }

    /// <summary>
    /// Returns null for an unknown result rather than a text, and the Yes or No resource strings
    /// otherwise.
    /// </summary>
    private static string Complies(bool? complies)
    {
      if (!complies.HasValue)
        return null;
      return complies.Value ? Resources.Yes : Resources.No;
    }

    #region ISerializable Members

    /// <summary>
    /// Leaves every result null and _version at 0. GetObjectData ignores _version, so a new object
    /// is still written as LatestVersion.
    /// </summary>
    public AggregatedComfortResults()
    {
    }

    protected AggregatedComfortResults(SerializationInfo info, StreamingContext context)
    {
      // SerializationInfo.GetInt32 throws SerializationException when the name is absent, so data
      // stored without a version is treated as version 1.
      try
      {
        _version = info.GetInt32(FieldNameVersion);
      }
      catch (SerializationException)
      {
        _version = 1;
      }
      // Any version other than 4 (1 to 3, or a higher number) skips loading, and all results stay
      // null.
      if (_version == LatestVersion)
      {
        LoadLatestVersion(info);
      }
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
      // Each value is read under the same constant name that GetObjectData writes it with, so both
      // sides must keep using the same names.
      _atgCalculationMethodologyType = info.GetBackingFieldValue<AtgCalculationMethodologyType?>(BackingFieldAtgCalculationMethodologyType);
      _atgRequirementsClass = info.GetBackingFieldValue<AtgRequirementsClassAToDType?>(BackingFieldAtgRequirementsClass);
      _atgClassType = info.GetBackingFieldValue<AtgClassType?>(BackingFieldAtgClassType);
      _numberOfHoursBelowClass = info.GetBackingFieldValue<int?>(BackingFieldNumberOfHoursBelowClass);
      _numberOfHoursAboveClass = info.GetBackingFieldValue<int?>(BackingFieldNumberOfHoursAboveClass);
      _numberOfHoursOutsideClass = info.GetBackingFieldValue<int?>(BackingFieldNumberOfHoursOutsideClass);
      _percentageOfHoursOutsideClass = info.GetBackingFieldValue<double?>(BackingFieldPercentageOfHoursOutsideClass);
      _compliesToClass = info.GetBackingFieldValue<bool?>(BackingFieldCompliesToClass);
    }

    /// <summary>
    /// Compared in the deserialization constructor and written by GetObjectData; stored data
    /// carrying any other number is not loaded.
    /// </summary>
    private const int LatestVersion = 4;
    private readonly int _version;

    /// <summary>
    /// These strings are the keys in stored data, so changing one stops data written under
    /// LatestVersion from being read back into that field.
    /// </summary>
    private const string FieldNameVersion = "_version";
    private const string BackingFieldAtgCalculationMethodologyType = "_atgCalculationMethodologyType";
    private const string BackingFieldAtgRequirementsClass = "_atgRequirementsClass";
    private const string BackingFieldAtgClassType = "_atgClassType";
    private const string BackingFieldNumberOfHoursBelowClass = "_numberOfHoursBelowClass";
    private const string BackingFieldNumberOfHoursAboveClass = "_numberOfHoursAboveClass";
    private const string BackingFieldNumberOfHoursOutsideClass = "_numberOfHoursOutsideClass";
    private const string BackingFieldPercentageOfHoursOutsideClass = "_percentageOfHoursOutsideClass";
    private const string BackingFieldCompliesToClass = "_compliesToClass";

    /// <summary>
    /// Under code access security, callers need the serialization formatter permission to call this
    /// method.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The version is written first and is always LatestVersion, not _version. An object read
      // from older data, whose results stayed null, is therefore saved again as version 4 with
      // those nulls.
      info.AddValue(FieldNameVersion, LatestVersion);
      info.AddBackingFieldValue(BackingFieldAtgCalculationMethodologyType, _atgCalculationMethodologyType);
      info.AddBackingFieldValue(BackingFieldAtgRequirementsClass, _atgRequirementsClass);
      info.AddBackingFieldValue(BackingFieldAtgClassType, _atgClassType);
      info.AddBackingFieldValue(BackingFieldNumberOfHoursBelowClass, _numberOfHoursBelowClass);
      info.AddBackingFieldValue(BackingFieldNumberOfHoursAboveClass, _numberOfHoursAboveClass);
      info.AddBackingFieldValue(BackingFieldNumberOfHoursOutsideClass, _numberOfHoursOutsideClass);
      info.AddBackingFieldValue(BackingFieldPercentageOfHoursOutsideClass, _percentageOfHoursOutsideClass);
      info.AddBackingFieldValue(BackingFieldCompliesToClass, _compliesToClass);
    }

    #endregion
  }
}
