/*
 * Holds one room's ventilation heat loss results: an infiltration part, a list of per-entry
 * ventilation loss results, an optional requirement and supplement part, and a stored total.
 * Calling code sets the values through properties. The text properties turn them into display
 * strings by choosing a number format from the flow rate unit through the two static helpers.
 * Custom serialization writes a version number and then every field under its own name. The
 * serialization constructor reads the fields back only when the stored version matches the latest
 * one. VentilationHeatLoss is worked out on each read, while TotalVentilationHeatLoss is kept
 * exactly as set.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Gardavik.Elements.Common;
    using ComponentModel.DataAnnotations;

    /// <summary>
    /// Because of [Serializable] together with ISerializable, formatters that support ISerializable
    /// write through GetObjectData and read through the protected (SerializationInfo,
    /// StreamingContext) constructor instead of copying the fields themselves.
    /// </summary>
    [Serializable]
    public class VentilationLossRoomResults : ISerializable
    {
        /// <summary>
        /// GetObjectData writes this version, and it is the only version the serialization
        /// constructor loads. If it is raised without a matching load branch, data written under
        /// the old number is no longer read.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Readonly and assigned only in the constructors, where it always ends as LatestVersion.
        /// GetObjectData writes the constant, not this field.
        /// </summary>
        private readonly int _version;
        #region infiltration
        private double _infiltrationRate;
        private ResultsFlowRateUnit _infiltrationRateUnit;
        /// <summary>
        /// Optional value. InfiltrationAdditionalValueAsText returns an empty string while it is
        /// null.
        /// </summary>
        private double? _infiltrationAdditionalValue;
        private ResultsVentilationOrigin _infiltrationOrigin;
        /// <summary>
        /// Shown only when the origin is Room, as part of InfiltrationOriginAsText.
        /// </summary>
        private string _infiltrationOriginRoom;
        private double _infiltrationTemperature;
        private double _infiltrationHeatLoss;
        /// <summary>
        /// Non-nullable, so its default of false makes InfiltrationIgnoreAsText show the ignored
        /// notice until the flag is set to true.
        /// </summary>
        private bool _infiltrationIsCalculated;
        #endregion
        #region ventilation loss
        /// <summary>
        /// Entries that VentilationHeatLoss sums. The public constructor creates the list empty,
        /// and deserialization replaces it with the stored list.
        /// </summary>
        private List<VentilationLossResults> _ventilationLossResults;
        #endregion
        #region ventilation supplement
        /// <summary>
        /// Every requirement and supplement field is nullable, so a room without a requirement
        /// keeps them null. The matching text properties then return null or an empty string
        /// instead of formatting.
        /// </summary>
        private double? _ventilationRequirementRate;
        private ResultsFlowRateUnit? _ventilationRequirementRateUnit;
        private double? _ventilationRequirementAdditionalValue;
        private double? _ventilationRequirementSupplementRate;
        private ResultsFlowRateUnit? _ventilationRequirementSupplementRateUnit;
        private double? _ventilationRequirementSupplementAdditionalValue;
        private ResultsVentilationOrigin? _ventilationRequirementSupplementOrigin;
        private string _ventilationRequirementSupplementOriginRoom;
        private double? _ventilationRequirementSupplementTemperature;
        /// <summary>
        /// Added into VentilationHeatLoss, counting as 0 while null.
        /// </summary>
        private double? _ventilationRequirementSupplementHeatLoss;
        /// <summary>
        /// Three-state flag read by VentilationRequirementSupplementIgnoreAsText: only false
        /// produces the ignored notice.
        /// </summary>
        private bool? _ventilationRequirementSupplementIsCalculated;
        #endregion
        #region total
        /// <summary>
        /// Stored separately from VentilationHeatLoss. Nothing in this class recomputes it from the
        /// other fields.
        /// </summary>
        private double _totalVentilationHeatLoss;
        #endregion

        #region constructors

        /// <summary>
        /// Starts with an empty list so that VentilationHeatLoss and callers adding entries work on
        /// a new instance. All other fields keep their defaults until they are set.
        /// </summary>
        public VentilationLossRoomResults()
        {
            _ventilationLossResults = new List<VentilationLossResults>();
            _version = LatestVersion;
        }

        /// <summary>
        /// Called by the serializer, and it reads the version first. With the latest version it
        /// loads every field. With any other version every field keeps its type default: null for
        /// the list, strings and nullables, 0 or false otherwise.
        /// </summary>
        protected VentilationLossRoomResults(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            // Brings the field to the latest version whichever branch ran; a readonly field may
            // still be assigned inside a constructor.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads each field under the key nameof produces, which is the same key GetObjectData
        /// writes. Renaming a field therefore changes its key, and data stored under the old name
        /// no longer matches. Each read asks for the field's own declared type.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _infiltrationRate = info.GetBackingFieldValue<double>(nameof(_infiltrationRate));
            _infiltrationRateUnit = info.GetBackingFieldValue<ResultsFlowRateUnit>(nameof(_infiltrationRateUnit));
            _infiltrationAdditionalValue = info.GetBackingFieldValue<double?>(nameof(_infiltrationAdditionalValue));
            _infiltrationOrigin = info.GetBackingFieldValue<ResultsVentilationOrigin>(nameof(_infiltrationOrigin));
            _infiltrationOriginRoom = info.GetBackingFieldValue<string>(nameof(_infiltrationOriginRoom));
            _infiltrationTemperature = info.GetBackingFieldValue<double>(nameof(_infiltrationTemperature));
            _infiltrationHeatLoss = info.GetBackingFieldValue<double>(nameof(_infiltrationHeatLoss));
            _infiltrationIsCalculated = info.GetBackingFieldValue<bool>(nameof(_infiltrationIsCalculated));
            _ventilationLossResults = info.GetBackingFieldValue<List<VentilationLossResults>>(nameof(_ventilationLossResults));
            _ventilationRequirementRate = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementRate));
            _ventilationRequirementRateUnit = info.GetBackingFieldValue<ResultsFlowRateUnit?>(nameof(_ventilationRequirementRateUnit));
            _ventilationRequirementAdditionalValue = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementAdditionalValue));
            _ventilationRequirementSupplementRate = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementSupplementRate));
            _ventilationRequirementSupplementRateUnit = info.GetBackingFieldValue<ResultsFlowRateUnit?>(nameof(_ventilationRequirementSupplementRateUnit));
            _ventilationRequirementSupplementAdditionalValue = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementSupplementAdditionalValue));
            _ventilationRequirementSupplementOrigin = info.GetBackingFieldValue<ResultsVentilationOrigin?>(nameof(_ventilationRequirementSupplementOrigin));
            _ventilationRequirementSupplementOriginRoom = info.GetBackingFieldValue<string>(nameof(_ventilationRequirementSupplementOriginRoom));
            _ventilationRequirementSupplementTemperature = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementSupplementTemperature));
            _ventilationRequirementSupplementHeatLoss = info.GetBackingFieldValue<double?>(nameof(_ventilationRequirementSupplementHeatLoss));
            _ventilationRequirementSupplementIsCalculated = info.GetBackingFieldValue<bool?>(nameof(_ventilationRequirementSupplementIsCalculated));
            _totalVentilationHeatLoss = info.GetBackingFieldValue<double>(nameof(_totalVentilationHeatLoss));
        }

        #endregion

        #region serialization

        /// <summary>
        /// Writes the version under the literal key "_version", then every field under its nameof
        /// name, grouped as the fields are declared. The method is virtual, so a derived class can
        /// override it.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            #region infiltration
            info.AddBackingFieldValue(nameof(_infiltrationRate), _infiltrationRate);
            info.AddBackingFieldValue(nameof(_infiltrationRateUnit), _infiltrationRateUnit);
            info.AddBackingFieldValue(nameof(_infiltrationAdditionalValue), _infiltrationAdditionalValue);
            info.AddBackingFieldValue(nameof(_infiltrationOrigin), _infiltrationOrigin);
            info.AddBackingFieldValue(nameof(_infiltrationOriginRoom), _infiltrationOriginRoom);
            info.AddBackingFieldValue(nameof(_infiltrationTemperature), _infiltrationTemperature);
            info.AddBackingFieldValue(nameof(_infiltrationHeatLoss), _infiltrationHeatLoss);
            info.AddBackingFieldValue(nameof(_infiltrationIsCalculated), _infiltrationIsCalculated);
            #endregion
            #region ventilation loss
            info.AddBackingFieldValue(nameof(_ventilationLossResults), _ventilationLossResults);
            #endregion
            #region ventilation supplement
            info.AddBackingFieldValue(nameof(_ventilationRequirementRate), _ventilationRequirementRate);
            info.AddBackingFieldValue(nameof(_ventilationRequirementRateUnit), _ventilationRequirementRateUnit);
            info.AddBackingFieldValue(nameof(_ventilationRequirementAdditionalValue), _ventilationRequirementAdditionalValue);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementRate), _ventilationRequirementSupplementRate);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementRateUnit), _ventilationRequirementSupplementRateUnit);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementAdditionalValue), _ventilationRequirementSupplementAdditionalValue);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementOrigin), _ventilationRequirementSupplementOrigin);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementOriginRoom), _ventilationRequirementSupplementOriginRoom);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementTemperature), _ventilationRequirementSupplementTemperature);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementHeatLoss), _ventilationRequirementSupplementHeatLoss);
            info.AddBackingFieldValue(nameof(_ventilationRequirementSupplementIsCalculated), _ventilationRequirementSupplementIsCalculated);
            #endregion
            #region total
            info.AddBackingFieldValue(nameof(_totalVentilationHeatLoss), _totalVentilationHeatLoss);
            #endregion
        }

        #endregion

        #region infiltration general

        [Visible(false)]
        public double InfiltrationRate
        {
            get { return _infiltrationRate; }
            set { _infiltrationRate = value; }
        }

        [Visible(false)]
        public ResultsFlowRateUnit InfiltrationRateUnit
        {
            get { return _infiltrationRateUnit; }
            set { _infiltrationRateUnit = value; }
        }

        /// <summary>
        /// Chooses the number format for InfiltrationRate from its unit. A unit that
        /// GetFlowRateFormat does not list makes it throw ArgumentOutOfRangeException.
        /// </summary>
        [Visible(false)]
        public string InfiltrationFlowRateFormat
        {
            get
            {
                return GetFlowRateFormat(InfiltrationRateUnit);
            }
        }

        /// <summary>
        /// Formats with CurrentUICulture, so the decimal separator follows the UI language.
        /// Example: the unit Meter3PerHour selects the VentilationLoss_FlowRateFormat_Meter3PerHour
        /// resource as the format string.
        /// </summary>
        [Visible(false)]
        public string InfiltrationRateAsText
        {
            get
            {
                return InfiltrationRate.ToString(InfiltrationFlowRateFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        [Visible(false)]
        public double? InfiltrationAdditionalValue
        {
            get { return _infiltrationAdditionalValue; }
            set { _infiltrationAdditionalValue = value; }
        }

        /// <summary>
        /// Unlike the rate format, this can be an empty string, for units such as Meter3PerSec that
        /// have no per-quantity reference.
        /// </summary>
        [Visible(false)]
        public string InfiltrationFlowAdditionalValueFormat
        {
            get
            {
                return GetFlowAdditionalValueFormat(InfiltrationRateUnit);
            }
        }

        /// <summary>
        /// Returns an empty string when no additional value is set. An empty format string makes
        /// double.ToString fall back to the general "G" format. So with a Meter3PerSec unit, a
        /// value of 2.5 prints in general notation for the current UI culture.
        /// </summary>
        [Visible(false)]
        public string InfiltrationAdditionalValueAsText
        {
            get
            {
                if (!InfiltrationAdditionalValue.HasValue) return string.Empty;
                return InfiltrationAdditionalValue.Value.ToString(InfiltrationFlowAdditionalValueFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        [Visible(false)]
        public ResultsVentilationOrigin InfiltrationOrigin
        {
            get { return _infiltrationOrigin; }
            set { _infiltrationOrigin = value; }
        }

        [Visible(false)]
        public string InfiltrationOriginRoom
        {
            get { return _infiltrationOriginRoom; }
            set { _infiltrationOriginRoom = value; }
        }

        /// <summary>
        /// Starts from the origin's display name. For the Room origin it fills the
        /// VentilationOriginRoomAsTextFormat resource with that name and InfiltrationOriginRoom.
        /// This string.Format uses CurrentCulture, while the numeric texts use CurrentUICulture.
        /// </summary>
        [Visible(false)]
        public string InfiltrationOriginAsText
        {
            get
            {
                var text = InfiltrationOrigin.GetDisplayName();
                if (InfiltrationOrigin == ResultsVentilationOrigin.Room)
                {
                    return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        Properties.Resources.VentilationOriginRoomAsTextFormat, text,
                        InfiltrationOriginRoom);
                }
                return text;
            }
        }

        [Visible(false)]
        public double InfiltrationTemperature
        {
            get { return _infiltrationTemperature; }
            set { _infiltrationTemperature = value; }
        }

        /// <summary>
        /// Display metadata: a caption and a short caption from PublicResources, the unit W, the
        /// format "0" (no decimals) and "---" shown for null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Properties.PublicResources.InfiltrationHeatLossCaption),
             ShortName = nameof(Properties.PublicResources.InfiltrationHeatLossShortCaption),
             ResourceType = typeof(Properties.PublicResources)),
         UnitOfMeasurement(UnitOfMeasurement = "W"),
         MemberDisplayFormat(DataFormatString = "0",
             NullDisplayText = "---"),
         Visible(false, true)]
        public double InfiltrationHeatLoss
        {
            get { return _infiltrationHeatLoss; }
            set { _infiltrationHeatLoss = value; }
        }

        #endregion
        #region ventilation loss general

        /// <summary>
        /// Worked out on every read and neither stored nor serialized. It is the sum of each list
        /// entry's VentilationHeatLoss plus the supplement heat loss, with a null supplement
        /// counting as 0. Example: entries of 120 and 80 with no supplement give 200, and a
        /// supplement of 30 gives 230. Infiltration is not part of this sum.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Properties.PublicResources.VentilationHeatLossCaption),
             ShortName = nameof(Properties.PublicResources.VentilationHeatLossShortCaption),
             ResourceType = typeof(Properties.PublicResources)),
         UnitOfMeasurement(UnitOfMeasurement = "W"),
         MemberDisplayFormat(DataFormatString = "0",
             NullDisplayText = "---"),
         Visible(false, true)]
        public double VentilationHeatLoss
        {
            get { return VentilationLossResults.Sum(x => x.VentilationHeatLoss) + VentilationRequirementSupplementHeatLoss.GetValueOrDefault(); }
        }

        [Visible(false)]
        public bool InfiltrationIsCalculated
        {
            get { return _infiltrationIsCalculated; }
            set { _infiltrationIsCalculated = value; }
        }

        /// <summary>
        /// Empty when infiltration is calculated; otherwise it is the
        /// IsIgnoredInTotalVentilationHeatLoss resource text.
        /// </summary>
        [Visible(false)]
        public string InfiltrationIgnoreAsText
        {
            get
            {
                var ignoredText = Properties.Resources.IsIgnoredInTotalVentilationHeatLoss;
                if (InfiltrationIsCalculated) return string.Empty;
                return ignoredText;
            }
        }
        #endregion

        #region ventilation requirements
        /// <summary>
        /// Getter only: callers add or remove entries on the returned list itself, and those
        /// changes feed straight into VentilationHeatLoss.
        /// </summary>
        [Visible(false)]
        public List<VentilationLossResults> VentilationLossResults
        {
            get { return _ventilationLossResults; }
        }

        [Visible(false)]
        public double? VentilationRequirementRate
        {
            get { return _ventilationRequirementRate; }
            set { _ventilationRequirementRate = value; }
        }

        [Visible(false)]
        public ResultsFlowRateUnit? VentilationRequirementRateUnit
        {
            get { return _ventilationRequirementRateUnit; }
            set { _ventilationRequirementRateUnit = value; }
        }

        /// <summary>
        /// Null when no requirement unit is set, so a missing unit never reaches the helper and
        /// cannot make it throw.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementFlowRateFormat
        {
            get
            {
                if (!VentilationRequirementRateUnit.HasValue) return null;
                return GetFlowRateFormat(VentilationRequirementRateUnit.Value);
            }
        }

        /// <summary>
        /// Returns null, not an empty string, when no rate is set. If a rate exists without a unit,
        /// the format is null and double.ToString uses the general "G" format.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementRateAsText
        {
            get
            {
                if (!VentilationRequirementRate.HasValue) return null;
                return VentilationRequirementRate.GetValueOrDefault().ToString(
                    VentilationRequirementFlowRateFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        [Visible(false)]
        public double? VentilationRequirementAdditionalValue
        {
            get { return _ventilationRequirementAdditionalValue; }
            set { _ventilationRequirementAdditionalValue = value; }
        }

        /// <summary>
        /// Null for a missing unit; otherwise it uses the same per-unit mapping as the infiltration
        /// additional value.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementFlowAdditionalValueFormat
        {
            get
            {
                if (!VentilationRequirementRateUnit.HasValue) return null;
                return GetFlowAdditionalValueFormat(VentilationRequirementRateUnit.Value);
            }
        }

        /// <summary>
        /// Returns an empty string for a null value, whereas the rate text returns null. A null or
        /// empty format prints the value in general format.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementAdditionalValueAsText
        {
            get
            {
                if (!VentilationRequirementAdditionalValue.HasValue) return string.Empty;
                return VentilationRequirementAdditionalValue.Value.ToString(
                    VentilationRequirementFlowAdditionalValueFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        #endregion
        #region ventilation requirements supplement

        [Visible(false)]
        public double? VentilationRequirementSupplementRate
        {
            get { return _ventilationRequirementSupplementRate; }
            set { _ventilationRequirementSupplementRate = value; }
        }

        [Visible(false)]
        public ResultsFlowRateUnit? VentilationRequirementSupplementRateUnit
        {
            get { return _ventilationRequirementSupplementRateUnit; }
            set { _ventilationRequirementSupplementRateUnit = value; }
        }

        /// <summary>
        /// Null for a missing supplement unit; otherwise it comes from the shared rate format
        /// mapping.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementFlowRateFormat
        {
            get
            {
                if (!VentilationRequirementSupplementRateUnit.HasValue) return null;
                return GetFlowRateFormat(VentilationRequirementSupplementRateUnit.Value);
            }
        }

        /// <summary>
        /// Follows the same rule as the requirement rate text: null when the supplement rate is
        /// unset, and general format when only the unit is missing.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementRateAsText
        {
            get
            {
                if (!VentilationRequirementSupplementRate.HasValue) return null;
                return VentilationRequirementSupplementRate.GetValueOrDefault().ToString(
                    VentilationRequirementSupplementFlowRateFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        [Visible(false)]
        public double? VentilationRequirementSupplementAdditionalValue
        {
            get { return _ventilationRequirementSupplementAdditionalValue; }
            set { _ventilationRequirementSupplementAdditionalValue = value; }
        }

        /// <summary>
        /// Null for a missing supplement unit; an empty string for units that have no reference
        /// quantity.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementFlowAdditionalValueFormat
        {
            get
            {
                if (!VentilationRequirementSupplementRateUnit.HasValue) return null;
                return GetFlowAdditionalValueFormat(VentilationRequirementSupplementRateUnit.Value);
            }
        }

        /// <summary>
        /// Empty string when no supplement additional value is set.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementAdditionalValueAsText
        {
            get
            {
                if (!VentilationRequirementSupplementAdditionalValue.HasValue) return string.Empty;
                return VentilationRequirementSupplementAdditionalValue.Value.ToString(
                    VentilationRequirementSupplementFlowAdditionalValueFormat,
                    System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        [Visible(false)]
        public ResultsVentilationOrigin? VentilationRequirementSupplementOrigin
        {
            get { return _ventilationRequirementSupplementOrigin; }
            set { _ventilationRequirementSupplementOrigin = value; }
        }

        [Visible(false)]
        public string VentilationRequirementSupplementOriginRoom
        {
            get { return _ventilationRequirementSupplementOriginRoom; }
            set { _ventilationRequirementSupplementOriginRoom = value; }
        }

        /// <summary>
        /// Null when no origin is set. The Room origin adds the supplement's room name through the
        /// same format resource that the infiltration origin uses.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementOriginAsText
        {
            get
            {
                if (!VentilationRequirementSupplementOrigin.HasValue) return null;
                var text = VentilationRequirementSupplementOrigin.Value.GetDisplayName();
                if (VentilationRequirementSupplementOrigin.GetValueOrDefault() == ResultsVentilationOrigin.Room)
                {
                    return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        Properties.Resources.VentilationOriginRoomAsTextFormat,
                        text,
                        VentilationRequirementSupplementOriginRoom);
                }
                return text;
            }
        }
        [Visible(false)]
        public double? VentilationRequirementSupplementTemperature
        {
            get { return _ventilationRequirementSupplementTemperature; }
            set { _ventilationRequirementSupplementTemperature = value; }
        }
        /// <summary>
        /// Read by VentilationHeatLoss, where null adds nothing.
        /// </summary>
        [Visible(false)]
        public double? VentilationRequirementSupplementHeatLoss
        {
            get { return _ventilationRequirementSupplementHeatLoss; }
            set { _ventilationRequirementSupplementHeatLoss = value; }
        }

        [Visible(false)]
        public bool? VentilationRequirementSupplementIsCalculated
        {
            get { return _ventilationRequirementSupplementIsCalculated; }
            set { _ventilationRequirementSupplementIsCalculated = value; }
        }

        /// <summary>
        /// Covers three cases: a null flag or true gives an empty string, and false gives the
        /// ignored notice. An unset flag therefore shows no notice, unlike the non-nullable
        /// infiltration flag, whose default of false does show it.
        /// </summary>
        [Visible(false)]
        public string VentilationRequirementSupplementIgnoreAsText
        {
            get
            {
                var ignoredText = Properties.Resources.IsIgnoredInTotalVentilationHeatLoss;
                if (!VentilationRequirementSupplementIsCalculated.HasValue) return string.Empty;
                return VentilationRequirementSupplementIsCalculated.Value
                    ? string.Empty
                    : ignoredText;
            }
        }

        #endregion
        #region total

        /// <summary>
        /// Set by the calling code and serialized as it is; nothing here derives it from
        /// VentilationHeatLoss or from the infiltration values.
        /// </summary>
        [Visible(false)]
        public double TotalVentilationHeatLoss
        {
            get { return _totalVentilationHeatLoss; }
            set { _totalVentilationHeatLoss = value; }
        }
        #endregion total

        #region helper methods

        /// <summary>
        /// Maps each unit to one of four format resources by the leading part of its name: PerHour,
        /// the DeciMeter3PerSec group, the Meter3PerSec group or the Meter3PerHour group. Example:
        /// DeciMeter3PerSecPerPerson gets the DeciMeter3PerSec format. Any unlisted unit throws
        /// ArgumentOutOfRangeException, and every rate text with a unit reaches this method. A new
        /// ResultsFlowRateUnit member therefore needs a case here and in
        /// GetFlowAdditionalValueFormat.
        /// </summary>
        internal static string GetFlowRateFormat(ResultsFlowRateUnit flowRateUnit)
        {
            switch (flowRateUnit)
            {
                case ResultsFlowRateUnit.PerHour:
                    return Properties.Resources.VentilationLoss_FlowRateFormat_PerHour;
                case ResultsFlowRateUnit.DeciMeter3PerSec:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2UsageArea:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerPerson:
                    return Properties.Resources.VentilationLoss_FlowRateFormat_DeciMeter3PerSec;
                case ResultsFlowRateUnit.Meter3PerSec:
                case ResultsFlowRateUnit.Meter3PerSecPerPerson:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Facade:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Envelope:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter3:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2HabitableSpace:
                case ResultsFlowRateUnit.Meter3PerSecDwelling:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2EnvelopeWithoutFlatRoof:
                    return Properties.Resources.VentilationLoss_FlowRateFormat_Meter3PerSec;
                case ResultsFlowRateUnit.Meter3PerHour:
                case ResultsFlowRateUnit.Meter3PerHourPerPerson:
                    return Properties.Resources.VentilationLoss_FlowRateFormat_Meter3PerHour;
                default: throw new ArgumentOutOfRangeException("flowRateUnit", flowRateUnit, null);
            }
        }

        /// <summary>
        /// Maps each unit to the format for its additional value by the reference in its name: per
        /// m3 (PerHour and Meter3PerSecPerMeter3), per person, per floor m2, usage area, facade, or
        /// envelope (Meter3PerSecPerMeter2EnvelopeWithoutFlatRoof included).
        /// </summary>
        internal static string GetFlowAdditionalValueFormat(ResultsFlowRateUnit flowRateUnit)
        {
            switch (flowRateUnit)
            {
                case ResultsFlowRateUnit.PerHour:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter3:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerMeter3;
                case ResultsFlowRateUnit.DeciMeter3PerSec:
                case ResultsFlowRateUnit.Meter3PerSec:
                case ResultsFlowRateUnit.Meter3PerHour:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2HabitableSpace:
                case ResultsFlowRateUnit.Meter3PerSecDwelling:
                    // Units with no reference quantity return an empty string, including
                    // Meter3PerSecPerMeter2HabitableSpace and Meter3PerSecDwelling;
                    // double.ToString treats that string as general format.
                    return string.Empty;
                case ResultsFlowRateUnit.Meter3PerSecPerPerson:
                case ResultsFlowRateUnit.Meter3PerHourPerPerson:
                case ResultsFlowRateUnit.DeciMeter3PerSecPerPerson:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerPerson;
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerMeter2Floor;
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2UsageArea:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerMeter2UsageArea;
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Facade:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerMeter2Facade;
                case ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2Envelope:
                case ResultsFlowRateUnit.Meter3PerSecPerMeter2EnvelopeWithoutFlatRoof:
                    return Properties.Resources.VentilationLoss_AdditionalValueFormat_PerMeter2Envelope;
                // An unlisted unit throws here too, so this switch has to stay in step with
                // GetFlowRateFormat.
                default: throw new ArgumentOutOfRangeException("flowRateUnit", flowRateUnit, null);
            }
        }
        #endregion helper methods
    }
}
