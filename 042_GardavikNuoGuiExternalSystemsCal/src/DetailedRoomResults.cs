/*
 * Holds the detailed simulation results of one room: a dictionary of hourly results keyed by time
 * stamp, plus many nullable counts, aggregated energy totals and cached time-of-extreme records
 * kept beside it. The part shown here rebuilds an instance from a SerializationInfo. The
 * constructor reads a version number, hands off to one loader per known version, and then marks
 * the instance as the latest version. Version-one data goes through
 * ConvertFromVersionOneToLatestVersion. That method reads the hourly dictionary, copies the fields
 * with unchanged names via LoadUnchangedFieldsOfVersionOne, and then calls
 * InitFieldsOfVersionTwoAndLater. Each value is looked up by a string key, so those keys are tied
 * to the stored data as well as to the field names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    ///     Detailed building simulation results for a room.
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "PossibleInvalidOperationException",
        Justification =
            "Nullable value always has a value, since it is calculated when null.")]
    public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable
    {
        /// <summary>
        /// Must equal the highest version handled by the switch in the deserialization constructor,
        /// where case 5 loads directly. To introduce a version 6, this constant, a new case and a
        /// conversion path for 5 have to change together. Otherwise data of the new layout falls
        /// into the default branch and throws.
        /// </summary>
        private const           int            LatestVersion = 5;
        /// <summary>
        /// Readonly, so only the constructors can set it. In the deserialization constructor it
        /// first holds the version read from the stream, which picks the loader. It is then
        /// overwritten with LatestVersion, so an instance never keeps an older version number after
        /// loading.
        /// </summary>
        private readonly        int            _version;
        private const           string         NullDisplayText = "---";
        private const           double         Tolerance       = 0.001;

        /// <summary>
        /// One HourlyRoomResults per time stamp. Because it is a Dictionary, each DateTime appears
        /// at most once. Most other fields describe this set of hours, such as counts over it or
        /// the hour at which some quantity peaks.
        /// </summary>
        private Dictionary<DateTime, HourlyRoomResults> _hourlyResults;
        /// <summary>
        /// The nullable counts come in pairs. Each plain count has a ForCountedHours twin, declared
        /// in the block that follows, and the suffix numbers are kept exactly as in the names.
        /// </summary>
        private int? _numberOfAirTemperatureOverheatingHours25;
        private int? _numberOfAirTemperatureOverheatingHours28;
        private int? _numberOfComfortTemperatureOverheatingHours25;
        private int? _numberOfComfortTemperatureOverheatingHours28;
        private int? _numberOfAirTemperatureOverheatingHours25ForCountedHours;
        private int? _numberOfAirTemperatureOverheatingHours28ForCountedHours;
        private int? _numberOfComfortTemperatureOverheatingHours25ForCountedHours;
        private int? _numberOfComfortTemperatureOverheatingHours28ForCountedHours;
        /// <summary>
        /// Each CachedData&lt;TimedData&lt;...&gt;&gt; field holds the time of a minimum or maximum
        /// together with the hourly record found there. The ForCountedHours variants hold the same
        /// kind of result for the counted hours only.
        /// </summary>
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumComfortTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumComfortTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumIndoorAirTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumIndoorAirTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumComfortTemperatureForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumComfortTemperatureForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumIndoorAirTemperatureForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumIndoorAirTemperatureForCountedHours;
        /// <summary>
        /// These two outside-air extremes wrap HourlyCentralSystemResults rather than
        /// HourlyRoomResults. Their element type differs from the room fields around them, and
        /// deserialization has to request this exact type.
        /// </summary>
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumOutsideAirTemperatureForCountedHours;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumOutsideAirTemperatureForCountedHours;
        /// <summary>
        /// Kept as double? because these are weighted hour values, while the plain hour counts
        /// around them are int?.
        /// </summary>
        private double? _rgdWeighedHoursAboveThreshold;
        private double? _rgdWeighedHoursBelowThreshold;
        private int? _numberOfHoursWithPmvAbove02;
        private int? _numberOfHoursWithPmvAbove05;
        private int? _numberOfHoursWithPmvAbove07;
        private int? _numberOfHoursWithPmvBelow02;
        private int? _numberOfHoursWithPmvBelow05;
        private int? _numberOfHoursWithPmvBelow07;
        private EnergyInKiloWattHour? _aggregatedLocalDevicesHeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevicesHeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevicesHeatSupply;
        private EnergyInKiloWattHour? _aggregatedSupplyAirHeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumSupplyAirHeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumSupplyAirHeatSupply;
        private EnergyInKiloWattHour? _aggregatedLocalDevice1HeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevice1HeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevice1HeatSupply;
        private EnergyInKiloWattHour? _aggregatedLocalDevice2HeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevice2HeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevice2HeatSupply;
        private EnergyInKiloWattHour? _aggregatedSystemHeatSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumSystemHeatSupply;
        private EnergyInKiloWattHour? _aggregatedLocalDevicesColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevicesColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevicesColdSupply;
        private EnergyInKiloWattHour? _aggregatedSupplyAirColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumSupplyAirColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumSupplyAirColdSupply;
        private EnergyInKiloWattHour? _aggregatedLocalDevice1ColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevice1ColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevice1ColdSupply;
        private EnergyInKiloWattHour? _aggregatedLocalDevice2ColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumLocalDevice2ColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumLocalDevice2ColdSupply;
        private EnergyInKiloWattHour? _aggregatedSystemColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumSystemColdSupply;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumSolarGain;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumSolarGain;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumInternalHeatGain;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumInternalHeatGainPersons;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumInternalHeatGainDevices;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumInternalHeatGainLighting;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumInternalHeatGain;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumInternalHeatGainPersons;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumInternalHeatGainDevices;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumInternalHeatGainLighting;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumRelativeAirHumidity;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumRelativeAirHumidityForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumRelativeAirHumidity;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumRelativeAirHumidityForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumCo2Concentration;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumCo2ConcentrationForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumCo2Concentration;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumMechanicalSupplyVentilation;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumMechanicalSupplyVentilation;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumMechanicalExhaustVentilation;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumMechanicalExhaustVentilation;
        /// <summary>
        /// Hours with blinds closed, again paired with a ForCountedHours twin. These two are the
        /// last fields that the version-one loader reads.
        /// </summary>
        private int? _numberOfHoursWithBlindsClosed;
        private int? _numberOfHoursWithBlindsClosedForCountedHours;
        /// <summary>
        /// The PMV, natural ventilation, floor temperature and PCM extremes declared from here on
        /// are not read by LoadUnchangedFieldsOfVersionOne. For version-one data they are not taken
        /// from the stream.
        /// </summary>
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumPmv;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumPmvForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumPmv;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumPmvForCountedHours;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumNaturalVentilationSupplyFlowRate;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumNaturalVentilationSupplyFlowRate;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumFloorTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumFloorTemperature;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumHeatEmissionByPcm;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumHeatEmissionByPcm;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMinimumHeatAbsorptionByPcm;
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumHeatAbsorptionByPcm;

        #region Deserialization

        /// <summary>
        ///     Initializes a new instance of the <see cref="DetailedRoomResults" /> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected DetailedRoomResults(SerializationInfo info, StreamingContext context) : base(new ResultHelper())
        {
            // A missing entry makes SerializationInfo.GetInt32 throw SerializationException. That
            // is the only failure caught here, and it means "no version stored".
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                // Data written without a _version entry is treated as version one. For example, a
                // stream with no "_version" key ends up in case 1 below.
                _version = 1;
            }

            // Exactly one branch runs for each version read. For instance, reading 3 calls
            // ConvertFromVersionThreeToLatestVersion and nothing else, and reading 5 goes straight
            // to LoadLatestVersion.
            switch (_version)
            {
                case 1:
                    ConvertFromVersionOneToLatestVersion(info);
                    break;
                case 2:
                    ConvertFromVersionTwoToLatestVersion(info);
                    break;
                case 3:
                    ConvertFromVersionThreeToLatestVersion(info);
                    break;
                case 4:
                    ConvertFromVersionFourToLatestVersion(info);
                    break;
                case 5:
                    LoadLatestVersion(info);
                    break;
                // Any version outside 1 to 5 aborts deserialization with a SerializationException.
                // This includes a stored 0, a negative value, or a number above LatestVersion such
                // as 6. No field is loaded in that case.
                default:
                    throw new SerializationException(string.Format("Unknown version: {0}", _version));
            }

            // Runs only after a loader returned without throwing. The version read from the stream
            // served only to choose the branch above, and from here on the instance reports the
            // latest layout.
            _version = LatestVersion;
        }

        /// <summary>
        /// Converts data that has no version entry. The hourly results are read first, the
        /// version-one fields with unchanged names second, and the initialisation of later fields
        /// last.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // The hourly dictionary is requested by the name "HourlyResults" through
            // GetAutoPropertyFieldValue. Every other value in this path is requested by its field
            // name through GetBackingFieldValue, so the two lookups use different naming for the
            // stored entries.
            _hourlyResults = info.GetAutoPropertyFieldValue<Dictionary<DateTime, HourlyRoomResults>>("HourlyResults");
            LoadUnchangedFieldsOfVersionOne(info);

            // Runs after both loads. Anything it assigns is therefore not overwritten by values
            // taken from the version-one data.
            InitFieldsOfVersionTwoAndLater();
        }

        /// <summary>
        /// Copies every version-one value that maps one-to-one onto a current field. Each key
        /// string is the current field name, so renaming one of these fields without keeping its
        /// key string would stop version-one data from filling it. The assignments are independent
        /// of each other, so their order does not matter.
        /// </summary>
        private void LoadUnchangedFieldsOfVersionOne(SerializationInfo info)
        {
            // The overheating counts, including their ForCountedHours twins, are read as int?. A
            // count that is absent in the stored data can come back as null rather than zero.
            _numberOfAirTemperatureOverheatingHours25 = info.GetBackingFieldValue<int?>("_numberOfAirTemperatureOverheatingHours25");
            _numberOfAirTemperatureOverheatingHours28 = info.GetBackingFieldValue<int?>("_numberOfAirTemperatureOverheatingHours28");
            _numberOfComfortTemperatureOverheatingHours25 = info.GetBackingFieldValue<int?>("_numberOfComfortTemperatureOverheatingHours25");
            _numberOfComfortTemperatureOverheatingHours28 = info.GetBackingFieldValue<int?>("_numberOfComfortTemperatureOverheatingHours28");
            _numberOfAirTemperatureOverheatingHours25ForCountedHours = info.GetBackingFieldValue<int?>("_numberOfAirTemperatureOverheatingHours25ForCountedHours");
            _numberOfAirTemperatureOverheatingHours28ForCountedHours = info.GetBackingFieldValue<int?>("_numberOfAirTemperatureOverheatingHours28ForCountedHours");
            _numberOfComfortTemperatureOverheatingHours25ForCountedHours = info.GetBackingFieldValue<int?>("_numberOfComfortTemperatureOverheatingHours25ForCountedHours");
            _numberOfComfortTemperatureOverheatingHours28ForCountedHours = info.GetBackingFieldValue<int?>("_numberOfComfortTemperatureOverheatingHours28ForCountedHours");
            // The time-of-extreme entries are requested as the full
            // CachedData<TimedData<HourlyRoomResults>> type. The requested type has to match what
            // the field holds.
            _timeWithMaximumComfortTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumComfortTemperature");
            _timeWithMinimumComfortTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumComfortTemperature");
            _timeWithMaximumIndoorAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumIndoorAirTemperature");
            _timeWithMinimumIndoorAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumIndoorAirTemperature");
            _timeWithMaximumComfortTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumComfortTemperatureForCountedHours");
            _timeWithMinimumComfortTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumComfortTemperatureForCountedHours");
            _timeWithMaximumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumIndoorAirTemperatureForCountedHours");
            _timeWithMinimumIndoorAirTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumIndoorAirTemperatureForCountedHours");
            // The outside-air entries use HourlyCentralSystemResults as the inner type, matching
            // their field declarations. The room result type used in the neighbouring lines does
            // not apply here.
            _timeWithMaximumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumOutsideAirTemperatureForCountedHours");
            _timeWithMinimumOutsideAirTemperatureForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumOutsideAirTemperatureForCountedHours");
            // Weighted hours are requested as double?, unlike the int? counts before and after
            // them.
            _rgdWeighedHoursAboveThreshold = info.GetBackingFieldValue<double?>("_rgdWeighedHoursAboveThreshold");
            _rgdWeighedHoursBelowThreshold = info.GetBackingFieldValue<double?>("_rgdWeighedHoursBelowThreshold");
            // The six PMV hour counts are read separately, three for values above a threshold and
            // three for values below. The suffix numbers are kept as in the field names.
            _numberOfHoursWithPmvAbove02 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvAbove02");
            _numberOfHoursWithPmvAbove05 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvAbove05");
            _numberOfHoursWithPmvAbove07 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvAbove07");
            _numberOfHoursWithPmvBelow02 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvBelow02");
            _numberOfHoursWithPmvBelow05 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvBelow05");
            _numberOfHoursWithPmvBelow07 = info.GetBackingFieldValue<int?>("_numberOfHoursWithPmvBelow07");
            // The energy totals and their extreme times are read in groups of three: aggregated
            // value, time of maximum, time of minimum. The sequence covers local devices, supply
            // air, local device 1, local device 2 and then the system.
            _aggregatedLocalDevicesHeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevicesHeatSupply");
            _timeWithMaximumLocalDevicesHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevicesHeatSupply");
            _timeWithMinimumLocalDevicesHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevicesHeatSupply");
            _aggregatedSupplyAirHeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedSupplyAirHeatSupply");
            _timeWithMaximumSupplyAirHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumSupplyAirHeatSupply");
            _timeWithMinimumSupplyAirHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumSupplyAirHeatSupply");
            _aggregatedLocalDevice1HeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevice1HeatSupply");
            _timeWithMaximumLocalDevice1HeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevice1HeatSupply");
            _timeWithMinimumLocalDevice1HeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevice1HeatSupply");
            _aggregatedLocalDevice2HeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevice2HeatSupply");
            _timeWithMaximumLocalDevice2HeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevice2HeatSupply");
            _timeWithMinimumLocalDevice2HeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevice2HeatSupply");
            // The system heat supply group has no minimum-time entry, matching its field
            // declarations.
            _aggregatedSystemHeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedSystemHeatSupply");
            _timeWithMaximumSystemHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumSystemHeatSupply");
            _aggregatedLocalDevicesColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevicesColdSupply");
            _timeWithMaximumLocalDevicesColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevicesColdSupply");
            _timeWithMinimumLocalDevicesColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevicesColdSupply");
            _aggregatedSupplyAirColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedSupplyAirColdSupply");
            _timeWithMaximumSupplyAirColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumSupplyAirColdSupply");
            _timeWithMinimumSupplyAirColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumSupplyAirColdSupply");
            _aggregatedLocalDevice1ColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevice1ColdSupply");
            _timeWithMaximumLocalDevice1ColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevice1ColdSupply");
            _timeWithMinimumLocalDevice1ColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevice1ColdSupply");
            _aggregatedLocalDevice2ColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedLocalDevice2ColdSupply");
            _timeWithMaximumLocalDevice2ColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumLocalDevice2ColdSupply");
            _timeWithMinimumLocalDevice2ColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumLocalDevice2ColdSupply");
            // The system cold supply group likewise reads only the aggregated value and the time
            // of its maximum.
            _aggregatedSystemColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedSystemColdSupply");
            _timeWithMaximumSystemColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumSystemColdSupply");
            // From here on only time-of-extreme entries are read, for solar gain, the internal
            // heat gain totals and their parts, humidity, CO2 and mechanical ventilation. The
            // exception is the two blinds counts at the end.
            _timeWithMinimumSolarGain = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumSolarGain");
            _timeWithMaximumSolarGain = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumSolarGain");
            _timeWithMinimumInternalHeatGain = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumInternalHeatGain");
            _timeWithMinimumInternalHeatGainPersons = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumInternalHeatGainPersons");
            _timeWithMinimumInternalHeatGainDevices = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumInternalHeatGainDevices");
            _timeWithMinimumInternalHeatGainLighting = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumInternalHeatGainLighting");
            _timeWithMaximumInternalHeatGain = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumInternalHeatGain");
            _timeWithMaximumInternalHeatGainPersons = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumInternalHeatGainPersons");
            _timeWithMaximumInternalHeatGainDevices = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumInternalHeatGainDevices");
            _timeWithMaximumInternalHeatGainLighting = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumInternalHeatGainLighting");
            _timeWithMinimumRelativeAirHumidity = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumRelativeAirHumidity");
            _timeWithMinimumRelativeAirHumidityForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumRelativeAirHumidityForCountedHours");
            _timeWithMaximumRelativeAirHumidity = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumRelativeAirHumidity");
            _timeWithMaximumRelativeAirHumidityForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumRelativeAirHumidityForCountedHours");
            _timeWithMinimumCo2Concentration = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumCo2Concentration");
            _timeWithMinimumCo2ConcentrationForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumCo2ConcentrationForCountedHours");
            _timeWithMaximumCo2Concentration = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumCo2Concentration");
            // The maximum CO2 entry for counted hours is read with the same key-equals-field-name
            // rule as its neighbours. Its field is the one assigned here.
            _timeWithMaximumCo2ConcentrationForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumCo2ConcentrationForCountedHours");
            _timeWithMinimumMechanicalSupplyVentilation = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumMechanicalSupplyVentilation");
            _timeWithMaximumMechanicalSupplyVentilation = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumMechanicalSupplyVentilation");
            _timeWithMinimumMechanicalExhaustVentilation = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMinimumMechanicalExhaustVentilation");
            _timeWithMaximumMechanicalExhaustVentilation = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>("_timeWithMaximumMechanicalExhaustVentilation");
            // The blinds counts come back as int?, like the other hour counts.
            _numberOfHoursWithBlindsClosed = info.GetBackingFieldValue<int?>("_numberOfHoursWithBlindsClosed");
            _numberOfHoursWithBlindsClosedForCountedHours = info.GetBackingFieldValue<int?>("_numberOfHoursWithBlindsClosedForCountedHours");
        }

        #endregion
    }
}
