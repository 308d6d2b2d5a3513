using System;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// One ventilation source of a room: its rate and unit, optional additional value, origin, air
/// temperature and heat loss. Instances are stored inside VentilationLossRoomResults2023.
/// </summary>
[Serializable]
public class VentilationLossResults2023 : ISerializable
{
    #region Serialization

    private const int LatestVersion = 1; // For new object, set to actual latest version.
    private readonly int _version; // For new object, set equal to actual latest version.

    /// <summary>
    ///     Initializes a new instance of the <see cref="VentilationLossResults2023" /> class.
    /// </summary>
    public VentilationLossResults2023()
    {
        // For new objects (i.e. not those that are deserialized), the version should always be the actual latest version.
        _version = LatestVersion;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="VentilationLossResults2023" /> class.
    /// </summary>
    /// <param name="info">The serialization info.</param>
    /// <param name="context">The serialization context.</param>
    protected VentilationLossResults2023(SerializationInfo info, StreamingContext context)
    {
        // GetInt32 throws a SerializationException when the stream has no version entry, so every
        // saved form of this class must have written one.
        _version = info.GetInt32(nameof(_version));
        // Only version 1 is known. For any other number nothing is loaded and every field keeps
        // its default: false, 0, null, or the enum's zero value.
        if (_version == 1)
        {
            LoadLatestVersion(info);
        }
        else
        {
            // Unknown serialization version encountered. Use default values.
        }

        // The version is reset after loading so the object always counts as the latest version.
        // GetObjectData writes LatestVersion in any case.
        _version = LatestVersion;
    }

    /// <summary>
    /// The field names are the serialization keys. Renaming a field without a new version branch
    /// makes older saved results unreadable.
    /// </summary>
    private void LoadLatestVersion(SerializationInfo info)
    {
        _isSupplement = info.GetBackingFieldValue<bool>(nameof(_isSupplement));
        _ventilationRate = info.GetBackingFieldValue<double>(nameof(_ventilationRate));
        _ventilationRateUnit = info.GetBackingFieldValue<ResultsFlowRateUnit>(nameof(_ventilationRateUnit));
        _ventilationAdditionalValue = info.GetBackingFieldValue<double?>(nameof(_ventilationAdditionalValue));
        _ventilationOrigin = info.GetBackingFieldValue<ResultsVentilationOrigin>(nameof(_ventilationOrigin));
        _ventilationOriginRoom = info.GetBackingFieldValue<string>(nameof(_ventilationOriginRoom));
        _ventilationTemperature = info.GetBackingFieldValue<double>(nameof(_ventilationTemperature));
        _ventilationHeatLoss = info.GetBackingFieldValue<double>(nameof(_ventilationHeatLoss));
    }

    /// <summary>
    /// The keys written here must match those read in LoadLatestVersion. A new field needs a higher
    /// LatestVersion and a branch in the deserialization constructor, so that older streams without
    /// the key still load.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue(nameof(_version), LatestVersion);

        info.AddBackingFieldValue(nameof(_isSupplement), _isSupplement);
        info.AddBackingFieldValue(nameof(_ventilationRate), _ventilationRate);
        info.AddBackingFieldValue(nameof(_ventilationRateUnit), _ventilationRateUnit);
        info.AddBackingFieldValue(nameof(_ventilationAdditionalValue), _ventilationAdditionalValue);
        info.AddBackingFieldValue(nameof(_ventilationOrigin), _ventilationOrigin);
        info.AddBackingFieldValue(nameof(_ventilationOriginRoom), _ventilationOriginRoom);
        info.AddBackingFieldValue(nameof(_ventilationTemperature), _ventilationTemperature);
        info.AddBackingFieldValue(nameof(_ventilationHeatLoss), _ventilationHeatLoss);
    }

    #endregion

    private bool _isSupplement;

    /// <summary>
    ///     Gets a value indicating whether this result is a ventilation supplement or not.
    /// </summary>
    [Visible(false, false)]
    public bool IsSupplement
    {
        get => _isSupplement;
        set => _isSupplement = value;
    }

    /// <summary>
    ///     Gets the caption for the ventilation source in the result properties pane.
    /// </summary>
    [Visible(false, false)]
    public string IsSupplementCaption => IsSupplement
        ? Resources.VentilationSupplementCaption
        : Resources.VentilationCaption;

    private double _ventilationRate;

    /// <summary>
    ///     Gets or sets the ventilation rate.
    /// </summary>
    [Visible(false, false)]
    public double VentilationRate
    {
        get => _ventilationRate;
        set => _ventilationRate = value;
    }

    private ResultsFlowRateUnit _ventilationRateUnit;

    /// <summary>
    ///     Gets or sets the ventilation rate unit.
    /// </summary>
    [Visible(false, false)]
    public ResultsFlowRateUnit VentilationRateUnit
    {
        get => _ventilationRateUnit;
        set => _ventilationRateUnit = value;
    }

    /// <summary>
    ///     Gets the ventilation flow rate format.
    /// </summary>
    [Visible(false, false)]
    public string VentilationFlowRateFormat => VentilationLossRoomResults2023.GetFlowRateFormat(VentilationRateUnit);

    /// <summary>
    ///     Gets the ventilation rate as text.
    /// </summary>
    [Visible(false, false)]
    public string VentilationRateAsText => VentilationRate.ToString(VentilationFlowRateFormat, CultureInfo.CurrentUICulture);

    private double? _ventilationAdditionalValue;

    /// <summary>
    ///     Gets or sets the ventilation additional value, for instance the areaload or provided persons.
    /// </summary>
    [Visible(false, false)]
    public double? VentilationAdditionalValue
    {
        get => _ventilationAdditionalValue;
        set => _ventilationAdditionalValue = value;
    }

    /// <summary>
    /// Units with no per-quantity value (for example Meter3PerHour) give an empty format, and
    /// ToString then falls back to the general number format.
    /// </summary>
    [Visible(false, false)]
    public string VentilationFlowAdditionalValueFormat =>
        VentilationLossRoomResults2023.GetFlowAdditionalValueFormat(VentilationRateUnit);

    /// <summary>
    ///     Gets the ventilation additional value as text.
    /// </summary>
    [Visible(false, false)]
    public string VentilationAdditionalValueAsText
    {
        get
        {
            // A missing additional value shows as empty text instead of being formatted.
            if (!VentilationAdditionalValue.HasValue)
            {
                return string.Empty;
            }

            return VentilationAdditionalValue.Value.ToString(VentilationFlowAdditionalValueFormat, CultureInfo.CurrentUICulture);
        }
    }

    private ResultsVentilationOrigin _ventilationOrigin;

    /// <summary>
    ///     Gets or sets the ventilation origin.
    /// </summary>
    [Visible(false, false)]
    public ResultsVentilationOrigin VentilationOrigin
    {
        get => _ventilationOrigin;
        set => _ventilationOrigin = value;
    }

    private string _ventilationOriginRoom;

    /// <summary>
    ///     Gets or sets the ventilation origin room name, which is only relevant if <see cref="VentilationOrigin" /> is equal
    ///     to <see cref="ResultsVentilationOrigin.Room" />.
    /// </summary>
    [Visible(false, false)]
    public string VentilationOriginRoom
    {
        get => _ventilationOriginRoom;
        set => _ventilationOriginRoom = value;
    }

    /// <summary>
    ///     Gets the ventilation origin as text.
    /// </summary>
    [Visible(false, false)]
    public string VentilationOriginAsText
    {
        get
        {
            var originAsText = VentilationOrigin.GetDisplayName();
            // The room name is only added when the origin is Room. A null name is formatted as
            // empty text.
            return VentilationOrigin == ResultsVentilationOrigin.Room
                ? string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.VentilationOriginRoomAsTextFormat,
                    originAsText,
                    VentilationOriginRoom)
                : originAsText;
        }
    }

    private double _ventilationTemperature;

    /// <summary>
    ///     Gets or sets the temperature of the ventilated air.
    /// </summary>
    [Visible(false, false)]
    public double VentilationTemperature
    {
        get => _ventilationTemperature;
        set => _ventilationTemperature = value;
    }

    private double _ventilationHeatLoss;

    /// <summary>
    ///     Gets or sets the heat loss by ventilation.
    /// </summary>
    [Visible(false, false)]
    public double VentilationHeatLoss
    {
        get => _ventilationHeatLoss;
        set => _ventilationHeatLoss = value;
    }
}
