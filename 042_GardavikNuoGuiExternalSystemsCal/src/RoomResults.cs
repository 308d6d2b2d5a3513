/*
 * Holds a flat set of computed result values (general inputs, temperature extremes with their
 * times, hour counts, and heating and cooling energy with peaks) as get/set properties over
 * private fields. Each property carries display metadata for whatever reads its attributes: a
 * resource key for the caption, a unit string, a format string and placeholder text for a missing
 * value. Persistence goes through ISerializable: GetObjectData writes every field under its own
 * name plus a version number, and the protected constructor reads them back only when that number
 * matches LatestVersion. Four totals are computed on each read and are never stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Formatters use GetObjectData and the protected constructor only on types also marked
    /// [Serializable], so both the attribute and the interface are needed for the custom round trip
    /// below.
    /// </summary>
    [Serializable]
    public class RoomResults : ISerializable
    {
        // ReSharper disable UnusedMember.Local
        private const int LatestVersion = 1;
        /// <summary>
        /// Is readonly and is assigned only in the deserialization constructor. An object built
        /// with the parameterless constructor keeps 0, while LatestVersion (1) is the number
        /// written to a stream and expected from one. The two agree only after a round trip.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Standard DateTime format "g": short date followed by short time in the current culture,
        /// with no seconds. Two peaks within the same minute therefore render identically.
        /// </summary>
        private const string DateFormat = "g";
        /// <summary>
        /// Custom numeric format with exactly one decimal: 21.46 renders as "21.5" and 21 renders
        /// as "21.0".
        /// </summary>
        private const string TemperatureFormat = "0.0";
        /// <summary>
        /// Rounds to a whole number with no group separator, so 1234.6 hours renders as "1235"
        /// while the stored value stays fractional.
        /// </summary>
        private const string CountFormat = "0";
        /// <summary>
        /// Same whole-number pattern as CountFormat, applied to energy totals in kWh: 87.3 renders
        /// as "87".
        /// </summary>
        private const string EnergyFormat = "0";
        /// <summary>
        /// Same whole-number pattern again, for peak powers in W. Editing it changes only members
        /// that reference PowerFormat, not the energy members.
        /// </summary>
        private const string PowerFormat = "0";

        /// <summary>
        /// Public placeholder passed to every display attribute below as the text for a missing
        /// value. Because it is a const, its value is compiled into any referencing assembly, so
        /// changing it takes effect there only after those assemblies are rebuilt.
        /// </summary>
        public const string NullDisplayText = "---";

        /// <summary>
        /// Composite-format counterpart of DateFormat for String.Format-style use, as in
        /// String.Format(MergeDateFormat, value). Nothing links it to DateFormat, so the two must
        /// be kept in step by hand.
        /// </summary>
        public const string MergeDateFormat = "{0:g}";
        /// <summary>
        /// Wraps TemperatureFormat as a placeholder: String.Format("{0:0.0}", 18.04) yields "18.0".
        /// </summary>
        public const string MergeTemperatureFormat = "{0:0.0}";
        /// <summary>
        /// Composite form of CountFormat: String.Format("{0:0}", 152.7) yields "153".
        /// </summary>
        public const string MergeCountFormat = "{0:0}";
        /// <summary>
        /// Composite form of EnergyFormat. Its text matches MergeCountFormat and MergePowerFormat,
        /// yet each name has to be edited together with its own plain counterpart.
        /// </summary>
        public const string MergeEnergyFormat = "{0:0}";
        /// <summary>
        /// Composite form of PowerFormat, so String.Format("{0:0}", 2500.4) yields "2500".
        /// </summary>
        public const string MergePowerFormat = "{0:0}";
        // ReSharper restore UnusedMember.Local

        #region Result fields

        private double _volume; // [m³] volume zone
        private double _floorArea; // [m²] Floor area
        /// <summary>
        /// Kept as an opaque string: nothing in this class parses it, and the property and both
        /// serialization methods pass it through as given, including null.
        /// </summary>
        private string _timeScheduleCountingHours; // [NA] The fields to indicate when to count the hours.
        private double _cloValueSummer; // [CLO] Clo value on the chosen time frame (summer)
        private double _cloValueWinter; // [CLO] Clo value on the chosen time frame (winter)
        private double _metabolismValue; // [MET] Metabolism value

        /// <summary>
        /// The whole-run extremes are non-nullable. A fresh object reports 0 °C for each value and
        /// DateTime.MinValue for each time until a caller assigns them, and those defaults are what
        /// GetObjectData writes if nothing is set.
        /// </summary>
        private double _minimumIndoorAirTemperature; // [°C] Minimum air temperature
        private DateTime _timeWithMinimumIndoorAirTemperature; // Time at which value is reached
        private double _maximumIndoorAirTemperature; // [°C] Maximum air temperature
        private DateTime _timeWithMaximumIndoorAirTemperature; // Time at which value is reached
        private double _minimumComfortTemperature; // [°C] Minimum comfort temperature
        private DateTime _timeWithMinimumComfortTemperature; // Time at which value is reached
        private double _maximumComfortTemperature; // [°C] Maximum comfort temperature
        private DateTime _timeWithMaximumComfortTemperature; // Time at which value is reached
        private double _minimumOutsideAirTemperature; // [°C] Minimum outside air temperature
        private DateTime _timeWithMinimumOutsideAirTemperature; // Time at which value is reached
        private double _maximumOutsideAirTemperature; // [°C] Maximum outside air temperature
        private DateTime _timeWithMaximumOutsideAirTemperature; // Time at which value is reached

        /// <summary>
        /// The counted-hours variants are nullable, so they can hold no value at all, which a 0 °C
        /// default cannot express. Each value and its time are separate fields, and nothing here
        /// keeps one null when the other is set.
        /// </summary>
        private double? _minimumIndoorAirTemperatureForCountedHours; // [°C] Minimum air temperature
        private DateTime? _timeWithMinimumIndoorAirTemperatureForCountedHours; // Time at which value is reached
        private double? _maximumIndoorAirTemperatureForCountedHours; // [°C] Maximum air temperature
        private DateTime? _timeWithMaximumIndoorAirTemperatureForCountedHours; // Time at which value is reached
        private double? _minimumComfortTemperatureForCountedHours; // [°C] Minimum operational temperature
        private DateTime? _timeWithMinimumComfortTemperatureForCountedHours; // Time at which value is reached
        private double? _maximumComfortTemperatureForCountedHours; // [°C] Maximum operational temperature
        private DateTime? _timeWithMaximumComfortTemperatureForCountedHours; // Time at which value is reached
        private double? _minimumOutsideAirTemperatureForCountedHours; // [°C] Minimum outside air temperature
        private DateTime? _timeWithMinimumOutsideAirTemperatureForCountedHours; // Time at which value is reached
        private double? _maximumOutsideAirTemperatureForCountedHours; // [°C] Maximum outside air temperature
        private DateTime? _timeWithMaximumOutsideAirTemperatureForCountedHours; // Time at which value is reached

        /// <summary>
        /// Each threshold sits beside the hour count it qualifies. The class stores both as given
        /// and does no counting, so changing a threshold afterwards leaves the stored count
        /// unchanged.
        /// </summary>
        private double _temperatureThreshold1;
        private double _numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours;

        private double _temperatureThreshold2;
        private double _numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours;

        /// <summary>
        /// Only the above and below parts are stored. RgdWeighedHoursTotal adds them on every read,
        /// so the total cannot drift from its parts and never appears in the serialized data.
        /// </summary>
        private double _rgdWeighedHoursAboveThreshold; // [h] Rgd weighed hours above threshold
        private double _rgdWeighedHoursBelowThreshold; // [h] Rgd weighed hours below threshold

        /// <summary>
        /// There are three bands, 0.2, 0.5 and 0.7, each split into an above count and a below
        /// count. The matching Total properties sum each pair on read and are not stored.
        /// </summary>
        private double _numberOfHoursWithPmvAbove02; // [h] Number of hours with a thermal sensation PMV above 0.2
        private double _numberOfHoursWithPmvBelow02; // [h] Number of hours with a thermal sensation PMV below -0.2

        private double _numberOfHoursWithPmvAbove05; // [h] Number of hours with a thermal sensation PMV above 0.5
        private double _numberOfHoursWithPmvBelow05; // [h] Number of hours with a thermal sensation PMV below -0.5

        private double _numberOfHoursWithPmvAbove07; // [h] Number of hours with a thermal sensation PMV above 0.7
        private double _numberOfHoursWithPmvBelow07; // [h] Number of hours with a thermal sensation PMV below -0.7

        /// <summary>
        /// Each supply channel uses the same triple: a non-nullable energy total, a nullable peak
        /// and a nullable time of that peak. Heat and cold are kept as separate triples.
        /// </summary>
        private double _supplyAirHeatSupply;
        private double? _maximumSupplyAirHeatSupply;
        private DateTime? _timeWithMaximumSupplyAirHeatSupply;
        private double _supplyAirColdSupply;
        private double? _maximumSupplyAirColdSupply;
        private DateTime? _timeWithMaximumSupplyAirColdSupply;

        /// <summary>
        /// Same heat and cold triples as the supply-air block, here for LocalDevice1.
        /// </summary>
        private double _localDevice1HeatSupply;
        private double? _maximumLocalDevice1HeatSupply;
        private DateTime? _timeWithMaximumLocalDevice1HeatSupply;
        private double _localDevice1ColdSupply;
        private double? _maximumLocalDevice1ColdSupply;
        private DateTime? _timeWithMaximumLocalDevice1ColdSupply;

        /// <summary>
        /// Identical layout for LocalDevice2. Every block of six appears in the field list, in both
        /// serialization methods and in the properties, and its key strings must match across all
        /// of them.
        /// </summary>
        private double _localDevice2HeatSupply;
        private double? _maximumLocalDevice2HeatSupply;
        private DateTime? _timeWithMaximumLocalDevice2HeatSupply;
        private double _localDevice2ColdSupply;
        private double? _maximumLocalDevice2ColdSupply;
        private DateTime? _timeWithMaximumLocalDevice2ColdSupply;

        /// <summary>
        /// System-level triples close the field list. They are independent stored values: nothing
        /// in this class derives them from the supply-air or local-device fields.
        /// </summary>
        private double _systemHeatSupply;
        private double? _maximumSystemHeatSupply;
        private DateTime? _timeWithMaximumSystemHeatSupply;
        private double _systemColdSupply;
        private double? _maximumSystemColdSupply;
        private DateTime? _timeWithMaximumSystemColdSupply;

        #endregion Result fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its CLR default: 0 for doubles, DateTime.MinValue for plain times,
        /// and null for nullables and the string. _version stays at 0, and callers fill the object
        /// through the setters.
        /// </summary>
        public RoomResults()
        {
        }

        #endregion Constructors

        #region Serialization

        /// <summary>
        /// Called by the formatter through the ISerializable pattern rather than by user code. It
        /// is protected so a derived class can chain to it from its own deserialization
        /// constructor.
        /// </summary>
        protected RoomResults(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws a SerializationException when no "_version" entry
            // exists, so a stream lacking it fails here before any field is read.
            _version = info.GetInt32("_version");
            // Only an exact match loads fields. A stream carrying 1 fills everything, while a
            // stream carrying any other number, say 0 or 2, skips loading and leaves every field
            // at its default without an exception.
            if (_version == LatestVersion)
                LoadLatestVersion(info);
            // Runs whatever the branch did. After deserialization _version therefore reads 1, even
            // when the stream held another number and nothing was loaded.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads each field back under the exact key GetObjectData wrote it with. The read must use
        /// the same key and the same declared type, including the nullable marker, as the write,
        /// and a new field needs an entry in both methods.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // General values come first. Reads need not follow the write order, because
            // SerializationInfo finds entries by name.
            _volume = info.GetBackingFieldValue<double>("_volume");
            _floorArea = info.GetBackingFieldValue<double>("_floorArea");
            _timeScheduleCountingHours = info.GetBackingFieldValue<string>("_timeScheduleCountingHours");
            _cloValueSummer = info.GetBackingFieldValue<double>("_cloValueSummer");
            _cloValueWinter = info.GetBackingFieldValue<double>("_cloValueWinter");
            _metabolismValue = info.GetBackingFieldValue<double>("_metabolismValue");

            // Whole-run extremes are read with plain double and DateTime type arguments, matching
            // their non-nullable fields.
            _minimumIndoorAirTemperature = info.GetBackingFieldValue<double>("_minimumIndoorAirTemperature");
            _timeWithMinimumIndoorAirTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMinimumIndoorAirTemperature");
            _maximumIndoorAirTemperature = info.GetBackingFieldValue<double>("_maximumIndoorAirTemperature");
            _timeWithMaximumIndoorAirTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMaximumIndoorAirTemperature");
            _minimumComfortTemperature = info.GetBackingFieldValue<double>("_minimumComfortTemperature");
            _timeWithMinimumComfortTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMinimumComfortTemperature");
            _maximumComfortTemperature = info.GetBackingFieldValue<double>("_maximumComfortTemperature");
            _timeWithMaximumComfortTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMaximumComfortTemperature");
            _minimumOutsideAirTemperature = info.GetBackingFieldValue<double>("_minimumOutsideAirTemperature");
            _timeWithMinimumOutsideAirTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMinimumOutsideAirTemperature");
            _maximumOutsideAirTemperature = info.GetBackingFieldValue<double>("_maximumOutsideAirTemperature");
            _timeWithMaximumOutsideAirTemperature = info.GetBackingFieldValue<DateTime>("_timeWithMaximumOutsideAirTemperature");

            // Counted-hours entries are read with double? and DateTime? type arguments, matching
            // the nullable fields they fill and the nullable values GetObjectData passes for them.
            _minimumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_minimumIndoorAirTemperatureForCountedHours");
            _timeWithMinimumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMinimumIndoorAirTemperatureForCountedHours");
            _maximumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_maximumIndoorAirTemperatureForCountedHours");
            _timeWithMaximumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumIndoorAirTemperatureForCountedHours");
            _minimumComfortTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_minimumComfortTemperatureForCountedHours");
            _timeWithMinimumComfortTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMinimumComfortTemperatureForCountedHours");
            _maximumComfortTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_maximumComfortTemperatureForCountedHours");
            _timeWithMaximumComfortTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumComfortTemperatureForCountedHours");
            _minimumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_minimumOutsideAirTemperatureForCountedHours");
            _timeWithMinimumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMinimumOutsideAirTemperatureForCountedHours");
            _maximumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<double?>("_maximumOutsideAirTemperatureForCountedHours");
            _timeWithMaximumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumOutsideAirTemperatureForCountedHours");

            // Each threshold is read next to its own hour count, mirroring the field layout.
            _temperatureThreshold1 = info.GetBackingFieldValue<double>("_temperatureThreshold1");
            _numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours = info.GetBackingFieldValue<double>("_numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours");

            _temperatureThreshold2 = info.GetBackingFieldValue<double>("_temperatureThreshold2");
            _numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours = info.GetBackingFieldValue<double>("_numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours");

            // Only the stored parts are read. The totals are recomputed from these by their
            // properties, so no entry exists for them.
            _rgdWeighedHoursAboveThreshold = info.GetBackingFieldValue<double>("_rgdWeighedHoursAboveThreshold");
            _rgdWeighedHoursBelowThreshold = info.GetBackingFieldValue<double>("_rgdWeighedHoursBelowThreshold");

            _numberOfHoursWithPmvAbove02 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvAbove02");
            _numberOfHoursWithPmvBelow02 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvBelow02");

            _numberOfHoursWithPmvAbove05 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvAbove05");
            _numberOfHoursWithPmvBelow05 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvBelow05");

            _numberOfHoursWithPmvAbove07 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvAbove07");
            _numberOfHoursWithPmvBelow07 = info.GetBackingFieldValue<double>("_numberOfHoursWithPmvBelow07");

            // The supply triples follow: the energy total as double, then the nullable peak and
            // its nullable time.
            _supplyAirHeatSupply = info.GetBackingFieldValue<double>("_supplyAirHeatSupply");
            _maximumSupplyAirHeatSupply = info.GetBackingFieldValue<double?>("_maximumSupplyAirHeatSupply");
            _timeWithMaximumSupplyAirHeatSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumSupplyAirHeatSupply");

            _supplyAirColdSupply = info.GetBackingFieldValue<double>("_supplyAirColdSupply");
            _maximumSupplyAirColdSupply = info.GetBackingFieldValue<double?>("_maximumSupplyAirColdSupply");
            _timeWithMaximumSupplyAirColdSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumSupplyAirColdSupply");

            _localDevice1HeatSupply = info.GetBackingFieldValue<double>("_localDevice1HeatSupply");
            _maximumLocalDevice1HeatSupply = info.GetBackingFieldValue<double?>("_maximumLocalDevice1HeatSupply");
            _timeWithMaximumLocalDevice1HeatSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumLocalDevice1HeatSupply");

            // The cooling triple for LocalDevice1 uses the same three type arguments as its
            // heating triple, in the same order.
            _localDevice1ColdSupply = info.GetBackingFieldValue<double>("_localDevice1ColdSupply");
            _maximumLocalDevice1ColdSupply = info.GetBackingFieldValue<double?>("_maximumLocalDevice1ColdSupply");
            _timeWithMaximumLocalDevice1ColdSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumLocalDevice1ColdSupply");

            _localDevice2HeatSupply = info.GetBackingFieldValue<double>("_localDevice2HeatSupply");
            _maximumLocalDevice2HeatSupply = info.GetBackingFieldValue<double?>("_maximumLocalDevice2HeatSupply");
            _timeWithMaximumLocalDevice2HeatSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumLocalDevice2HeatSupply");

            _localDevice2ColdSupply = info.GetBackingFieldValue<double>("_localDevice2ColdSupply");
            _maximumLocalDevice2ColdSupply = info.GetBackingFieldValue<double?>("_maximumLocalDevice2ColdSupply");
            _timeWithMaximumLocalDevice2ColdSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumLocalDevice2ColdSupply");

            // The system triples are the last entries. A field added to the class without a
            // matching read here stays at its default after a round trip, whatever was written for
            // it.
            _systemHeatSupply = info.GetBackingFieldValue<double>("_systemHeatSupply");
            _maximumSystemHeatSupply = info.GetBackingFieldValue<double?>("_maximumSystemHeatSupply");
            _timeWithMaximumSystemHeatSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumSystemHeatSupply");

            _systemColdSupply = info.GetBackingFieldValue<double>("_systemColdSupply");
            _maximumSystemColdSupply = info.GetBackingFieldValue<double?>("_maximumSystemColdSupply");
            _timeWithMaximumSystemColdSupply = info.GetBackingFieldValue<DateTime?>("_timeWithMaximumSystemColdSupply");
        }

        // Implements ISerializable.GetObjectData().
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the constant, not _version. An object created with the parameterless
            // constructor, where _version is 0, is still stamped 1 and so passes the version check
            // on the way back in.
            info.AddValue("_version", LatestVersion);

            // Each field is stored under a key equal to its field name. Stored streams match on
            // these key strings, not on the C# names, so a field can be renamed only if its key
            // string stays the same.
            info.AddBackingFieldValue("_volume", _volume);
            info.AddBackingFieldValue("_floorArea", _floorArea);
            info.AddBackingFieldValue("_timeScheduleCountingHours", _timeScheduleCountingHours);
            info.AddBackingFieldValue("_cloValueSummer", _cloValueSummer);
            info.AddBackingFieldValue("_cloValueWinter", _cloValueWinter);
            info.AddBackingFieldValue("_metabolismValue", _metabolismValue);

            info.AddBackingFieldValue("_minimumIndoorAirTemperature", _minimumIndoorAirTemperature);
            info.AddBackingFieldValue("_timeWithMinimumIndoorAirTemperature", _timeWithMinimumIndoorAirTemperature);
            info.AddBackingFieldValue("_maximumIndoorAirTemperature", _maximumIndoorAirTemperature);
            info.AddBackingFieldValue("_timeWithMaximumIndoorAirTemperature", _timeWithMaximumIndoorAirTemperature);
            info.AddBackingFieldValue("_minimumComfortTemperature", _minimumComfortTemperature);
            info.AddBackingFieldValue("_timeWithMinimumComfortTemperature", _timeWithMinimumComfortTemperature);
            info.AddBackingFieldValue("_maximumComfortTemperature", _maximumComfortTemperature);
            info.AddBackingFieldValue("_timeWithMaximumComfortTemperature", _timeWithMaximumComfortTemperature);
            info.AddBackingFieldValue("_minimumOutsideAirTemperature", _minimumOutsideAirTemperature);
            info.AddBackingFieldValue("_timeWithMinimumOutsideAirTemperature", _timeWithMinimumOutsideAirTemperature);
            info.AddBackingFieldValue("_maximumOutsideAirTemperature", _maximumOutsideAirTemperature);
            info.AddBackingFieldValue("_timeWithMaximumOutsideAirTemperature", _timeWithMaximumOutsideAirTemperature);

            // Nullable fields are handed over as double? and DateTime? values, the same type
            // arguments LoadLatestVersion reads them with.
            info.AddBackingFieldValue("_minimumIndoorAirTemperatureForCountedHours", _minimumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMinimumIndoorAirTemperatureForCountedHours", _timeWithMinimumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_maximumIndoorAirTemperatureForCountedHours", _maximumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMaximumIndoorAirTemperatureForCountedHours", _timeWithMaximumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_minimumComfortTemperatureForCountedHours", _minimumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMinimumComfortTemperatureForCountedHours", _timeWithMinimumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue("_maximumComfortTemperatureForCountedHours", _maximumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMaximumComfortTemperatureForCountedHours", _timeWithMaximumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue("_minimumOutsideAirTemperatureForCountedHours", _minimumOutsideAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMinimumOutsideAirTemperatureForCountedHours", _timeWithMinimumOutsideAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_maximumOutsideAirTemperatureForCountedHours", _maximumOutsideAirTemperatureForCountedHours);
            info.AddBackingFieldValue("_timeWithMaximumOutsideAirTemperatureForCountedHours", _timeWithMaximumOutsideAirTemperatureForCountedHours);

            // Thresholds and their counts are written in pairs. The derived totals have no
            // entries.
            info.AddBackingFieldValue("_temperatureThreshold1", _temperatureThreshold1);
            info.AddBackingFieldValue("_numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours", _numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours);
            info.AddBackingFieldValue("_temperatureThreshold2", _temperatureThreshold2);
            info.AddBackingFieldValue("_numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours", _numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours);

            // The Rgd parts are written as two separate entries; their sum is never written.
            info.AddBackingFieldValue("_rgdWeighedHoursAboveThreshold", _rgdWeighedHoursAboveThreshold);
            info.AddBackingFieldValue("_rgdWeighedHoursBelowThreshold", _rgdWeighedHoursBelowThreshold);

            // Each PMV band writes its above and below counts only.
            info.AddBackingFieldValue("_numberOfHoursWithPmvAbove02", _numberOfHoursWithPmvAbove02);
            info.AddBackingFieldValue("_numberOfHoursWithPmvBelow02", _numberOfHoursWithPmvBelow02);

            info.AddBackingFieldValue("_numberOfHoursWithPmvAbove05", _numberOfHoursWithPmvAbove05);
            info.AddBackingFieldValue("_numberOfHoursWithPmvBelow05", _numberOfHoursWithPmvBelow05);

            info.AddBackingFieldValue("_numberOfHoursWithPmvAbove07", _numberOfHoursWithPmvAbove07);
            info.AddBackingFieldValue("_numberOfHoursWithPmvBelow07", _numberOfHoursWithPmvBelow07);

            // Each supply channel writes its energy, peak and peak time together, in the same
            // grouping as the fields and the reads.
            info.AddBackingFieldValue("_supplyAirHeatSupply", _supplyAirHeatSupply);
            info.AddBackingFieldValue("_maximumSupplyAirHeatSupply", _maximumSupplyAirHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumSupplyAirHeatSupply", _timeWithMaximumSupplyAirHeatSupply);

            info.AddBackingFieldValue("_supplyAirColdSupply", _supplyAirColdSupply);
            info.AddBackingFieldValue("_maximumSupplyAirColdSupply", _maximumSupplyAirColdSupply);
            info.AddBackingFieldValue("_timeWithMaximumSupplyAirColdSupply", _timeWithMaximumSupplyAirColdSupply);

            info.AddBackingFieldValue("_localDevice1HeatSupply", _localDevice1HeatSupply);
            info.AddBackingFieldValue("_maximumLocalDevice1HeatSupply", _maximumLocalDevice1HeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumLocalDevice1HeatSupply", _timeWithMaximumLocalDevice1HeatSupply);

            info.AddBackingFieldValue("_localDevice1ColdSupply", _localDevice1ColdSupply);
            info.AddBackingFieldValue("_maximumLocalDevice1ColdSupply", _maximumLocalDevice1ColdSupply);
            info.AddBackingFieldValue("_timeWithMaximumLocalDevice1ColdSupply", _timeWithMaximumLocalDevice1ColdSupply);

            info.AddBackingFieldValue("_localDevice2HeatSupply", _localDevice2HeatSupply);
            info.AddBackingFieldValue("_maximumLocalDevice2HeatSupply", _maximumLocalDevice2HeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumLocalDevice2HeatSupply", _timeWithMaximumLocalDevice2HeatSupply);

            info.AddBackingFieldValue("_localDevice2ColdSupply", _localDevice2ColdSupply);
            info.AddBackingFieldValue("_maximumLocalDevice2ColdSupply", _maximumLocalDevice2ColdSupply);
            info.AddBackingFieldValue("_timeWithMaximumLocalDevice2ColdSupply", _timeWithMaximumLocalDevice2ColdSupply);

            info.AddBackingFieldValue("_systemHeatSupply", _systemHeatSupply);
            info.AddBackingFieldValue("_maximumSystemHeatSupply", _maximumSystemHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumSystemHeatSupply", _timeWithMaximumSystemHeatSupply);

            info.AddBackingFieldValue("_systemColdSupply", _systemColdSupply);
            info.AddBackingFieldValue("_maximumSystemColdSupply", _maximumSystemColdSupply);
            info.AddBackingFieldValue("_timeWithMaximumSystemColdSupply", _timeWithMaximumSystemColdSupply);
        }

        #endregion

        #region General information

        /// <summary>
        /// Because ResourceType is set, Name is treated as a key: DisplayAttribute.GetName looks up
        /// a public static string property of that name on PublicResources and throws an
        /// InvalidOperationException if none exists. The standard DisplayFormat here uses "0.00",
        /// so 37.456 m³ renders as "37.46".
        /// </summary>
        [Display(Name = "VolumeCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        /// <summary>
        /// Same two-decimal format as Volume: 12.5 m² renders as "12.50".
        /// </summary>
        [Display(Name = "FloorAreaCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double FloorArea
        {
            get { return _floorArea; }
            set { _floorArea = value; }
        }

        /// <summary>
        /// The only string result. With no DataFormatString the text is shown as stored, and since
        /// a fresh object holds null here, this is one general member whose value can actually be
        /// null for NullDisplayText to replace.
        /// </summary>
        [Display(Name = "TimeScheduleCountingHoursCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public string TimeScheduleCountingHours
        {
            get { return _timeScheduleCountingHours; }
            set { _timeScheduleCountingHours = value; }
        }

        /// <summary>
        /// The summer and winter values share the CLO unit and a two-decimal format, so 0.5 renders
        /// as "0.50".
        /// </summary>
        [Display(Name = "CloValueSummerCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "CLO")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double CloValueSummer
        {
            get { return _cloValueSummer; }
            set { _cloValueSummer = value; }
        }

        [Display(Name = "CloValueWinterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "CLO")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double CloValueWinter
        {
            get { return _cloValueWinter; }
            set { _cloValueWinter = value; }
        }

        /// <summary>
        /// Two decimals as well, so 1.2 renders as "1.20". The unit string comes from the
        /// attribute, not from the value.
        /// </summary>
        [Display(Name = "MetabolismValueCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "MET")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double MetabolismValue
        {
            get { return _metabolismValue; }
            set { _metabolismValue = value; }
        }

        #endregion

        #region Temperature

        /// <summary>
        /// From here on the members use MemberDisplayFormat fed by the private constants, so
        /// TemperatureFormat renders 18.04 as "18.0". The temperature members carry
        /// ColorScheme.Temperature, while hour and supply members carry ColorScheme.HasValue.
        /// </summary>
        [Display(Name = "MinimumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MinimumIndoorAirTemperature
        {
            get { return _minimumIndoorAirTemperature; }
            set { _minimumIndoorAirTemperature = value; }
        }

        /// <summary>
        /// This time is never null, so the NullDisplayText given here has no null to stand in for.
        /// An unset time holds DateTime.MinValue and is formatted with "g" like any other value.
        /// </summary>
        [Display(Name = "TimeWithMinimumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMinimumIndoorAirTemperature
        {
            get { return _timeWithMinimumIndoorAirTemperature; }
            set { _timeWithMinimumIndoorAirTemperature = value; }
        }

        /// <summary>
        /// The maximum mirrors the minimum pair above. Nothing checks that it is at or above the
        /// minimum, since each setter stores its value independently.
        /// </summary>
        [Display(Name = "MaximumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MaximumIndoorAirTemperature
        {
            get { return _maximumIndoorAirTemperature; }
            set { _maximumIndoorAirTemperature = value; }
        }

        [Display(Name = "TimeWithMaximumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMaximumIndoorAirTemperature
        {
            get { return _timeWithMaximumIndoorAirTemperature; }
            set { _timeWithMaximumIndoorAirTemperature = value; }
        }

        /// <summary>
        /// Comfort temperature uses the same unit, format and colour scheme as the air temperature
        /// pair; only the caption key differs.
        /// </summary>
        [Display(Name = "MinimumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MinimumComfortTemperature
        {
            get { return _minimumComfortTemperature; }
            set { _minimumComfortTemperature = value; }
        }

        /// <summary>
        /// Like every whole-run time, this holds DateTime.MinValue until set.
        /// </summary>
        [Display(Name = "TimeWithMinimumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMinimumComfortTemperature
        {
            get { return _timeWithMinimumComfortTemperature; }
            set { _timeWithMinimumComfortTemperature = value; }
        }

        [Display(Name = "MaximumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MaximumComfortTemperature
        {
            get { return _maximumComfortTemperature; }
            set { _maximumComfortTemperature = value; }
        }

        [Display(Name = "TimeWithMaximumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMaximumComfortTemperature
        {
            get { return _timeWithMaximumComfortTemperature; }
            set { _timeWithMaximumComfortTemperature = value; }
        }

        /// <summary>
        /// Outside air extremes complete the six whole-run value-and-time pairs, each set
        /// independently by callers.
        /// </summary>
        [Display(Name = "MinimumOutsideAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MinimumOutsideAirTemperature
        {
            get { return _minimumOutsideAirTemperature; }
            set { _minimumOutsideAirTemperature = value; }
        }

        [Display(Name = "TimeWithMinimumOutsideAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMinimumOutsideAirTemperature
        {
            get { return _timeWithMinimumOutsideAirTemperature; }
            set { _timeWithMinimumOutsideAirTemperature = value; }
        }

        [Display(Name = "MaximumOutsideAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double MaximumOutsideAirTemperature
        {
            get { return _maximumOutsideAirTemperature; }
            set { _maximumOutsideAirTemperature = value; }
        }

        [Display(Name = "TimeWithMaximumOutsideAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime TimeWithMaximumOutsideAirTemperature
        {
            get { return _timeWithMaximumOutsideAirTemperature; }
            set { _timeWithMaximumOutsideAirTemperature = value; }
        }

        /// <summary>
        /// ShortName is a second resource key. DisplayAttribute.GetShortName returns that localized
        /// short caption, and it falls back to the Name caption when ShortName is unset.
        /// </summary>
        [Display(Name = "MinimumIndoorAirTemperatureForCountedHoursCaption", ShortName = "MinimumIndoorAirTemperatureForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MinimumIndoorAirTemperatureForCountedHours
        {
            get { return _minimumIndoorAirTemperatureForCountedHours; }
            set { _minimumIndoorAirTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// Its value and this time are separate nullable fields, so nothing here keeps both null or
        /// both set.
        /// </summary>
        [Display(Name = "TimeWithMinimumIndoorAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMinimumIndoorAirTemperatureForCountedHours
        {
            get { return _timeWithMinimumIndoorAirTemperatureForCountedHours; }
            set { _timeWithMinimumIndoorAirTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// Carries its own ShortName key, like the other indoor and comfort counted-hours
        /// temperatures.
        /// </summary>
        [Display(Name = "MaximumIndoorAirTemperatureForCountedHoursCaption", ShortName = "MaximumIndoorAirTemperatureForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MaximumIndoorAirTemperatureForCountedHours
        {
            get { return _maximumIndoorAirTemperatureForCountedHours; }
            set { _maximumIndoorAirTemperatureForCountedHours = value; }
        }

        [Display(Name = "TimeWithMaximumIndoorAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumIndoorAirTemperatureForCountedHours
        {
            get { return _timeWithMaximumIndoorAirTemperatureForCountedHours; }
            set { _timeWithMaximumIndoorAirTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// The comfort counted-hours pair repeats the indoor layout, with nullable values and short
        /// captions.
        /// </summary>
        [Display(Name = "MinimumComfortTemperatureForCountedHoursCaption", ShortName = "MinimumComfortTemperatureForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MinimumComfortTemperatureForCountedHours
        {
            get { return _minimumComfortTemperatureForCountedHours; }
            set { _minimumComfortTemperatureForCountedHours = value; }
        }

        [Display(Name = "TimeWithMinimumComfortTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMinimumComfortTemperatureForCountedHours
        {
            get { return _timeWithMinimumComfortTemperatureForCountedHours; }
            set { _timeWithMinimumComfortTemperatureForCountedHours = value; }
        }

        [Display(Name = "MaximumComfortTemperatureForCountedHoursCaption", ShortName = "MaximumComfortTemperatureForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MaximumComfortTemperatureForCountedHours
        {
            get { return _maximumComfortTemperatureForCountedHours; }
            set { _maximumComfortTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// Nullable, so a missing time is null rather than DateTime.MinValue, unlike the whole-run
        /// times.
        /// </summary>
        [Display(Name = "TimeWithMaximumComfortTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumComfortTemperatureForCountedHours
        {
            get { return _timeWithMaximumComfortTemperatureForCountedHours; }
            set { _timeWithMaximumComfortTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// Unlike the indoor and comfort counted-hours members, this one sets no ShortName, so
        /// GetShortName falls back to the full caption for this key.
        /// </summary>
        [Display(Name = "MinimumOutsideAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MinimumOutsideAirTemperatureForCountedHours
        {
            get { return _minimumOutsideAirTemperatureForCountedHours; }
            set { _minimumOutsideAirTemperatureForCountedHours = value; }
        }

        [Display(Name = "TimeWithMinimumOutsideAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMinimumOutsideAirTemperatureForCountedHours
        {
            get { return _timeWithMinimumOutsideAirTemperatureForCountedHours; }
            set { _timeWithMinimumOutsideAirTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// No ShortName either, so its short caption is the full one.
        /// </summary>
        [Display(Name = "MaximumOutsideAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double? MaximumOutsideAirTemperatureForCountedHours
        {
            get { return _maximumOutsideAirTemperatureForCountedHours; }
            set { _maximumOutsideAirTemperatureForCountedHours = value; }
        }

        [Display(Name = "TimeWithMaximumOutsideAirTemperatureForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumOutsideAirTemperatureForCountedHours
        {
            get { return _timeWithMaximumOutsideAirTemperatureForCountedHours; }
            set { _timeWithMaximumOutsideAirTemperatureForCountedHours = value; }
        }

        /// <summary>
        /// The threshold is displayed as a temperature with one decimal, so 25 renders as "25.0",
        /// next to the count it qualifies.
        /// </summary>
        [Display(Name = "TemperatureThreshold1Caption", ShortName = "TemperatureThreshold1ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double TemperatureThreshold1
        {
            get { return _temperatureThreshold1; }
            set { _temperatureThreshold1 = value; }
        }

        /// <summary>
        /// A count of hours stored as a double, so fractional hours are kept. CountFormat shows
        /// 312.4 as "312" without changing the stored value.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHoursCaption", ShortName = "NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours
        {
            get { return _numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours; }
            set { _numberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours = value; }
        }

        /// <summary>
        /// Second threshold with its own count. The two pairs are independent, and nothing here
        /// requires Threshold2 to be above Threshold1.
        /// </summary>
        [Display(Name = "TemperatureThreshold2Caption", ShortName = "TemperatureThreshold2ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = TemperatureFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Temperature)]
        [Visible(false, true)]
        public double TemperatureThreshold2
        {
            get { return _temperatureThreshold2; }
            set { _temperatureThreshold2 = value; }
        }

        /// <summary>
        /// Stored and displayed exactly like the Threshold1 count, with the same unit, format and
        /// colour scheme.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHoursCaption", ShortName = "NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHoursShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours
        {
            get { return _numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours; }
            set { _numberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours = value; }
        }

        /// <summary>
        /// The above and below parts feed RgdWeighedHoursTotal; each is also shown on its own with
        /// CountFormat.
        /// </summary>
        [Display(Name = "RgdWeighedHoursAboveThresholdCaption", ShortName = "RgdWeighedHoursAboveThresholdShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double RgdWeighedHoursAboveThreshold
        {
            get { return _rgdWeighedHoursAboveThreshold; }
            set { _rgdWeighedHoursAboveThreshold = value; }
        }

        [Display(Name = "RgdWeighedHoursBelowThresholdCaption", ShortName = "RgdWeighedHoursBelowThresholdShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double RgdWeighedHoursBelowThreshold
        {
            get { return _rgdWeighedHoursBelowThreshold; }
            set { _rgdWeighedHoursBelowThreshold = value; }
        }

        /// <summary>
        /// Read-only, with no setter and no backing field, so it is neither serialized nor settable
        /// and is worked out again on each read.
        /// </summary>
        [Display(Name = "RgdWeighedHoursTotalCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double RgdWeighedHoursTotal
        {
            // Goes through the public properties rather than the fields. With 120.0 above and 35.6
            // below it returns 155.6, shown as "156".
            get { return RgdWeighedHoursAboveThreshold + RgdWeighedHoursBelowThreshold; }
        }

        /// <summary>
        /// Hours above the 0.2 band. Its pair and total follow.
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvAbove02Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvAbove02
        {
            get { return _numberOfHoursWithPmvAbove02; }
            set { _numberOfHoursWithPmvAbove02 = value; }
        }

        [Display(Name = "NumberOfHoursWithPmvBelow02Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvBelow02
        {
            get { return _numberOfHoursWithPmvBelow02; }
            set { _numberOfHoursWithPmvBelow02 = value; }
        }

        /// <summary>
        /// Sums the 0.2 band. With 40 hours above and 12.3 below, the total is 52.3, displayed as
        /// "52".
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvTotal02Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvTotal02
        {
            get { return NumberOfHoursWithPmvAbove02 + NumberOfHoursWithPmvBelow02; }
        }

        /// <summary>
        /// The 0.5 band repeats the 0.2 layout: two stored counts and one derived total.
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvAbove05Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvAbove05
        {
            get { return _numberOfHoursWithPmvAbove05; }
            set { _numberOfHoursWithPmvAbove05 = value; }
        }

        [Display(Name = "NumberOfHoursWithPmvBelow05Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvBelow05
        {
            get { return _numberOfHoursWithPmvBelow05; }
            set { _numberOfHoursWithPmvBelow05 = value; }
        }

        /// <summary>
        /// Derived the same way for the 0.5 band. Each band's total is independent, and nothing
        /// checks it against the 0.2 total.
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvTotal05Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvTotal05
        {
            get { return NumberOfHoursWithPmvAbove05 + NumberOfHoursWithPmvBelow05; }
        }

        /// <summary>
        /// The 0.7 band, stored like the other two.
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvAbove07Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvAbove07
        {
            get { return _numberOfHoursWithPmvAbove07; }
            set { _numberOfHoursWithPmvAbove07 = value; }
        }

        [Display(Name = "NumberOfHoursWithPmvBelow07Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvBelow07
        {
            get { return _numberOfHoursWithPmvBelow07; }
            set { _numberOfHoursWithPmvBelow07 = value; }
        }

        /// <summary>
        /// The last derived total, for the 0.7 band, computed the same way on every read.
        /// </summary>
        [Display(Name = "NumberOfHoursWithPmvTotal07Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = CountFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double NumberOfHoursWithPmvTotal07
        {
            get { return NumberOfHoursWithPmvAbove07 + NumberOfHoursWithPmvBelow07; }
        }
        #endregion

        #region Supply

        /// <summary>
        /// Energy over the run in kWh, formatted with EnergyFormat: 1543.7 renders as "1544".
        /// </summary>
        [Display(Name = "SupplyAirHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double SupplyAirHeatSupply
        {
            get { return _supplyAirHeatSupply; }
            set { _supplyAirHeatSupply = value; }
        }

        /// <summary>
        /// Peak power is in W while the total above is in kWh, so the two differ in unit, not just
        /// in size. PowerFormat rounds 2500.4 to "2500".
        /// </summary>
        [Display(Name = "MaximumSupplyAirHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumSupplyAirHeatSupply
        {
            get { return _maximumSupplyAirHeatSupply; }
            set { _maximumSupplyAirHeatSupply = value; }
        }

        /// <summary>
        /// The moment of the peak above. Being nullable, it can be empty together with the peak
        /// value or apart from it.
        /// </summary>
        [Display(Name = "TimeWithMaximumSupplyAirHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumSupplyAirHeatSupply
        {
            get { return _timeWithMaximumSupplyAirHeatSupply; }
            set { _timeWithMaximumSupplyAirHeatSupply = value; }
        }

        /// <summary>
        /// Cooling counterpart of the heat block, with the same unit and format choices.
        /// </summary>
        [Display(Name = "SupplyAirColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double SupplyAirColdSupply
        {
            get { return _supplyAirColdSupply; }
            set { _supplyAirColdSupply = value; }
        }

        /// <summary>
        /// Cooling peak in W; it stays null on a fresh object until a caller sets it.
        /// </summary>
        [Display(Name = "MaximumSupplyAirColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumSupplyAirColdSupply
        {
            get { return _maximumSupplyAirColdSupply; }
            set { _maximumSupplyAirColdSupply = value; }
        }

        [Display(Name = "TimeWithMaximumSupplyAirColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumSupplyAirColdSupply
        {
            get { return _timeWithMaximumSupplyAirColdSupply; }
            set { _timeWithMaximumSupplyAirColdSupply = value; }
        }

        /// <summary>
        /// LocalDevice1 repeats the supply-air triple for heat, and its caption keys follow the
        /// property names exactly.
        /// </summary>
        [Display(Name = "LocalDevice1HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double LocalDevice1HeatSupply
        {
            get { return _localDevice1HeatSupply; }
            set { _localDevice1HeatSupply = value; }
        }

        /// <summary>
        /// Peak for LocalDevice1 heating, in W with PowerFormat.
        /// </summary>
        [Display(Name = "MaximumLocalDevice1HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumLocalDevice1HeatSupply
        {
            get { return _maximumLocalDevice1HeatSupply; }
            set { _maximumLocalDevice1HeatSupply = value; }
        }

        [Display(Name = "TimeWithMaximumLocalDevice1HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumLocalDevice1HeatSupply
        {
            get { return _timeWithMaximumLocalDevice1HeatSupply; }
            set { _timeWithMaximumLocalDevice1HeatSupply = value; }
        }

        [Display(Name = "LocalDevice1ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double LocalDevice1ColdSupply
        {
            get { return _localDevice1ColdSupply; }
            set { _localDevice1ColdSupply = value; }
        }

        /// <summary>
        /// Cooling peak for LocalDevice1, nullable like every peak in this region.
        /// </summary>
        [Display(Name = "MaximumLocalDevice1ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumLocalDevice1ColdSupply
        {
            get { return _maximumLocalDevice1ColdSupply; }
            set { _maximumLocalDevice1ColdSupply = value; }
        }

        [Display(Name = "TimeWithMaximumLocalDevice1ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumLocalDevice1ColdSupply
        {
            get { return _timeWithMaximumLocalDevice1ColdSupply; }
            set { _timeWithMaximumLocalDevice1ColdSupply = value; }
        }

        /// <summary>
        /// LocalDevice2 uses the same triple layout and formats as LocalDevice1.
        /// </summary>
        [Display(Name = "LocalDevice2HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double LocalDevice2HeatSupply
        {
            get { return _localDevice2HeatSupply; }
            set { _localDevice2HeatSupply = value; }
        }

        /// <summary>
        /// Peak for LocalDevice2 heating, in W.
        /// </summary>
        [Display(Name = "MaximumLocalDevice2HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumLocalDevice2HeatSupply
        {
            get { return _maximumLocalDevice2HeatSupply; }
            set { _maximumLocalDevice2HeatSupply = value; }
        }

        [Display(Name = "TimeWithMaximumLocalDevice2HeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumLocalDevice2HeatSupply
        {
            get { return _timeWithMaximumLocalDevice2HeatSupply; }
            set { _timeWithMaximumLocalDevice2HeatSupply = value; }
        }

        [Display(Name = "LocalDevice2ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double LocalDevice2ColdSupply
        {
            get { return _localDevice2ColdSupply; }
            set { _localDevice2ColdSupply = value; }
        }

        /// <summary>
        /// Cooling peak for LocalDevice2; null until set.
        /// </summary>
        [Display(Name = "MaximumLocalDevice2ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumLocalDevice2ColdSupply
        {
            get { return _maximumLocalDevice2ColdSupply; }
            set { _maximumLocalDevice2ColdSupply = value; }
        }

        [Display(Name = "TimeWithMaximumLocalDevice2ColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumLocalDevice2ColdSupply
        {
            get { return _timeWithMaximumLocalDevice2ColdSupply; }
            set { _timeWithMaximumLocalDevice2ColdSupply = value; }
        }

        /// <summary>
        /// System heat totals are stored in their own right. The class does not add the supply-air
        /// and local-device figures to produce them.
        /// </summary>
        [Display(Name = "SystemHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double SystemHeatSupply
        {
            get { return _systemHeatSupply; }
            set { _systemHeatSupply = value; }
        }

        /// <summary>
        /// System heating peak in W, independent of the device peaks.
        /// </summary>
        [Display(Name = "MaximumSystemHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumSystemHeatSupply
        {
            get { return _maximumSystemHeatSupply; }
            set { _maximumSystemHeatSupply = value; }
        }

        [Display(Name = "TimeWithMaximumSystemHeatSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumSystemHeatSupply
        {
            get { return _timeWithMaximumSystemHeatSupply; }
            set { _timeWithMaximumSystemHeatSupply = value; }
        }

        /// <summary>
        /// System cooling energy in kWh, shown as a whole number.
        /// </summary>
        [Display(Name = "SystemColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = EnergyFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double SystemColdSupply
        {
            get { return _systemColdSupply; }
            set { _systemColdSupply = value; }
        }

        /// <summary>
        /// Peak system cooling in W; null on a fresh object until a caller sets it.
        /// </summary>
        [Display(Name = "MaximumSystemColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = PowerFormat, NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HasValue)]
        [Visible(false, true)]
        public double? MaximumSystemColdSupply
        {
            get { return _maximumSystemColdSupply; }
            set { _maximumSystemColdSupply = value; }
        }

        /// <summary>
        /// The final time stamp. Like every nullable member it starts as null, and it survives a
        /// round trip only through its "_timeWithMaximumSystemColdSupply" key.
        /// </summary>
        [Display(Name = "TimeWithMaximumSystemColdSupplyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = DateFormat, NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public DateTime? TimeWithMaximumSystemColdSupply
        {
            get { return _timeWithMaximumSystemColdSupply; }
            set { _timeWithMaximumSystemColdSupply = value; }
        }
        #endregion
    }
}
