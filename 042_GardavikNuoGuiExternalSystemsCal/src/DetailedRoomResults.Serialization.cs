/*
 * Writes a room's detailed simulation results into a SerializationInfo and reads them back from
 * any of several stored layouts, bringing older layouts up to the current set of fields.
 * GetObjectData stores the entry "_version" and then every field under its own name, taken with
 * nameof, so the readers look up the same keys. Reading uses two chains: LoadFieldsOfVersionN
 * first calls the loader of the previous layout and then reads the entries layout N added, while
 * InitFieldsOfVersionNAndLater creates the fields added in N and passes on to the next newer
 * initializer, ending in an empty step for six. Each ConvertFromVersionN pairs the loader for N
 * with the initializer for N+1, so every field is either read from the stream or newly created.
 * The #define keeps the SuppressMessage attribute below in the compiled type, because that
 * attribute is conditional on the CODE_ANALYSIS symbol.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Contains the detailed simulation results of a room over the simulation period.
    /// </summary>
    [SuppressMessage("ReSharper", "PossibleInvalidOperationException", Justification = "Nullable value always has a value, since it is calculated when null.")]
    public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable
    {
        /// <summary>
        /// Handles a version-two layout: it reads the hourly dictionary and the older entries, then
        /// creates every field added from version three on. For example, after this call the PMV,
        /// natural ventilation, floor temperature, counted-hours PMV and PCM caches are all new
        /// instances rather than values from the stream.
        /// </summary>
        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            // Loading must come first so the stored entries are in place before the newer fields
            // are created beside them.
            LoadFieldsOfVersionTwo(info);
            InitFieldsOfVersionThreeAndLater();
        }

        /// <summary>
        /// Sets no field of its own and only forwards to the version-three initializer. Calling it
        /// has the same effect as calling InitFieldsOfVersionThreeAndLater, so _hourlyResults keeps
        /// whatever value it already had.
        /// </summary>
        private void InitFieldsOfVersionTwoAndLater()
        {
            InitFieldsOfVersionThreeAndLater();
        }

        /// <summary>
        /// Root of the loader chain; every newer loader reaches this method first, so the hourly
        /// results and older entries are read for every supported layout from two upward.
        /// </summary>
        private void LoadFieldsOfVersionTwo(SerializationInfo info)
        {
            // The key is the field name produced by nameof, the same key GetObjectData writes.
            // Renaming this field changes the key, so streams written under the old name would no
            // longer supply it.
            _hourlyResults = info.GetBackingFieldValue<Dictionary<DateTime, HourlyRoomResults>>(nameof(_hourlyResults));

            // Hands the remaining older entries to LoadUnchangedFieldsOfVersionOne, which runs
            // after the hourly dictionary has been read.
            LoadUnchangedFieldsOfVersionOne(info);
        }

        /// <summary>
        /// Reads everything a version-three stream holds, then creates the counted-hours PMV and
        /// PCM fields, which such a stream does not contain.
        /// </summary>
        private void ConvertFromVersionThreeToLatestVersion(SerializationInfo info)
        {
            LoadFieldsOfVersionThree(info);
            InitFieldsOfVersionFourAndLater();
        }

        /// <summary>
        /// Creates the six caches that version three added, for streams written before them, then
        /// continues down the chain so every later field is also created.
        /// </summary>
        private void InitFieldsOfVersionThreeAndLater()
        {
            // Each field gets a newly constructed cache instead of stream data. The call order
            // below means a conversion from two fills all the caches from versions three, four and
            // five.
            _timeWithMinimumPmv = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumPmv = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumNaturalVentilationSupplyFlowRate = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumNaturalVentilationSupplyFlowRate = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumFloorTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumFloorTemperature = new CachedData<TimedData<HourlyRoomResults>>();

            // Forwarding here, and not returning, is what lets one call cover every newer version;
            // if a step stopped forwarding, the fields of later versions would stay unset after
            // converting an old stream.
            InitFieldsOfVersionFourAndLater();
        }

        /// <summary>
        /// Cumulative loader: a version-three stream holds every version-two entry plus six cached
        /// min/max entries.
        /// </summary>
        private void LoadFieldsOfVersionThree(SerializationInfo info)
        {
            // The older entries are read first, so a version-three load also reads the hourly
            // results and the version-one entries.
            LoadFieldsOfVersionTwo(info);

            // These keys match the entries GetObjectData writes for the same fields, so a stream
            // saved by GetObjectData carries every key this loader asks for.
            _timeWithMinimumPmv = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumPmv));
            _timeWithMaximumPmv = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumPmv));
            _timeWithMinimumNaturalVentilationSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumNaturalVentilationSupplyFlowRate));
            _timeWithMaximumNaturalVentilationSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumNaturalVentilationSupplyFlowRate));
            _timeWithMinimumFloorTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumFloorTemperature));
            _timeWithMaximumFloorTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumFloorTemperature));
        }

        /// <summary>
        /// Reads the full version-four layout and then creates only the PCM caches, the one group
        /// that version four lacks.
        /// </summary>
        private void ConvertFromVersionFourToLatestVersion(SerializationInfo info)
        {
            LoadFieldsOfVersionFour(info);
            InitFieldsOfVersionFiveAndLater();
        }

        /// <summary>
        /// Creates the two counted-hours PMV caches added in version four, then forwards so the
        /// version-five fields are created as well.
        /// </summary>
        private void InitFieldsOfVersionFourAndLater()
        {
            _timeWithMinimumPmvForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumPmvForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();

            InitFieldsOfVersionFiveAndLater();
        }

        /// <summary>
        /// Builds on the version-three loader, so a version-four stream supplies the hourly
        /// results, the older entries, the six version-three caches and the two counted-hours PMV
        /// caches.
        /// </summary>
        private void LoadFieldsOfVersionFour(SerializationInfo info)
        {
            LoadFieldsOfVersionThree(info);

            // Stored under the field names, which GetObjectData also writes.
            _timeWithMinimumPmvForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumPmvForCountedHours));
            _timeWithMaximumPmvForCountedHours = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumPmvForCountedHours));
        }

        /// <summary>
        /// A version-five stream already holds every field this file reads, so the follow-up
        /// initializer has nothing to create.
        /// </summary>
        private void ConvertFromVersionFiveToLatestVersion(SerializationInfo info)
        {
            LoadFieldsOfVersionFive(info);
            InitFieldsOfVersionSixAndLater();
        }

        /// <summary>
        /// Creates the four PCM heat emission and absorption caches for streams older than version
        /// five, then forwards to the version-six step.
        /// </summary>
        private void InitFieldsOfVersionFiveAndLater()
        {
            _timeWithMinimumHeatEmissionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumHeatEmissionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumHeatAbsorptionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumHeatAbsorptionByPcm = new CachedData<TimedData<HourlyRoomResults>>();

            InitFieldsOfVersionSixAndLater();
        }

        /// <summary>
        /// The longest loader chain: it runs the loaders for four, three and two in turn before
        /// reading the four PCM entries, so it reads every entry the other loaders read.
        /// </summary>
        private void LoadFieldsOfVersionFive(SerializationInfo info)
        {
            LoadFieldsOfVersionFour(info);

            // These are the last four entries GetObjectData writes, and the same names are used
            // here.
            _timeWithMinimumHeatEmissionByPcm = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumHeatEmissionByPcm));
            _timeWithMaximumHeatEmissionByPcm = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumHeatEmissionByPcm));
            _timeWithMinimumHeatAbsorptionByPcm = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMinimumHeatAbsorptionByPcm));
            _timeWithMaximumHeatAbsorptionByPcm = info.GetBackingFieldValue<CachedData<TimedData<HourlyRoomResults>>>(nameof(_timeWithMaximumHeatAbsorptionByPcm));
        }

        /// <summary>
        /// End of the initializer chain; it creates nothing, so conversions from version five leave
        /// all fields as read from the stream.
        /// </summary>
        private void InitFieldsOfVersionSixAndLater()
        {

        }

        /// <summary>
        /// Reading the newest layout reuses the version-five conversion, so the newest stored
        /// layout is the version-five field set; a field added later needs its own loader and
        /// initializer in the chain and a matching entry in GetObjectData.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Runs the full loader chain and then the empty version-six step.
            ConvertFromVersionFiveToLatestVersion(info);
        }

        /// <summary>
        /// Writes the version marker and then every field, keyed by its name, and always writes
        /// with the layout that LatestVersion names. Being virtual, it can be overridden; an
        /// override that does not call this method leaves these entries out of the stream.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version is stored under the fixed key "_version" ahead of the fields, so a
            // reader can learn which layout it has.
            info.AddValue("_version", LatestVersion);

            // Each entry below uses nameof for its key, matching the keys the loaders read; the
            // position of a line does not matter for lookup by name, but a field left out here is
            // missing from the stream when it is read back.
            info.AddBackingFieldValue(nameof(_hourlyResults), _hourlyResults);
            info.AddBackingFieldValue(nameof(_numberOfAirTemperatureOverheatingHours25), _numberOfAirTemperatureOverheatingHours25);
            info.AddBackingFieldValue(nameof(_numberOfAirTemperatureOverheatingHours28), _numberOfAirTemperatureOverheatingHours28);
            info.AddBackingFieldValue(nameof(_numberOfComfortTemperatureOverheatingHours25), _numberOfComfortTemperatureOverheatingHours25);
            info.AddBackingFieldValue(nameof(_numberOfComfortTemperatureOverheatingHours28), _numberOfComfortTemperatureOverheatingHours28);
            info.AddBackingFieldValue(nameof(_numberOfAirTemperatureOverheatingHours25ForCountedHours), _numberOfAirTemperatureOverheatingHours25ForCountedHours);
            info.AddBackingFieldValue(nameof(_numberOfAirTemperatureOverheatingHours28ForCountedHours), _numberOfAirTemperatureOverheatingHours28ForCountedHours);
            info.AddBackingFieldValue(nameof(_numberOfComfortTemperatureOverheatingHours25ForCountedHours), _numberOfComfortTemperatureOverheatingHours25ForCountedHours);
            info.AddBackingFieldValue(nameof(_numberOfComfortTemperatureOverheatingHours28ForCountedHours), _numberOfComfortTemperatureOverheatingHours28ForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumComfortTemperature), _timeWithMaximumComfortTemperature);
            info.AddBackingFieldValue(nameof(_timeWithMinimumComfortTemperature), _timeWithMinimumComfortTemperature);
            info.AddBackingFieldValue(nameof(_timeWithMaximumIndoorAirTemperature), _timeWithMaximumIndoorAirTemperature);
            info.AddBackingFieldValue(nameof(_timeWithMinimumIndoorAirTemperature), _timeWithMinimumIndoorAirTemperature);
            info.AddBackingFieldValue(nameof(_timeWithMaximumComfortTemperatureForCountedHours), _timeWithMaximumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumComfortTemperatureForCountedHours), _timeWithMinimumComfortTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumIndoorAirTemperatureForCountedHours), _timeWithMaximumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumIndoorAirTemperatureForCountedHours), _timeWithMinimumIndoorAirTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumOutsideAirTemperatureForCountedHours), _timeWithMaximumOutsideAirTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumOutsideAirTemperatureForCountedHours), _timeWithMinimumOutsideAirTemperatureForCountedHours);
            info.AddBackingFieldValue(nameof(_rgdWeighedHoursAboveThreshold), _rgdWeighedHoursAboveThreshold);
            info.AddBackingFieldValue(nameof(_rgdWeighedHoursBelowThreshold), _rgdWeighedHoursBelowThreshold);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvAbove02), _numberOfHoursWithPmvAbove02);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvAbove05), _numberOfHoursWithPmvAbove05);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvAbove07), _numberOfHoursWithPmvAbove07);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvBelow02), _numberOfHoursWithPmvBelow02);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvBelow05), _numberOfHoursWithPmvBelow05);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithPmvBelow07), _numberOfHoursWithPmvBelow07);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevicesHeatSupply), _aggregatedLocalDevicesHeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevicesHeatSupply), _timeWithMaximumLocalDevicesHeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevicesHeatSupply), _timeWithMinimumLocalDevicesHeatSupply);
            info.AddBackingFieldValue(nameof(_aggregatedSupplyAirHeatSupply), _aggregatedSupplyAirHeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumSupplyAirHeatSupply), _timeWithMaximumSupplyAirHeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumSupplyAirHeatSupply), _timeWithMinimumSupplyAirHeatSupply);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevice1HeatSupply), _aggregatedLocalDevice1HeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevice1HeatSupply), _timeWithMaximumLocalDevice1HeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevice1HeatSupply), _timeWithMinimumLocalDevice1HeatSupply);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevice2HeatSupply), _aggregatedLocalDevice2HeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevice2HeatSupply), _timeWithMaximumLocalDevice2HeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevice2HeatSupply), _timeWithMinimumLocalDevice2HeatSupply);
            info.AddBackingFieldValue(nameof(_aggregatedSystemHeatSupply), _aggregatedSystemHeatSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumSystemHeatSupply), _timeWithMaximumSystemHeatSupply);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevicesColdSupply), _aggregatedLocalDevicesColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevicesColdSupply), _timeWithMaximumLocalDevicesColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevicesColdSupply), _timeWithMinimumLocalDevicesColdSupply);
            info.AddBackingFieldValue(nameof(_aggregatedSupplyAirColdSupply), _aggregatedSupplyAirColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumSupplyAirColdSupply), _timeWithMaximumSupplyAirColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumSupplyAirColdSupply), _timeWithMinimumSupplyAirColdSupply);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevice1ColdSupply), _aggregatedLocalDevice1ColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevice1ColdSupply), _timeWithMaximumLocalDevice1ColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevice1ColdSupply), _timeWithMinimumLocalDevice1ColdSupply);
            info.AddBackingFieldValue(nameof(_aggregatedLocalDevice2ColdSupply), _aggregatedLocalDevice2ColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumLocalDevice2ColdSupply), _timeWithMaximumLocalDevice2ColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumLocalDevice2ColdSupply), _timeWithMinimumLocalDevice2ColdSupply);
            info.AddBackingFieldValue(nameof(_aggregatedSystemColdSupply), _aggregatedSystemColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMaximumSystemColdSupply), _timeWithMaximumSystemColdSupply);
            info.AddBackingFieldValue(nameof(_timeWithMinimumSolarGain), _timeWithMinimumSolarGain);
            info.AddBackingFieldValue(nameof(_timeWithMaximumSolarGain), _timeWithMaximumSolarGain);
            info.AddBackingFieldValue(nameof(_timeWithMinimumInternalHeatGain), _timeWithMinimumInternalHeatGain);
            info.AddBackingFieldValue(nameof(_timeWithMinimumInternalHeatGainPersons), _timeWithMinimumInternalHeatGainPersons);
            info.AddBackingFieldValue(nameof(_timeWithMinimumInternalHeatGainDevices), _timeWithMinimumInternalHeatGainDevices);
            info.AddBackingFieldValue(nameof(_timeWithMinimumInternalHeatGainLighting), _timeWithMinimumInternalHeatGainLighting);
            info.AddBackingFieldValue(nameof(_timeWithMaximumInternalHeatGain), _timeWithMaximumInternalHeatGain);
            info.AddBackingFieldValue(nameof(_timeWithMaximumInternalHeatGainPersons), _timeWithMaximumInternalHeatGainPersons);
            info.AddBackingFieldValue(nameof(_timeWithMaximumInternalHeatGainDevices), _timeWithMaximumInternalHeatGainDevices);
            info.AddBackingFieldValue(nameof(_timeWithMaximumInternalHeatGainLighting), _timeWithMaximumInternalHeatGainLighting);
            info.AddBackingFieldValue(nameof(_timeWithMinimumRelativeAirHumidity), _timeWithMinimumRelativeAirHumidity);
            info.AddBackingFieldValue(nameof(_timeWithMinimumRelativeAirHumidityForCountedHours), _timeWithMinimumRelativeAirHumidityForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumRelativeAirHumidity), _timeWithMaximumRelativeAirHumidity);
            info.AddBackingFieldValue(nameof(_timeWithMaximumRelativeAirHumidityForCountedHours), _timeWithMaximumRelativeAirHumidityForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumCo2Concentration), _timeWithMinimumCo2Concentration);
            info.AddBackingFieldValue(nameof(_timeWithMinimumCo2ConcentrationForCountedHours), _timeWithMinimumCo2ConcentrationForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumCo2Concentration), _timeWithMaximumCo2Concentration);
            info.AddBackingFieldValue(nameof(_timeWithMaximumCo2ConcentrationForCountedHours), _timeWithMaximumCo2ConcentrationForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumMechanicalSupplyVentilation), _timeWithMinimumMechanicalSupplyVentilation);
            info.AddBackingFieldValue(nameof(_timeWithMaximumMechanicalSupplyVentilation), _timeWithMaximumMechanicalSupplyVentilation);
            info.AddBackingFieldValue(nameof(_timeWithMinimumMechanicalExhaustVentilation), _timeWithMinimumMechanicalExhaustVentilation);
            info.AddBackingFieldValue(nameof(_timeWithMaximumMechanicalExhaustVentilation), _timeWithMaximumMechanicalExhaustVentilation);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithBlindsClosed), _numberOfHoursWithBlindsClosed);
            info.AddBackingFieldValue(nameof(_numberOfHoursWithBlindsClosedForCountedHours), _numberOfHoursWithBlindsClosedForCountedHours);
            // The PMV, natural ventilation and floor temperature caches written here and below are
            // the entries LoadFieldsOfVersionThree and LoadFieldsOfVersionFour read back.
            info.AddBackingFieldValue(nameof(_timeWithMinimumPmv), _timeWithMinimumPmv);
            info.AddBackingFieldValue(nameof(_timeWithMinimumPmvForCountedHours), _timeWithMinimumPmvForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMaximumPmv), _timeWithMaximumPmv);
            info.AddBackingFieldValue(nameof(_timeWithMaximumPmvForCountedHours), _timeWithMaximumPmvForCountedHours);
            info.AddBackingFieldValue(nameof(_timeWithMinimumNaturalVentilationSupplyFlowRate), _timeWithMinimumNaturalVentilationSupplyFlowRate);
            info.AddBackingFieldValue(nameof(_timeWithMaximumNaturalVentilationSupplyFlowRate), _timeWithMaximumNaturalVentilationSupplyFlowRate);
            info.AddBackingFieldValue(nameof(_timeWithMinimumFloorTemperature), _timeWithMinimumFloorTemperature);
            info.AddBackingFieldValue(nameof(_timeWithMaximumFloorTemperature), _timeWithMaximumFloorTemperature);
            // The four PCM caches written here are the entries LoadFieldsOfVersionFive reads back.
            info.AddBackingFieldValue(nameof(_timeWithMinimumHeatEmissionByPcm), _timeWithMinimumHeatEmissionByPcm);
            info.AddBackingFieldValue(nameof(_timeWithMaximumHeatEmissionByPcm), _timeWithMaximumHeatEmissionByPcm);
            info.AddBackingFieldValue(nameof(_timeWithMinimumHeatAbsorptionByPcm), _timeWithMinimumHeatAbsorptionByPcm);
            info.AddBackingFieldValue(nameof(_timeWithMaximumHeatAbsorptionByPcm), _timeWithMaximumHeatAbsorptionByPcm);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailedRoomResults"/> class.
        /// </summary>
        public DetailedRoomResults() : this(new ResultHelper()) { }
    }
}
