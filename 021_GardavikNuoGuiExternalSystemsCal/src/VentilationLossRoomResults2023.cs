/*
 * Holds the ventilation heat loss results for one room: an optional required flow rate with its
 * unit and additional value, the list of per-source results, optional heat recovery temperatures
 * and a total heat loss. Text properties turn the stored numbers into display strings through the
 * static format helpers at the end, which VentilationLossResults2023 also calls for its own rate
 * and additional value. Serialization is versioned: GetObjectData always writes the latest layout,
 * and the deserializing constructor chooses a loader from the stored version number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
///     The ventilation loss results per room.
/// </summary>
[Serializable]
public class VentilationLossRoomResults2023 : ISerializable
{
    #region Serialization

    /// <summary>
    /// Version 2 adds the two heat recovery temperatures to the version 1 layout; raising this
    /// value needs a matching case in the deserializing constructor.
    /// </summary>
    private const int LatestVersion = 2; // For new object, set to actual latest version.
    private readonly int _version; // For new object, set equal to actual latest version.

    /// <summary>
    /// Shown by MemberDisplayFormat in place of a null heat recovery temperature.
    /// </summary>
    private const string NullDisplayText = "---";

    /// <summary>
    ///     Initializes a new instance of the <see cref="VentilationLossRoomResults2023" /> class.
    /// </summary>
    public VentilationLossRoomResults2023()
    {
        // Created here so a new object exposes an empty list; deserialization replaces it with the
        // stored list, and an unknown version leaves it null.
        _ventilationLossResults = new List<VentilationLossResults2023>();

        // For new objects (i.e. not those that are deserialized), the version should always be the actual latest version.
        _version = LatestVersion;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="VentilationLossRoomResults2023" /> class.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The serialization context.</param>
    protected VentilationLossRoomResults2023(SerializationInfo info, StreamingContext context)
    {
        // The stored version must be read first because it decides which fields the stream holds.
        _version = info.GetInt32(nameof(_version));
        switch (_version)
        {
            // Version 1 streams have no heat recovery fields, so both temperatures stay null,
            // which also makes their visibility checks return false.
            case 1:
                ConvertFromVersionOneToLatestVersion(info);
                break;
            case 2:
                LoadLatestVersion(info);
                break;
            // All fields keep their defaults, including a null result list.
            default:
                // Unknown serialization version encountered. Use default values.
                break;
        }

        // Resetting the version means an object loaded from version 1 is written back in the
        // version 2 layout.
        _version = LatestVersion;
    }

    /// <summary>
    /// Reads the fields shared by versions 1 and 2. The keys come from nameof on the fields, so
    /// renaming any of these fields changes its key and existing streams no longer load that value.
    /// </summary>
    private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
    {
        _ventilationRequirementRate =
            info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementRate));
        _ventilationRequirementRateUnit =
            info.GetBackingFieldValue<ResultsFlowRateUnit?>(nameof(_ventilationRequirementRateUnit));
        _ventilationRequirementAdditionalValue =
            info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementAdditionalValue));
        _ventilationLossResults =
            info.GetBackingFieldValue<List<VentilationLossResults2023>>(nameof(_ventilationLossResults));
        _totalVentilationHeatLoss = info.GetBackingFieldValue<double>(nameof(_totalVentilationHeatLoss));
    }

    private void LoadLatestVersion(SerializationInfo info)
    {
        // Version 2 is a superset of version 1, so the shared fields are loaded first and only the
        // two temperatures are read on top.
        ConvertFromVersionOneToLatestVersion(info);
        _returnAirToHeatRecoveryTemperature = info.GetBackingFieldValue<double?>(nameof(_returnAirToHeatRecoveryTemperature));
        _airTemperatureAfterHeatRecovery = info.GetBackingFieldValue<double?>(nameof(_airTemperatureAfterHeatRecovery));
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // LatestVersion is written rather than _version; the deserializing constructor sets both
        // to the same value.
        info.AddValue(nameof(_version), LatestVersion);

        info.AddBackingFieldValue(nameof(_ventilationRequirementRate),
            _ventilationRequirementRate);
        info.AddBackingFieldValue(nameof(_ventilationRequirementRateUnit),
            _ventilationRequirementRateUnit);
        info.AddBackingFieldValue(nameof(_ventilationRequirementAdditionalValue),
            _ventilationRequirementAdditionalValue);
        info.AddBackingFieldValue(nameof(_ventilationLossResults), _ventilationLossResults);
        // These two keys exist only in version 2 streams, which is why
        // ConvertFromVersionOneToLatestVersion does not read them.
        info.AddBackingFieldValue(nameof(_returnAirToHeatRecoveryTemperature), _returnAirToHeatRecoveryTemperature);
        info.AddBackingFieldValue(nameof(_airTemperatureAfterHeatRecovery), _airTemperatureAfterHeatRecovery);
        info.AddBackingFieldValue(nameof(_totalVentilationHeatLoss), _totalVentilationHeatLoss);
    }

    #endregion

    private double? _ventilationRequirementRate;

    /// <summary>
    ///     Gets or sets the ventilation requirement flow rate.
    /// </summary>
    [Visible(false, false)]
    public double? VentilationRequirementRate
    {
        get => _ventilationRequirementRate;
        set => _ventilationRequirementRate = value;
    }

    private ResultsFlowRateUnit? _ventilationRequirementRateUnit;

    /// <summary>
    ///     Gets or sets the ventilation requirement flow rate unit.
    /// </summary>
    [Visible(false, false)]
    public ResultsFlowRateUnit? VentilationRequirementRateUnit
    {
        get => _ventilationRequirementRateUnit;
        set => _ventilationRequirementRateUnit = value;
    }

    /// <summary>
    ///     Gets the ventilation requirement flow rate format.
    /// </summary>
    [Visible(false, false)]
    public string VentilationRequirementFlowRateFormat =>
        VentilationRequirementRateUnit.HasValue
            ? GetFlowRateFormat(VentilationRequirementRateUnit.Value)
            : null;

    /// <summary>
    ///     Gets the ventilation requirement flow rate as text.
    /// </summary>
    [Visible(false, false)]
    public string VentilationRequirementRateAsText =>
        VentilationRequirementRate?.ToString(VentilationRequirementFlowRateFormat, CultureInfo.CurrentUICulture);

    private double? _ventilationRequirementAdditionalValue;

    /// <summary>
    ///     Gets or sets the ventilation requirement additional value, for instance the areaload or provided persons.
    /// </summary>
    [Visible(false, false)]
    public double? VentilationRequirementAdditionalValue
    {
        get => _ventilationRequirementAdditionalValue;
        set => _ventilationRequirementAdditionalValue = value;
    }

    /// <summary>
    /// Null when no unit is set; VentilationRequirementAdditionalValueAsText then passes null to
    /// ToString, which formats with the general format.
    /// </summary>
    [Visible(false, false)]
    public string VentilationRequirementFlowAdditionalValueFormat =>
        VentilationRequirementRateUnit.HasValue
            ? GetFlowAdditionalValueFormat(VentilationRequirementRateUnit.Value)
            : null;

    [Visible(false, false)]
    public string VentilationRequirementAdditionalValueAsText
    {
        get
        {
            // Returns an empty string for a missing value, whereas
            // VentilationRequirementRateAsText returns null in that case.
            if (!VentilationRequirementAdditionalValue.HasValue)
            {
                return string.Empty;
            }

            return VentilationRequirementAdditionalValue.Value.ToString(VentilationRequirementFlowAdditionalValueFormat, CultureInfo.CurrentUICulture);
        }
    }

    private List<VentilationLossResults2023> _ventilationLossResults;

    /// <summary>
    /// Exposes the list object itself, so callers add or remove per-source results directly on it.
    /// </summary>
    [Visible(false, false)]
    public List<VentilationLossResults2023> VentilationLossResults => _ventilationLossResults;

    private double? _returnAirToHeatRecoveryTemperature;

    /// <summary>
    ///     Gets or sets the temperature of the ventilated air returning from the ventilation system with heat recovery functionality.<br/>
    ///     <c>NULL</c> if ventilation system has no heat recovery functionality.
    /// </summary>
    [Display(Name = "ReturnAirToHeatRecoveryTemperatureCaption", GroupName = "HeatLoss2023",
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, nameof(ReturnAirToHeatRecoveryTemperatureIsVisible))]
    public double? ReturnAirToHeatRecoveryTemperature
    {
        get => _returnAirToHeatRecoveryTemperature;
        set => _returnAirToHeatRecoveryTemperature = value;
    }

    /// <summary>
    /// Named by the Visible attribute on ReturnAirToHeatRecoveryTemperature; returns true only when
    /// a temperature is set.
    /// </summary>
    private bool ReturnAirToHeatRecoveryTemperatureIsVisible()
    {
        return ReturnAirToHeatRecoveryTemperature != null;
    }

    private double? _airTemperatureAfterHeatRecovery;

    /// <summary>
    ///     Gets or sets the temperature of the ventilated air after returning from the ventilation system with heat recovery functionality.<br/>
    ///     <c>NULL</c> if ventilation system has no heat recovery functionality.
    /// </summary>
    [Display(Name = "AirTemperatureAfterHeatRecoveryCaption", GroupName = "HeatLoss2023",
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
    [Visible(false, nameof(AirTemperatureAfterHeatRecoveryIsVisible))]
    public double? AirTemperatureAfterHeatRecovery
    {
        get => _airTemperatureAfterHeatRecovery;
        set => _airTemperatureAfterHeatRecovery = value;
    }

    /// <summary>
    /// Named by the Visible attribute on AirTemperatureAfterHeatRecovery; returns true only when a
    /// temperature is set.
    /// </summary>
    private bool AirTemperatureAfterHeatRecoveryIsVisible()
    {
        return AirTemperatureAfterHeatRecovery != null;
    }

    private double _totalVentilationHeatLoss;

    /// <summary>
    /// Stored as set by the caller and never recomputed from the entries in VentilationLossResults.
    /// </summary>
    [Visible(false, false)]
    public double TotalVentilationHeatLoss
    {
        get => _totalVentilationHeatLoss;
        set => _totalVentilationHeatLoss = value;
    }

    /// <summary>
    /// Maps a flow rate unit to its resource format string, used to format both the room
    /// requirement rate and each per-source rate. A unit with no case here throws
    /// ArgumentOutOfRangeException, so any new unit needs a case both here and in
    /// GetFlowAdditionalValueFormat.
    /// </summary>
    internal static string GetFlowRateFormat(ResultsFlowRateUnit flowRateUnit)
    {
        switch (flowRateUnit)
        {
            case ResultsFlowRateUnit.PerHour:
                return Resources.VentilationLoss_FlowRateFormat_PerHour;
            case ResultsFlowRateUnit.DeciMeter3PerSec:
                return Resources.VentilationLoss_FlowRateFormat_DeciMeter3PerSec;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                return Resources.VentilationLoss_FlowRateFormat_DeciMeter3PerSecPerMeter2Floor;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2UsageArea:
                return Resources.VentilationLoss_FlowRateFormat_DeciMeter3PerSecPerMeter2UsageArea;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerPerson:
                return Resources.VentilationLoss_FlowRateFormat_DeciMeter3PerSecPerPerson;
            case ResultsFlowRateUnit.Meter3PerSec:
                return Resources.VentilationLoss_FlowRateFormat_Meter3PerSec;
            case ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor:
                return Resources.VentilationLoss_FlowRateFormat_Meter3PerSecPerMeter2Floor;
            case ResultsFlowRateUnit.Meter3PerHour:
                return Resources.VentilationLoss_FlowRateFormat_Meter3PerHour;
            default:
                throw new ArgumentOutOfRangeException(nameof(flowRateUnit), flowRateUnit, null);
        }
    }

    /// <summary>
    /// Chooses the format for the additional value that goes with a unit. For example,
    /// DeciMeter3PerSecPerPerson returns the per-person format, while Meter3PerHour returns an
    /// empty string, which makes double.ToString fall back to the general format.
    /// </summary>
    internal static string GetFlowAdditionalValueFormat(ResultsFlowRateUnit flowRateUnit)
    {
        switch (flowRateUnit)
        {
            case ResultsFlowRateUnit.PerHour:
                return Resources.VentilationLoss_AdditionalValueFormat_PerMeter3_2023;
            case ResultsFlowRateUnit.DeciMeter3PerSec:
            case ResultsFlowRateUnit.Meter3PerSec:
            case ResultsFlowRateUnit.Meter3PerHour:
                // These units have no per-area, per-volume or per-person part, so no specific
                // additional value format is given.
                return string.Empty;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerPerson:
                return Resources.VentilationLoss_AdditionalValueFormat_PerPerson_2023;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
            // Both floor-area units share one format, whether the rate is in cubic decimetres or
            // cubic metres.
            case ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor:
                return Resources.VentilationLoss_AdditionalValueFormat_PerMeter2Floor_2023;
            case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2UsageArea:
                return Resources.VentilationLoss_AdditionalValueFormat_PerMeter2UsageArea_2023;
            default:
                throw new ArgumentOutOfRangeException(nameof(flowRateUnit), flowRateUnit, null);
        }
    }
}
