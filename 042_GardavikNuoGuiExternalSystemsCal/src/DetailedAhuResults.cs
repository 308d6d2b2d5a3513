/*
 * Holds the hour-by-hour results of one air handling unit, keyed by time, and derives summary
 * figures from them on demand: two total energies in kWh and, for each of nineteen quantities, the
 * hour with the highest and the hour with the lowest value. Every extreme follows one path. A
 * property calls its TryGet method, which checks its own CachedData field. When that cache has no
 * data, Helper scans HourlyResults with one of the static selectors at the end of the class, and
 * the result is stored. The method then reports whether an hour was found. The hourly data, cached
 * extremes and totals are saved through ISerializable with a layout version tag, and the
 * deserializing constructor either converts the older layout or loads the current one before
 * recording the current version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Serializable together with ISerializable means the formatter calls GetObjectData to save and
    /// the protected constructor taking SerializationInfo and StreamingContext to load, instead of
    /// copying fields itself. Both are reachable from a derived class, and GetObjectData is
    /// virtual, so a subclass can chain to them and add values of its own. The derived summary
    /// values are kept beside the hourly data and are saved and loaded with it.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "PossibleInvalidOperationException",
        Justification = "Nullable value always has a value, since it is calculated when null.")]
    public class DetailedAhuResults : ResultsWithHelperBase, ISerializable
    {
        // Don't forget to increment this, if class layout changes!
        private const int LatestVersion = 2;
        
        // Backing fields

        // The version number of these results
        private readonly int _version;

        /// <summary>
        /// Source data for every figure in the class, with one entry per time stamp; a DateTime key
        /// can appear only once, so each hour holds a single HourlyAhuResults. The extremes and
        /// totals below are computed from it once and then kept, so they describe the dictionary as
        /// it stood when each was first computed.
        /// </summary>
        private Dictionary<DateTime, HourlyAhuResults> _hourlyResults;
        /// <summary>
        /// Cache pairs, one maximum and one minimum per quantity, each holding the hour found by
        /// its own scan; reading a maximum leaves the matching minimum cache untouched. Each one is
        /// given an empty object by the field-creating constructor or by InitializeMissingCaches,
        /// because every TryGet method reads HasData on it without a null check.
        /// </summary>
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumColdSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumColdSupply;

        /// <summary>
        /// The remaining caches follow the same pattern for the component heat and cold figures,
        /// the fan energies, the humidities before and after the unit, the supply and return air
        /// temperatures and the mechanical flow rates. InitializeMissingCaches finds caches by
        /// their exact type, so a new field of this type is covered there without editing that
        /// method.
        /// </summary>
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumHeatingCoilHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumHeatingCoilHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumHumidifierHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumHumidifierHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumDehumidifierHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumDehumidifierHeatSupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumCoolingCoilColdSupplySensible;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumCoolingCoilColdSupplySensible;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumCoolingCoilColdSupplyLatent;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumCoolingCoilColdSupplyLatent;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumDehumidifierColdSupplySensible;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumDehumidifierColdSupplySensible;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumDehumidifierColdSupplyLatent;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumDehumidifierColdSupplyLatent;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumFanEnergy;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumFanEnergy;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumFanEnergySupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumFanEnergySupply;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumFanEnergyDrain;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumFanEnergyDrain;
        /// <summary>
        /// The humidity, temperature and flow-rate caches hold the same TimedData of
        /// HourlyAhuResults type as the energy caches; only the selector used to fill them differs,
        /// so one cache type serves all nineteen quantities.
        /// </summary>
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumAbsoluteHumidityBeforeAhu;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumAbsoluteHumidityBeforeAhu;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumAbsoluteHumidityAfterAhu;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumAbsoluteHumidityAfterAhu;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumSupplyAirTemperature;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumSupplyAirTemperature;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumSupplyAirTemperatureCurve;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumSupplyAirTemperatureCurve;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumReturnAirTemperature;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumReturnAirTemperature;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumMechanicalSupplyFlowRate;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumMechanicalSupplyFlowRate;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMaximumMechanicalExhaustFlowRate;
        private CachedData<TimedData<HourlyAhuResults>> _timeWithMinimumMechanicalExhaustFlowRate;

        /// <summary>
        /// Null means not yet computed; GetAggregatedHeatSupply and GetAggregatedColdSupply fill
        /// these on their first call. Unlike the caches they need no object at construction,
        /// because a nullable left at null already marks the value as missing.
        /// </summary>
        private EnergyInKiloWattHour? _aggregatedHeatSupply;
        private EnergyInKiloWattHour? _aggregatedColdSupply;

        /// <summary>
        /// Deserialization entry point. The base receives a fresh ResultHelper because no helper is
        /// read from the stored values. The steps run in a fixed order: find the stored layout
        /// version, fill the fields through the matching reader, then record LatestVersion, so that
        /// saving the object again writes the current layout.
        /// </summary>
        protected DetailedAhuResults(SerializationInfo info, StreamingContext context) : base(new ResultHelper())
        {
            // Get the layout version, default to 1 for legacy reasons (10.4 and so on)
            try
            {
                // SerializationInfo.GetInt32 throws SerializationException when no value named
                // _version exists, and that exception is how a stream written without the version
                // key is told apart from a versioned one.
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                // The missing key is treated as layout one, so such a stream is routed through
                // ConvertFromVersionOneToLatestVersion by the test below.
                _version = 1;
            }

            // Convert objects from older versions to latest version
            if (_version < LatestVersion)
                ConvertFromVersionOneToLatestVersion(info);

            // Fetch objects from latest version
            if (_version == LatestVersion)
                LoadLatestVersion(info);

            // Set newest version
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads the layout-one values into the current fields. The only key that differs from the
        /// current layout is the hourly dictionary, stored under the auto-property name
        /// HourlyResults. Every cache and total uses the same backing-field key that
        /// LoadLatestVersion reads. A SerializationException is tolerated here, while
        /// LoadLatestVersion catches nothing.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // Fields are read in order. If one key is missing, the fields already read keep their
            // values and every cache field not read gets an empty cache object in the catch below.
            try
            {
                // Read through GetAutoPropertyFieldValue with the property name, because this
                // layout stored the dictionary as an auto-property; the current layout stores it
                // under _hourlyResults instead.
                _hourlyResults = info.GetAutoPropertyFieldValue<Dictionary<DateTime, HourlyAhuResults>>("HourlyResults");
                // The cache keys match the current layout, so a layout-one stream that contains
                // them restores the stored extreme hours without any rescan of the hourly data.
                _timeWithMaximumHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHeatSupply");
                _timeWithMinimumHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHeatSupply");
                _timeWithMaximumColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumColdSupply");
                _timeWithMinimumColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumColdSupply");

                _timeWithMaximumHeatingCoilHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHeatingCoilHeatSupply");
                _timeWithMinimumHeatingCoilHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHeatingCoilHeatSupply");
                _timeWithMaximumHumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHumidifierHeatSupply");
                _timeWithMinimumHumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHumidifierHeatSupply");
                _timeWithMaximumDehumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierHeatSupply");
                _timeWithMinimumDehumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierHeatSupply");
                _timeWithMaximumCoolingCoilColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumCoolingCoilColdSupplySensible");
                _timeWithMinimumCoolingCoilColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumCoolingCoilColdSupplySensible");
                _timeWithMaximumCoolingCoilColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumCoolingCoilColdSupplyLatent");
                _timeWithMinimumCoolingCoilColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumCoolingCoilColdSupplyLatent");
                _timeWithMaximumDehumidifierColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierColdSupplySensible");
                _timeWithMinimumDehumidifierColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierColdSupplySensible");
                _timeWithMaximumDehumidifierColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierColdSupplyLatent");
                _timeWithMinimumDehumidifierColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierColdSupplyLatent");
                _timeWithMaximumFanEnergy = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergy");
                _timeWithMinimumFanEnergy = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergy");
                _timeWithMaximumFanEnergySupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergySupply");
                _timeWithMinimumFanEnergySupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergySupply");
                _timeWithMaximumFanEnergyDrain = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergyDrain");
                _timeWithMinimumFanEnergyDrain = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergyDrain");

                _timeWithMaximumAbsoluteHumidityBeforeAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumAbsoluteHumidityBeforeAhu");
                _timeWithMinimumAbsoluteHumidityBeforeAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumAbsoluteHumidityBeforeAhu");
                _timeWithMaximumAbsoluteHumidityAfterAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumAbsoluteHumidityAfterAhu");
                _timeWithMinimumAbsoluteHumidityAfterAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumAbsoluteHumidityAfterAhu");
                _timeWithMaximumSupplyAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumSupplyAirTemperature");
                _timeWithMinimumSupplyAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumSupplyAirTemperature");
                _timeWithMaximumSupplyAirTemperatureCurve = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumSupplyAirTemperatureCurve");
                _timeWithMinimumSupplyAirTemperatureCurve = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumSupplyAirTemperatureCurve");
                _timeWithMaximumReturnAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumReturnAirTemperature");
                _timeWithMinimumReturnAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumReturnAirTemperature");
                _timeWithMaximumMechanicalSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumMechanicalSupplyFlowRate");
                _timeWithMinimumMechanicalSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumMechanicalSupplyFlowRate");
                _timeWithMaximumMechanicalExhaustFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumMechanicalExhaustFlowRate");
                _timeWithMinimumMechanicalExhaustFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumMechanicalExhaustFlowRate");

                // The totals are nullable. When the stored value is null, GetAggregatedHeatSupply
                // and GetAggregatedColdSupply compute it from the hourly data on their first call.
                _aggregatedHeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupply");
                _aggregatedColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupply");
            }
            catch (SerializationException)
            {
                // Keep old defaults, and give every cache that was not read an empty cache object
                InitializeMissingCaches();
            }
        }

        /// <summary>
        /// Sets each cache field that is still null to an empty cache object, as the field-creating
        /// constructor does.
        /// </summary>
        private void InitializeMissingCaches()
        {
            // Scans the non-public instance fields of DetailedAhuResults and picks those whose
            // type is exactly CachedData of TimedData of HourlyAhuResults. _hourlyResults,
            // _version and the nullable totals don't match that type, so they are left as they
            // were read.
            foreach (var field in typeof(DetailedAhuResults).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                // The null test lets caches read before the failing key keep their stored hours.
                // Replacing every cache would discard that data and force a rescan, while the null
                // ones need an object so that later HasData checks work.
                if (field.FieldType == typeof(CachedData<TimedData<HourlyAhuResults>>) && field.GetValue(this) == null)
                    field.SetValue(this, new CachedData<TimedData<HourlyAhuResults>>());
            }
        }

        /// <summary>
        /// Reads the current layout, one key per field, each key spelled as the field name and
        /// matching what GetObjectData writes. Unlike the conversion from layout one, no exception
        /// is caught here.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // In this layout the dictionary is stored under _hourlyResults, not under the
            // HourlyResults name that layout one used.
            _hourlyResults = info.GetBackingFieldValue<Dictionary<DateTime, HourlyAhuResults>>("_hourlyResults");
            // Stored caches come back with whatever they held when saved. An extreme found before
            // saving is therefore returned after loading without scanning the hourly data again,
            // and an empty one is still computed on first use.
            _timeWithMaximumHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHeatSupply");
            _timeWithMinimumHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHeatSupply");
            _timeWithMaximumColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumColdSupply");
            _timeWithMinimumColdSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumColdSupply");

            _timeWithMaximumHeatingCoilHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHeatingCoilHeatSupply");
            _timeWithMinimumHeatingCoilHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHeatingCoilHeatSupply");
            _timeWithMaximumHumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumHumidifierHeatSupply");
            _timeWithMinimumHumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumHumidifierHeatSupply");
            _timeWithMaximumDehumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierHeatSupply");
            _timeWithMinimumDehumidifierHeatSupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierHeatSupply");
            _timeWithMaximumCoolingCoilColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumCoolingCoilColdSupplySensible");
            _timeWithMinimumCoolingCoilColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumCoolingCoilColdSupplySensible");
            _timeWithMaximumCoolingCoilColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumCoolingCoilColdSupplyLatent");
            _timeWithMinimumCoolingCoilColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumCoolingCoilColdSupplyLatent");
            _timeWithMaximumDehumidifierColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierColdSupplySensible");
            _timeWithMinimumDehumidifierColdSupplySensible = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierColdSupplySensible");
            _timeWithMaximumDehumidifierColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumDehumidifierColdSupplyLatent");
            _timeWithMinimumDehumidifierColdSupplyLatent = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumDehumidifierColdSupplyLatent");
            _timeWithMaximumFanEnergy = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergy");
            _timeWithMinimumFanEnergy = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergy");
            _timeWithMaximumFanEnergySupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergySupply");
            _timeWithMinimumFanEnergySupply = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergySupply");
            _timeWithMaximumFanEnergyDrain = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumFanEnergyDrain");
            _timeWithMinimumFanEnergyDrain = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumFanEnergyDrain");

            _timeWithMaximumAbsoluteHumidityBeforeAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumAbsoluteHumidityBeforeAhu");
            _timeWithMinimumAbsoluteHumidityBeforeAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumAbsoluteHumidityBeforeAhu");
            _timeWithMaximumAbsoluteHumidityAfterAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumAbsoluteHumidityAfterAhu");
            _timeWithMinimumAbsoluteHumidityAfterAhu = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumAbsoluteHumidityAfterAhu");
            _timeWithMaximumSupplyAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumSupplyAirTemperature");
            _timeWithMinimumSupplyAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumSupplyAirTemperature");
            _timeWithMaximumSupplyAirTemperatureCurve = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumSupplyAirTemperatureCurve");
            _timeWithMinimumSupplyAirTemperatureCurve = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumSupplyAirTemperatureCurve");
            _timeWithMaximumReturnAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumReturnAirTemperature");
            _timeWithMinimumReturnAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumReturnAirTemperature");
            _timeWithMaximumMechanicalSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumMechanicalSupplyFlowRate");
            _timeWithMinimumMechanicalSupplyFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumMechanicalSupplyFlowRate");
            _timeWithMaximumMechanicalExhaustFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMaximumMechanicalExhaustFlowRate");
            _timeWithMinimumMechanicalExhaustFlowRate = info.GetBackingFieldValue<CachedData<TimedData<HourlyAhuResults>>>("_timeWithMinimumMechanicalExhaustFlowRate");

            // Cached totals in kWh. A stored null is filled on the first call of the matching
            // GetAggregated method.
            _aggregatedHeatSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupply");
            _aggregatedColdSupply = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupply");
        }

        /// <summary>
        /// Writes the version tag first and then every field under its own name. The key set must
        /// stay in step with LoadLatestVersion. A new field also needs setting in the
        /// field-creating constructor; new caches of the usual type are picked up by
        /// InitializeMissingCaches. Virtual, so a derived class can write additional values.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Add the layout version, which will be read in the constructor
            info.AddValue("_version", LatestVersion);

            // Every field is written as it currently stands, including caches that are still empty
            // and totals that are still null, so saving never forces a scan or a sum.
            info.AddBackingFieldValue("_hourlyResults", _hourlyResults);
            info.AddBackingFieldValue("_timeWithMaximumHeatSupply", _timeWithMaximumHeatSupply);
            info.AddBackingFieldValue("_timeWithMinimumHeatSupply", _timeWithMinimumHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumColdSupply", _timeWithMaximumColdSupply);
            info.AddBackingFieldValue("_timeWithMinimumColdSupply", _timeWithMinimumColdSupply);

            info.AddBackingFieldValue("_timeWithMaximumHeatingCoilHeatSupply", _timeWithMaximumHeatingCoilHeatSupply);
            info.AddBackingFieldValue("_timeWithMinimumHeatingCoilHeatSupply", _timeWithMinimumHeatingCoilHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumHumidifierHeatSupply", _timeWithMaximumHumidifierHeatSupply);
            info.AddBackingFieldValue("_timeWithMinimumHumidifierHeatSupply", _timeWithMinimumHumidifierHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumDehumidifierHeatSupply", _timeWithMaximumDehumidifierHeatSupply);
            info.AddBackingFieldValue("_timeWithMinimumDehumidifierHeatSupply", _timeWithMinimumDehumidifierHeatSupply);
            info.AddBackingFieldValue("_timeWithMaximumCoolingCoilColdSupplySensible", _timeWithMaximumCoolingCoilColdSupplySensible);
            info.AddBackingFieldValue("_timeWithMinimumCoolingCoilColdSupplySensible", _timeWithMinimumCoolingCoilColdSupplySensible);
            info.AddBackingFieldValue("_timeWithMaximumCoolingCoilColdSupplyLatent", _timeWithMaximumCoolingCoilColdSupplyLatent);
            info.AddBackingFieldValue("_timeWithMinimumCoolingCoilColdSupplyLatent", _timeWithMinimumCoolingCoilColdSupplyLatent);
            info.AddBackingFieldValue("_timeWithMaximumDehumidifierColdSupplySensible", _timeWithMaximumDehumidifierColdSupplySensible);
            info.AddBackingFieldValue("_timeWithMinimumDehumidifierColdSupplySensible", _timeWithMinimumDehumidifierColdSupplySensible);
            info.AddBackingFieldValue("_timeWithMaximumDehumidifierColdSupplyLatent", _timeWithMaximumDehumidifierColdSupplyLatent);
            info.AddBackingFieldValue("_timeWithMinimumDehumidifierColdSupplyLatent", _timeWithMinimumDehumidifierColdSupplyLatent);
            info.AddBackingFieldValue("_timeWithMaximumFanEnergy", _timeWithMaximumFanEnergy);
            info.AddBackingFieldValue("_timeWithMinimumFanEnergy", _timeWithMinimumFanEnergy);
            info.AddBackingFieldValue("_timeWithMaximumFanEnergySupply", _timeWithMaximumFanEnergySupply);
            info.AddBackingFieldValue("_timeWithMinimumFanEnergySupply", _timeWithMinimumFanEnergySupply);
            info.AddBackingFieldValue("_timeWithMaximumFanEnergyDrain", _timeWithMaximumFanEnergyDrain);
            info.AddBackingFieldValue("_timeWithMinimumFanEnergyDrain", _timeWithMinimumFanEnergyDrain);

            info.AddBackingFieldValue("_timeWithMaximumAbsoluteHumidityBeforeAhu", _timeWithMaximumAbsoluteHumidityBeforeAhu);
            info.AddBackingFieldValue("_timeWithMinimumAbsoluteHumidityBeforeAhu", _timeWithMinimumAbsoluteHumidityBeforeAhu);
            info.AddBackingFieldValue("_timeWithMaximumAbsoluteHumidityAfterAhu", _timeWithMaximumAbsoluteHumidityAfterAhu);
            info.AddBackingFieldValue("_timeWithMinimumAbsoluteHumidityAfterAhu", _timeWithMinimumAbsoluteHumidityAfterAhu);
            info.AddBackingFieldValue("_timeWithMaximumSupplyAirTemperature", _timeWithMaximumSupplyAirTemperature);
            info.AddBackingFieldValue("_timeWithMinimumSupplyAirTemperature", _timeWithMinimumSupplyAirTemperature);
            info.AddBackingFieldValue("_timeWithMaximumSupplyAirTemperatureCurve", _timeWithMaximumSupplyAirTemperatureCurve);
            info.AddBackingFieldValue("_timeWithMinimumSupplyAirTemperatureCurve", _timeWithMinimumSupplyAirTemperatureCurve);
            info.AddBackingFieldValue("_timeWithMaximumReturnAirTemperature", _timeWithMaximumReturnAirTemperature);
            info.AddBackingFieldValue("_timeWithMinimumReturnAirTemperature", _timeWithMinimumReturnAirTemperature);
            info.AddBackingFieldValue("_timeWithMaximumMechanicalSupplyFlowRate", _timeWithMaximumMechanicalSupplyFlowRate);
            info.AddBackingFieldValue("_timeWithMinimumMechanicalSupplyFlowRate", _timeWithMinimumMechanicalSupplyFlowRate);
            info.AddBackingFieldValue("_timeWithMaximumMechanicalExhaustFlowRate", _timeWithMaximumMechanicalExhaustFlowRate);
            info.AddBackingFieldValue("_timeWithMinimumMechanicalExhaustFlowRate", _timeWithMinimumMechanicalExhaustFlowRate);

            // The kWh totals are written as nullable values; a null only means the total had not
            // been requested before saving.
            info.AddBackingFieldValue("_aggregatedHeatSupply", _aggregatedHeatSupply);
            info.AddBackingFieldValue("_aggregatedColdSupply", _aggregatedColdSupply);
        }

        /// <summary>
        /// Public parameterless constructor. It chains to the internal constructor with a new
        /// ResultHelper, so every instance built this way starts with an empty dictionary and empty
        /// caches.
        /// </summary>
        public DetailedAhuResults() : this(new ResultHelper())
        {
        }

        /// <summary>
        /// Field-creating constructor. It gives each cache an empty object so that the TryGet
        /// methods can test HasData directly, and it leaves both totals null so that they are
        /// computed on first request.
        /// </summary>
        internal DetailedAhuResults(ResultHelper resultHelper) : base(resultHelper)
        {
            // Starts empty. Hours are added through the dictionary that HourlyResults returns,
            // since the class has no method of its own for adding them.
            _hourlyResults = new Dictionary<DateTime, HourlyAhuResults>();
            _timeWithMaximumHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumColdSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumColdSupply = new CachedData<TimedData<HourlyAhuResults>>();

            _timeWithMaximumHeatingCoilHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumHeatingCoilHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumHumidifierHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumHumidifierHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumDehumidifierHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumDehumidifierHeatSupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumCoolingCoilColdSupplySensible = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumCoolingCoilColdSupplySensible = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumCoolingCoilColdSupplyLatent = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumCoolingCoilColdSupplyLatent = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumDehumidifierColdSupplySensible = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumDehumidifierColdSupplySensible = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumDehumidifierColdSupplyLatent = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumDehumidifierColdSupplyLatent = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumFanEnergy = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumFanEnergy = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumFanEnergySupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumFanEnergySupply = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumFanEnergyDrain = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumFanEnergyDrain = new CachedData<TimedData<HourlyAhuResults>>();

            _timeWithMaximumAbsoluteHumidityBeforeAhu = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumAbsoluteHumidityBeforeAhu = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumAbsoluteHumidityAfterAhu = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumAbsoluteHumidityAfterAhu = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumSupplyAirTemperature = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumSupplyAirTemperature = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumSupplyAirTemperatureCurve = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumSupplyAirTemperatureCurve = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumReturnAirTemperature = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumReturnAirTemperature = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumMechanicalSupplyFlowRate = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumMechanicalSupplyFlowRate = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMaximumMechanicalExhaustFlowRate = new CachedData<TimedData<HourlyAhuResults>>();
            _timeWithMinimumMechanicalExhaustFlowRate = new CachedData<TimedData<HourlyAhuResults>>();
        }

        #region General

        /// <summary>
        /// Returns the stored dictionary itself, so changes made through it reach this object.
        /// Extremes and totals already cached are not recomputed after such changes, so the
        /// dictionary needs to be complete before any of them is read.
        /// </summary>
        [Visible(false)]
        public Dictionary<DateTime, HourlyAhuResults> HourlyResults
        {
            get { return _hourlyResults; }
        }

        #endregion

        #region Heat Supply

        /// <summary>
        /// Total heat supply over all hours, in kWh. It is a method rather than a property; the
        /// value is computed on the first request and then kept in _aggregatedHeatSupply.
        /// </summary>
        [Display(Name = "HeatSupplyAhuCaption", ShortName = "HeatSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Energy)]
        public EnergyInKiloWattHour GetAggregatedHeatSupply()
        {
            // Computed only once. Any later call returns the cached value, as does a call after
            // deserialization when a total was stored.
            if (!_aggregatedHeatSupply.HasValue)
            {
                // Each hour's heat supply in Wh is cast to double, summed and multiplied by 0.001.
                // Example: hours with 1200, 800 and 0 Wh sum to 2000 Wh, which gives 2 kWh. An
                // empty dictionary sums to 0, so the result is 0 kWh, and that zero is cached as
                // well.
                _aggregatedHeatSupply =
                    (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.GetHeatSupply()) * 0.001);
            }

            // The HasValue check above guarantees that a value is present here.
            return _aggregatedHeatSupply.Value;
        }

        /// <summary>
        /// Finds the hour with the largest heat supply and caches it in _timeWithMaximumHeatSupply.
        /// On the first call the cache has no data, so Helper scans HourlyResults with
        /// GetHeatSupply and the result goes into both the out parameter and the cache. Later calls
        /// copy the cached hour into the out parameter. It is internal, while most other TryGet
        /// methods are private.
        /// </summary>
        internal bool TryGetTimeWithMaximumHeatSupply(out TimedData<HourlyAhuResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumHeatSupply.HasData)
            {
                // Helper's own return value is ignored; success is judged below from what ends up
                // in the cache. Which hour wins a tie is decided inside Helper.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHeatSupply, out timeWithMaximumHeatSupply);
                // The result is stored even when no hour was found, for example when the
                // dictionary is empty.
                _timeWithMaximumHeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
                timeWithMaximumHeatSupply = _timeWithMaximumHeatSupply.Data;
            // Returns true only when the cache holds a TimedData. Callers read Time or Data from
            // the out value only after a true result.
            return _timeWithMaximumHeatSupply.Data != null;
        }

        /// <summary>
        /// Time stamp of the heat-supply maximum, shown with the general date-time format g. It is
        /// null, displayed as ---, when no hour was found.
        /// </summary>
        [Display(Name = "TimeWithMaximumHeatSupplyAhuCaption", ShortName = "TimeWithMaximumHeatSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---", ColumnWidth = 3,
            ColumnWidthUnit = TypographyWidthUnit.EmWidth)]
        public DateTime? TimeWithMaximumHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timeWithMaximumHeatSupply;
                // Uses the same cache as MaximumHeatSupply, so once an hour is stored, both
                // members report that one hour.
                return TryGetTimeWithMaximumHeatSupply(out timeWithMaximumHeatSupply) ? timeWithMaximumHeatSupply.Time : (DateTime?)null;
            }
        }

        /// <summary>
        /// Heat supply of the maximum hour, read again from that hour through GetHeatSupply instead
        /// of being stored separately. The unit is labelled W while the type is a watt-hour energy;
        /// one hour's energy in Wh equals its mean power in W, so 3500 Wh in one hour reads as 3500
        /// W.
        /// </summary>
        [Display(Name = "MaximumHeatSupplyAhuCaption", ShortName = "MaximumHeatSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Energy)]
        public EnergyInWattHour? MaximumHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.GetHeatSupply()
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum counterpart of TryGetTimeWithMaximumHeatSupply. It uses the same selector and
        /// the same caching steps, but Helper's minimum search and its own cache, so the two
        /// extremes come from separate scans.
        /// </summary>
        private bool TryGetTimeWithMinimumHeatSupply(out TimedData<HourlyAhuResults> timeWithMinimumHeatSupply)
        {
            if (!_timeWithMinimumHeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHeatSupply, out timeWithMinimumHeatSupply);
                _timeWithMinimumHeatSupply.Data = timeWithMinimumHeatSupply;
            }
            else
                timeWithMinimumHeatSupply = _timeWithMinimumHeatSupply.Data;
            return _timeWithMinimumHeatSupply.Data != null;
        }

        /// <summary>
        /// Virtual and marked Visible(false), without the caption and unit attributes of the
        /// maximum. It returns null when no hour was found.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.GetHeatSupply()
                    : (EnergyInWattHour?)null;
            }
        }

        #endregion

        #region Cold Supply

        /// <summary>
        /// Total cold supply over all hours, in kWh, computed and cached like the heat total but
        /// from GetColdSupply on each hour.
        /// </summary>
        [Display(Name = "ColdSupplyAhuCaption", ShortName = "ColdSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Energy)]
        public EnergyInKiloWattHour GetAggregatedColdSupply()
        {
            if (!_aggregatedColdSupply.HasValue)
            {
                // Example: hourly cold supplies of 500, 1500 and 3000 Wh sum to 5000 Wh, and
                // multiplying by 0.001 gives 5 kWh. Once this value is set, later calls return it
                // without summing again.
                _aggregatedColdSupply =
                    (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.GetColdSupply()) * 0.001);
            }

            return _aggregatedColdSupply.Value;
        }

        /// <summary>
        /// Public, unlike the heat-supply counterpart, so callers outside the assembly can get the
        /// whole hour with the largest cold supply rather than only its time or value. Caching
        /// follows the same steps as the heat version, with GetColdSupply as the selector and
        /// _timeWithMaximumColdSupply as the cache.
        /// </summary>
        public bool TryGetTimeWithMaximumColdSupply(out TimedData<HourlyAhuResults> timeWithMaximumColdSupply)
        {
            if (!_timeWithMaximumColdSupply.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetColdSupply, out timeWithMaximumColdSupply);
                _timeWithMaximumColdSupply.Data = timeWithMaximumColdSupply;
            }
            else
                timeWithMaximumColdSupply = _timeWithMaximumColdSupply.Data;
            return _timeWithMaximumColdSupply.Data != null;
        }

        /// <summary>
        /// Time of the cold-supply maximum, or null when no hour was found. It shares its cache
        /// with MaximumColdSupply.
        /// </summary>
        [Display(Name = "TimeWithMaximumColdSupplyAhuCaption", ShortName = "TimeWithMaximumColdSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---", ColumnWidth = 3,
            ColumnWidthUnit = TypographyWidthUnit.EmWidth)]
        public DateTime? TimeWithMaximumColdSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timeWithMaximumColdSupply;
                return TryGetTimeWithMaximumColdSupply(out timeWithMaximumColdSupply) ? timeWithMaximumColdSupply.Time : (DateTime?)null;
            }
        }

        /// <summary>
        /// Cold supply of the maximum hour, read again from that hour through GetColdSupply. It
        /// carries the same W label as the heat maximum, since an hour's Wh equals its mean W.
        /// </summary>
        [Display(Name = "MaximumColdSupplyAhuCaption", ShortName = "MaximumColdSupplyAhuShortCaption",
            ResourceType = typeof (PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Energy)]
        public EnergyInWattHour? MaximumColdSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumColdSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.GetColdSupply()
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the smallest cold supply. It is found by Helper's minimum search and kept in
        /// its own cache, separate from the maximum.
        /// </summary>
        private bool TryGetTimeWithMinimumColdSupply(out TimedData<HourlyAhuResults> timeWithMinimumColdSupply)
        {
            if (!_timeWithMinimumColdSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetColdSupply, out timeWithMinimumColdSupply);
                _timeWithMinimumColdSupply.Data = timeWithMinimumColdSupply;
            }
            else
                timeWithMinimumColdSupply = _timeWithMinimumColdSupply.Data;
            return _timeWithMinimumColdSupply.Data != null;
        }

        /// <summary>
        /// Virtual, hidden cold-supply minimum. It returns null when no hour was found.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumColdSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumColdSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.GetColdSupply()
                    : (EnergyInWattHour?)null;
            }
        }

        #endregion

        #region Heat Supply Details

        /// <summary>
        /// Hour with the largest heating-coil heat supply. Unlike the overall heat supply, this
        /// selector reads the HeatingCoilHeatSupply property of each hour directly, with no
        /// calculation.
        /// </summary>
        private bool TryGetTimeWithMaximumHeatingCoilHeatSupply(out TimedData<HourlyAhuResults> timeWithMaximumHeatingCoilHeatSupply)
        {
            if (!_timeWithMaximumHeatingCoilHeatSupply.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHeatingCoilHeatSupply,
                    out timeWithMaximumHeatingCoilHeatSupply);
                _timeWithMaximumHeatingCoilHeatSupply.Data = timeWithMaximumHeatingCoilHeatSupply;
            }
            else
                timeWithMaximumHeatingCoilHeatSupply = _timeWithMaximumHeatingCoilHeatSupply.Data;
            return _timeWithMaximumHeatingCoilHeatSupply.Data != null;
        }

        /// <summary>
        /// Heating-coil value of the maximum hour, or null. It is not virtual, while its minimum
        /// counterpart is.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumHeatingCoilHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumHeatingCoilHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.HeatingCoilHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search over the same heating-coil values, with its result cached in
        /// _timeWithMinimumHeatingCoilHeatSupply.
        /// </summary>
        private bool TryGetTimeWithMinimumHeatingCoilHeatSupply(out TimedData<HourlyAhuResults> timeWithMinimumHeatingCoilHeatSupply)
        {
            if (!_timeWithMinimumHeatingCoilHeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHeatingCoilHeatSupply,
                    out timeWithMinimumHeatingCoilHeatSupply);
                _timeWithMinimumHeatingCoilHeatSupply.Data = timeWithMinimumHeatingCoilHeatSupply;
            }
            else
                timeWithMinimumHeatingCoilHeatSupply = _timeWithMinimumHeatingCoilHeatSupply.Data;
            return _timeWithMinimumHeatingCoilHeatSupply.Data != null;
        }

        /// <summary>
        /// Virtual, hidden minimum of the heating-coil heat supply, read from the hour that the
        /// minimum search found.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHeatingCoilHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumHeatingCoilHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.HeatingCoilHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest humidifier heat supply. It is searched for once and cached; later
        /// calls return the cached hour.
        /// </summary>
        private bool TryGetTimeWithMaximumHumidifierHeatSupply(out TimedData<HourlyAhuResults> timeWithMaximumHumidifierHeatSupply)
        {
            if (!_timeWithMaximumHumidifierHeatSupply.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHumidifierHeatSupply,
                    out timeWithMaximumHumidifierHeatSupply);
                _timeWithMaximumHumidifierHeatSupply.Data = timeWithMaximumHumidifierHeatSupply;
            }
            else
                timeWithMaximumHumidifierHeatSupply = _timeWithMaximumHumidifierHeatSupply.Data;
            return _timeWithMaximumHumidifierHeatSupply.Data != null;
        }

        /// <summary>
        /// HumidifierHeatSupply of the cached maximum hour, or null when the search found no hour.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumHumidifierHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumHumidifierHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.HumidifierHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for the humidifier heat supply. Its result is kept apart from the
        /// maximum, so each extreme needs a scan of its own.
        /// </summary>
        private bool TryGetTimeWithMinimumHumidifierHeatSupply(out TimedData<HourlyAhuResults> timeWithMinimumHumidifierHeatSupply)
        {
            if (!_timeWithMinimumHumidifierHeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHumidifierHeatSupply,
                    out timeWithMinimumHumidifierHeatSupply);
                _timeWithMinimumHumidifierHeatSupply.Data = timeWithMinimumHumidifierHeatSupply;
            }
            else
                timeWithMinimumHumidifierHeatSupply = _timeWithMinimumHumidifierHeatSupply.Data;
            return _timeWithMinimumHumidifierHeatSupply.Data != null;
        }

        /// <summary>
        /// Humidifier heat supply of the minimum hour. It is virtual, so a derived class can
        /// replace it.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHumidifierHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumHumidifierHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.HumidifierHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest dehumidifier heat supply, selected through
        /// GetDehumidifierHeatSupply and cached on the first call.
        /// </summary>
        private bool TryGetTimeWithMaximumDehumidifierHeatSupply(out TimedData<HourlyAhuResults> timeWithMaximumDehumidifierHeatSupply)
        {
            if (!_timeWithMaximumDehumidifierHeatSupply.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetDehumidifierHeatSupply,
                    out timeWithMaximumDehumidifierHeatSupply);
                _timeWithMaximumDehumidifierHeatSupply.Data = timeWithMaximumDehumidifierHeatSupply;
            }
            else
                timeWithMaximumDehumidifierHeatSupply = _timeWithMaximumDehumidifierHeatSupply.Data;
            return _timeWithMaximumDehumidifierHeatSupply.Data != null;
        }

        /// <summary>
        /// Dehumidifier heat supply of the maximum hour, or null when no hour was found.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumDehumidifierHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumDehumidifierHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the smallest dehumidifier heat supply, cached the first time it is requested.
        /// </summary>
        private bool TryGetTimeWithMinimumDehumidifierHeatSupply(out TimedData<HourlyAhuResults> timeWithMinimumDehumidifierHeatSupply)
        {
            if (!_timeWithMinimumDehumidifierHeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetDehumidifierHeatSupply,
                    out timeWithMinimumDehumidifierHeatSupply);
                _timeWithMinimumDehumidifierHeatSupply.Data = timeWithMinimumDehumidifierHeatSupply;
            }
            else
                timeWithMinimumDehumidifierHeatSupply = _timeWithMinimumDehumidifierHeatSupply.Data;
            return _timeWithMinimumDehumidifierHeatSupply.Data != null;
        }

        /// <summary>
        /// Dehumidifier heat supply of the minimum hour. It returns null when no hour was found.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumDehumidifierHeatSupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumDehumidifierHeatSupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierHeatSupply
                    : (EnergyInWattHour?)null;
            }
        }

        #endregion

        #region Cold Supply Details

        /// <summary>
        /// Hour with the largest sensible cooling-coil cold supply. The sensible and latent values
        /// each have their own selector and cache pair, so their maximums can fall in different
        /// hours.
        /// </summary>
        private bool TryGetTimeWithMaximumCoolingCoilColdSupplySensible(out TimedData<HourlyAhuResults> timeWithMaximumCoolingCoilColdSupplySensible)
        {
            if (!_timeWithMaximumCoolingCoilColdSupplySensible.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetCoolingCoilColdSupplySensible,
                    out timeWithMaximumCoolingCoilColdSupplySensible);
                _timeWithMaximumCoolingCoilColdSupplySensible.Data = timeWithMaximumCoolingCoilColdSupplySensible;
            }
            else
                timeWithMaximumCoolingCoilColdSupplySensible = _timeWithMaximumCoolingCoilColdSupplySensible.Data;
            return _timeWithMaximumCoolingCoilColdSupplySensible.Data != null;
        }

        /// <summary>
        /// Sensible cooling-coil cold supply of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumCoolingCoilColdSupplySensible
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumCoolingCoilColdSupplySensible(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.CoolingCoilColdSupplySensible
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for the sensible cooling-coil cold supply, kept in its own cache.
        /// </summary>
        private bool TryGetTimeWithMinimumCoolingCoilColdSupplySensible(out TimedData<HourlyAhuResults> timeWithMinimumCoolingCoilColdSupplySensible)
        {
            if (!_timeWithMinimumCoolingCoilColdSupplySensible.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetCoolingCoilColdSupplySensible,
                    out timeWithMinimumCoolingCoilColdSupplySensible);
                _timeWithMinimumCoolingCoilColdSupplySensible.Data = timeWithMinimumCoolingCoilColdSupplySensible;
            }
            else
                timeWithMinimumCoolingCoilColdSupplySensible = _timeWithMinimumCoolingCoilColdSupplySensible.Data;
            return _timeWithMinimumCoolingCoilColdSupplySensible.Data != null;
        }

        /// <summary>
        /// Sensible cooling-coil value of the minimum hour. It is virtual and hidden.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumCoolingCoilColdSupplySensible
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumCoolingCoilColdSupplySensible(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.CoolingCoilColdSupplySensible
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest latent cooling-coil cold supply. It is independent of the sensible
        /// search above, with its own cache.
        /// </summary>
        private bool TryGetTimeWithMaximumCoolingCoilColdSupplyLatent(out TimedData<HourlyAhuResults> timeWithMaximumCoolingCoilColdSupplyLatent)
        {
            if (!_timeWithMaximumCoolingCoilColdSupplyLatent.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetCoolingCoilColdSupplyLatent,
                    out timeWithMaximumCoolingCoilColdSupplyLatent);
                _timeWithMaximumCoolingCoilColdSupplyLatent.Data = timeWithMaximumCoolingCoilColdSupplyLatent;
            }
            else
                timeWithMaximumCoolingCoilColdSupplyLatent = _timeWithMaximumCoolingCoilColdSupplyLatent.Data;
            return _timeWithMaximumCoolingCoilColdSupplyLatent.Data != null;
        }

        /// <summary>
        /// Latent cooling-coil cold supply of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumCoolingCoilColdSupplyLatent
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumCoolingCoilColdSupplyLatent(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.CoolingCoilColdSupplyLatent
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for the latent cooling-coil cold supply.
        /// </summary>
        private bool TryGetTimeWithMinimumCoolingCoilColdSupplyLatent(out TimedData<HourlyAhuResults> timeWithMinimumCoolingCoilColdSupplyLatent)
        {
            if (!_timeWithMinimumCoolingCoilColdSupplyLatent.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetCoolingCoilColdSupplyLatent,
                    out timeWithMinimumCoolingCoilColdSupplyLatent);
                _timeWithMinimumCoolingCoilColdSupplyLatent.Data = timeWithMinimumCoolingCoilColdSupplyLatent;
            }
            else
                timeWithMinimumCoolingCoilColdSupplyLatent = _timeWithMinimumCoolingCoilColdSupplyLatent.Data;
            return _timeWithMinimumCoolingCoilColdSupplyLatent.Data != null;
        }

        /// <summary>
        /// Latent cooling-coil value of the minimum hour. It is virtual and hidden.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumCoolingCoilColdSupplyLatent
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumCoolingCoilColdSupplyLatent(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.CoolingCoilColdSupplyLatent
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest sensible dehumidifier cold supply, found with
        /// GetDehumidifierColdSupplySensible.
        /// </summary>
        private bool TryGetTimeWithMaximumDehumidifierColdSupplySensible(out TimedData<HourlyAhuResults> timeWithMaximumDehumidifierColdSupplySensible)
        {
            if (!_timeWithMaximumDehumidifierColdSupplySensible.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetDehumidifierColdSupplySensible,
                    out timeWithMaximumDehumidifierColdSupplySensible);
                _timeWithMaximumDehumidifierColdSupplySensible.Data = timeWithMaximumDehumidifierColdSupplySensible;
            }
            else
                timeWithMaximumDehumidifierColdSupplySensible = _timeWithMaximumDehumidifierColdSupplySensible.Data;
            return _timeWithMaximumDehumidifierColdSupplySensible.Data != null;
        }

        /// <summary>
        /// Sensible dehumidifier cold supply of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumDehumidifierColdSupplySensible
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumDehumidifierColdSupplySensible(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierColdSupplySensible
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for the sensible dehumidifier cold supply, cached separately from the
        /// maximum.
        /// </summary>
        private bool TryGetTimeWithMinimumDehumidifierColdSupplySensible(out TimedData<HourlyAhuResults> timeWithMinimumDehumidifierColdSupplySensible)
        {
            if (!_timeWithMinimumDehumidifierColdSupplySensible.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetDehumidifierColdSupplySensible,
                    out timeWithMinimumDehumidifierColdSupplySensible);
                _timeWithMinimumDehumidifierColdSupplySensible.Data = timeWithMinimumDehumidifierColdSupplySensible;
            }
            else
                timeWithMinimumDehumidifierColdSupplySensible = _timeWithMinimumDehumidifierColdSupplySensible.Data;
            return _timeWithMinimumDehumidifierColdSupplySensible.Data != null;
        }

        /// <summary>
        /// Sensible dehumidifier cold supply of the minimum hour. It is virtual.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumDehumidifierColdSupplySensible
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumDehumidifierColdSupplySensible(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierColdSupplySensible
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest latent dehumidifier cold supply. Its cache is separate from the
        /// sensible one, so the two searches don't share a result.
        /// </summary>
        private bool TryGetTimeWithMaximumDehumidifierColdSupplyLatent(out TimedData<HourlyAhuResults> timeWithMaximumDehumidifierColdSupplyLatent)
        {
            if (!_timeWithMaximumDehumidifierColdSupplyLatent.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetDehumidifierColdSupplyLatent,
                    out timeWithMaximumDehumidifierColdSupplyLatent);
                _timeWithMaximumDehumidifierColdSupplyLatent.Data = timeWithMaximumDehumidifierColdSupplyLatent;
            }
            else
                timeWithMaximumDehumidifierColdSupplyLatent = _timeWithMaximumDehumidifierColdSupplyLatent.Data;
            return _timeWithMaximumDehumidifierColdSupplyLatent.Data != null;
        }

        /// <summary>
        /// Latent dehumidifier cold supply of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumDehumidifierColdSupplyLatent
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumDehumidifierColdSupplyLatent(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierColdSupplyLatent
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for the latent dehumidifier cold supply.
        /// </summary>
        private bool TryGetTimeWithMinimumDehumidifierColdSupplyLatent(out TimedData<HourlyAhuResults> timeWithMinimumDehumidifierColdSupplyLatent)
        {
            if (!_timeWithMinimumDehumidifierColdSupplyLatent.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetDehumidifierColdSupplyLatent,
                    out timeWithMinimumDehumidifierColdSupplyLatent);
                _timeWithMinimumDehumidifierColdSupplyLatent.Data = timeWithMinimumDehumidifierColdSupplyLatent;
            }
            else
                timeWithMinimumDehumidifierColdSupplyLatent = _timeWithMinimumDehumidifierColdSupplyLatent.Data;
            return _timeWithMinimumDehumidifierColdSupplyLatent.Data != null;
        }

        /// <summary>
        /// Latent dehumidifier cold supply of the minimum hour. It is virtual and hidden.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumDehumidifierColdSupplyLatent
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumDehumidifierColdSupplyLatent(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.DehumidifierColdSupplyLatent
                    : (EnergyInWattHour?)null;
            }
        }

        #endregion

        #region Fan Energy

        /// <summary>
        /// Hour with the largest FanEnergy. FanEnergy, FanEnergySupply and FanEnergyDrain each have
        /// their own search, so the hour of one maximum need not be the hour of the others.
        /// </summary>
        private bool TryGetTimeWithMaximumFanEnergy(out TimedData<HourlyAhuResults> timeWithMaximumFanEnergy)
        {
            if (!_timeWithMaximumFanEnergy.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetFanEnergy, out timeWithMaximumFanEnergy);
                _timeWithMaximumFanEnergy.Data = timeWithMaximumFanEnergy;
            }
            else
                timeWithMaximumFanEnergy = _timeWithMaximumFanEnergy.Data;
            return _timeWithMaximumFanEnergy.Data != null;
        }

        /// <summary>
        /// FanEnergy of the maximum hour, or null when no hour was found.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumFanEnergy
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumFanEnergy(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergy
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the smallest FanEnergy, kept in its own cache.
        /// </summary>
        private bool TryGetTimeWithMinimumFanEnergy(out TimedData<HourlyAhuResults> timeWithMinimumFanEnergy)
        {
            if (!_timeWithMinimumFanEnergy.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetFanEnergy, out timeWithMinimumFanEnergy);
                _timeWithMinimumFanEnergy.Data = timeWithMinimumFanEnergy;
            }
            else
                timeWithMinimumFanEnergy = _timeWithMinimumFanEnergy.Data;
            return _timeWithMinimumFanEnergy.Data != null;
        }

        /// <summary>
        /// FanEnergy of the minimum hour. It is virtual.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumFanEnergy
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumFanEnergy(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergy
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest FanEnergySupply, selected through GetFanEnergySupply.
        /// </summary>
        private bool TryGetTimeWithMaximumFanEnergySupply(out TimedData<HourlyAhuResults> timeWithMaximumFanEnergySupply)
        {
            if (!_timeWithMaximumFanEnergySupply.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetFanEnergySupply, out timeWithMaximumFanEnergySupply);
                _timeWithMaximumFanEnergySupply.Data = timeWithMaximumFanEnergySupply;
            }
            else
                timeWithMaximumFanEnergySupply = _timeWithMaximumFanEnergySupply.Data;
            return _timeWithMaximumFanEnergySupply.Data != null;
        }

        /// <summary>
        /// FanEnergySupply of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumFanEnergySupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumFanEnergySupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergySupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for FanEnergySupply.
        /// </summary>
        private bool TryGetTimeWithMinimumFanEnergySupply(out TimedData<HourlyAhuResults> timeWithMinimumFanEnergySupply)
        {
            if (!_timeWithMinimumFanEnergySupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetFanEnergySupply, out timeWithMinimumFanEnergySupply);
                _timeWithMinimumFanEnergySupply.Data = timeWithMinimumFanEnergySupply;
            }
            else
                timeWithMinimumFanEnergySupply = _timeWithMinimumFanEnergySupply.Data;
            return _timeWithMinimumFanEnergySupply.Data != null;
        }

        /// <summary>
        /// FanEnergySupply of the minimum hour. It is virtual and hidden.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumFanEnergySupply
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumFanEnergySupply(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergySupply
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Hour with the largest FanEnergyDrain, selected through GetFanEnergyDrain.
        /// </summary>
        private bool TryGetTimeWithMaximumFanEnergyDrain(out TimedData<HourlyAhuResults> timeWithMaximumFanEnergyDrain)
        {
            if (!_timeWithMaximumFanEnergyDrain.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetFanEnergyDrain, out timeWithMaximumFanEnergyDrain);
                _timeWithMaximumFanEnergyDrain.Data = timeWithMaximumFanEnergyDrain;
            }
            else
                timeWithMaximumFanEnergyDrain = _timeWithMaximumFanEnergyDrain.Data;
            return _timeWithMaximumFanEnergyDrain.Data != null;
        }

        /// <summary>
        /// FanEnergyDrain of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public EnergyInWattHour? MaximumFanEnergyDrain
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumFanEnergyDrain(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergyDrain
                    : (EnergyInWattHour?)null;
            }
        }

        /// <summary>
        /// Minimum search for FanEnergyDrain.
        /// </summary>
        private bool TryGetTimeWithMinimumFanEnergyDrain(out TimedData<HourlyAhuResults> timeWithMinimumFanEnergyDrain)
        {
            if (!_timeWithMinimumFanEnergyDrain.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetFanEnergyDrain, out timeWithMinimumFanEnergyDrain);
                _timeWithMinimumFanEnergyDrain.Data = timeWithMinimumFanEnergyDrain;
            }
            else
                timeWithMinimumFanEnergyDrain = _timeWithMinimumFanEnergyDrain.Data;
            return _timeWithMinimumFanEnergyDrain.Data != null;
        }

        /// <summary>
        /// FanEnergyDrain of the minimum hour. It is virtual and hidden.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumFanEnergyDrain
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumFanEnergyDrain(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.FanEnergyDrain
                    : (EnergyInWattHour?)null;
            }
        }

        #endregion

        #region Absolute Humidity

        /// <summary>
        /// Hour with the highest AbsoluteHumidityBeforeAhu. The selector returns a Humidity rather
        /// than an energy, but Helper's search and the caching steps are the same.
        /// </summary>
        private bool TryGetTimeWithMaximumAbsoluteHumidityBeforeAhu(out TimedData<HourlyAhuResults> timeWithMaximumAbsoluteHumidityBeforeAhu)
        {
            if (!_timeWithMaximumAbsoluteHumidityBeforeAhu.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetAbsoluteHumidityBeforeAhu,
                    out timeWithMaximumAbsoluteHumidityBeforeAhu);
                _timeWithMaximumAbsoluteHumidityBeforeAhu.Data = timeWithMaximumAbsoluteHumidityBeforeAhu;
            }
            else
                timeWithMaximumAbsoluteHumidityBeforeAhu = _timeWithMaximumAbsoluteHumidityBeforeAhu.Data;
            return _timeWithMaximumAbsoluteHumidityBeforeAhu.Data != null;
        }

        /// <summary>
        /// Humidity of that hour, or null. Unlike the energy maximums, this one is virtual.
        /// </summary>
        [Visible(false)]
        public virtual Humidity? MaximumAbsoluteHumidityBeforeAhu
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumAbsoluteHumidityBeforeAhu(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.AbsoluteHumidityBeforeAhu
                    : (Humidity?)null;
            }
        }

        /// <summary>
        /// Hour with the lowest AbsoluteHumidityBeforeAhu, kept in its own cache.
        /// </summary>
        private bool TryGetTimeWithMinimumAbsoluteHumidityBeforeAhu(out TimedData<HourlyAhuResults> timeWithMinimumAbsoluteHumidityBeforeAhu)
        {
            if (!_timeWithMinimumAbsoluteHumidityBeforeAhu.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetAbsoluteHumidityBeforeAhu,
                    out timeWithMinimumAbsoluteHumidityBeforeAhu);
                _timeWithMinimumAbsoluteHumidityBeforeAhu.Data = timeWithMinimumAbsoluteHumidityBeforeAhu;
            }
            else
                timeWithMinimumAbsoluteHumidityBeforeAhu = _timeWithMinimumAbsoluteHumidityBeforeAhu.Data;
            return _timeWithMinimumAbsoluteHumidityBeforeAhu.Data != null;
        }

        /// <summary>
        /// AbsoluteHumidityBeforeAhu of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual Humidity? MinimumAbsoluteHumidityBeforeAhu
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumAbsoluteHumidityBeforeAhu(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.AbsoluteHumidityBeforeAhu
                    : (Humidity?)null;
            }
        }

        /// <summary>
        /// Hour with the highest AbsoluteHumidityAfterAhu. It is searched separately from the value
        /// before the unit, so the two can peak in different hours.
        /// </summary>
        private bool TryGetTimeWithMaximumAbsoluteHumidityAfterAhu(out TimedData<HourlyAhuResults> timeWithMaximumAbsoluteHumidityAfterAhu)
        {
            if (!_timeWithMaximumAbsoluteHumidityAfterAhu.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetAbsoluteHumidityAfterAhu,
                    out timeWithMaximumAbsoluteHumidityAfterAhu);
                _timeWithMaximumAbsoluteHumidityAfterAhu.Data = timeWithMaximumAbsoluteHumidityAfterAhu;
            }
            else
                timeWithMaximumAbsoluteHumidityAfterAhu = _timeWithMaximumAbsoluteHumidityAfterAhu.Data;
            return _timeWithMaximumAbsoluteHumidityAfterAhu.Data != null;
        }

        /// <summary>
        /// AbsoluteHumidityAfterAhu of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual Humidity? MaximumAbsoluteHumidityAfterAhu
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumAbsoluteHumidityAfterAhu(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.AbsoluteHumidityAfterAhu
                    : (Humidity?)null;
            }
        }

        /// <summary>
        /// Hour with the lowest AbsoluteHumidityAfterAhu.
        /// </summary>
        private bool TryGetTimeWithMinimumAbsoluteHumidityAfterAhu(out TimedData<HourlyAhuResults> timeWithMinimumAbsoluteHumidityAfterAhu)
        {
            if (!_timeWithMinimumAbsoluteHumidityAfterAhu.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetAbsoluteHumidityAfterAhu,
                    out timeWithMinimumAbsoluteHumidityAfterAhu);
                _timeWithMinimumAbsoluteHumidityAfterAhu.Data = timeWithMinimumAbsoluteHumidityAfterAhu;
            }
            else
                timeWithMinimumAbsoluteHumidityAfterAhu = _timeWithMinimumAbsoluteHumidityAfterAhu.Data;
            return _timeWithMinimumAbsoluteHumidityAfterAhu.Data != null;
        }

        /// <summary>
        /// AbsoluteHumidityAfterAhu of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual Humidity? MinimumAbsoluteHumidityAfterAhu
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumAbsoluteHumidityAfterAhu(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.AbsoluteHumidityAfterAhu
                    : (Humidity?)null;
            }
        }

        #endregion

        #region Supply Air Temperature

        /// <summary>
        /// Hour with the highest SupplyAirTemperature, found through an AirTemperature selector and
        /// cached on the first call.
        /// </summary>
        private bool TryGetTimeWithMaximumSupplyAirTemperature(out TimedData<HourlyAhuResults> timeWithMaximumSupplyAirTemperature)
        {
            if (!_timeWithMaximumSupplyAirTemperature.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSupplyAirTemperature,
                    out timeWithMaximumSupplyAirTemperature);
                _timeWithMaximumSupplyAirTemperature.Data = timeWithMaximumSupplyAirTemperature;
            }
            else
                timeWithMaximumSupplyAirTemperature = _timeWithMaximumSupplyAirTemperature.Data;
            return _timeWithMaximumSupplyAirTemperature.Data != null;
        }

        /// <summary>
        /// SupplyAirTemperature of that hour, or null when no hour was found.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MaximumSupplyAirTemperature
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumSupplyAirTemperature(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.SupplyAirTemperature
                    : (AirTemperature?)null;
            }
        }

        /// <summary>
        /// Hour with the lowest SupplyAirTemperature.
        /// </summary>
        private bool TryGetTimeWithMinimumSupplyAirTemperature(out TimedData<HourlyAhuResults> timeWithMinimumSupplyAirTemperature)
        {
            if (!_timeWithMinimumSupplyAirTemperature.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetSupplyAirTemperature,
                    out timeWithMinimumSupplyAirTemperature);
                _timeWithMinimumSupplyAirTemperature.Data = timeWithMinimumSupplyAirTemperature;
            }
            else
                timeWithMinimumSupplyAirTemperature = _timeWithMinimumSupplyAirTemperature.Data;
            return _timeWithMinimumSupplyAirTemperature.Data != null;
        }

        /// <summary>
        /// SupplyAirTemperature of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MinimumSupplyAirTemperature
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumSupplyAirTemperature(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.SupplyAirTemperature
                    : (AirTemperature?)null;
            }
        }

        /// <summary>
        /// Hour with the highest SupplyAirTemperatureCurve value. It is searched separately from
        /// SupplyAirTemperature, so the two can peak in different hours.
        /// </summary>
        private bool TryGetTimeWithMaximumSupplyAirTemperatureCurve(out TimedData<HourlyAhuResults> timeWithMaximumSupplyAirTemperatureCurve)
        {
            if (!_timeWithMaximumSupplyAirTemperatureCurve.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSupplyAirTemperatureCurve,
                    out timeWithMaximumSupplyAirTemperatureCurve);
                _timeWithMaximumSupplyAirTemperatureCurve.Data = timeWithMaximumSupplyAirTemperatureCurve;
            }
            else
                timeWithMaximumSupplyAirTemperatureCurve = _timeWithMaximumSupplyAirTemperatureCurve.Data;
            return _timeWithMaximumSupplyAirTemperatureCurve.Data != null;
        }

        /// <summary>
        /// SupplyAirTemperatureCurve of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MaximumSupplyAirTemperatureCurve
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumSupplyAirTemperatureCurve(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.SupplyAirTemperatureCurve
                    : (AirTemperature?)null;
            }
        }

        /// <summary>
        /// Hour with the lowest SupplyAirTemperatureCurve value.
        /// </summary>
        private bool TryGetTimeWithMinimumSupplyAirTemperatureCurve(out TimedData<HourlyAhuResults> timeWithMinimumSupplyAirTemperatureCurve)
        {
            if (!_timeWithMinimumSupplyAirTemperatureCurve.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetSupplyAirTemperatureCurve,
                    out timeWithMinimumSupplyAirTemperatureCurve);
                _timeWithMinimumSupplyAirTemperatureCurve.Data = timeWithMinimumSupplyAirTemperatureCurve;
            }
            else
                timeWithMinimumSupplyAirTemperatureCurve = _timeWithMinimumSupplyAirTemperatureCurve.Data;
            return _timeWithMinimumSupplyAirTemperatureCurve.Data != null;
        }

        /// <summary>
        /// SupplyAirTemperatureCurve of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MinimumSupplyAirTemperatureCurve
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumSupplyAirTemperatureCurve(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.SupplyAirTemperatureCurve
                    : (AirTemperature?)null;
            }
        }

        #endregion

        #region Return Air Temperature

        /// <summary>
        /// Hour with the highest ReturnAirTemperature, cached in
        /// _timeWithMaximumReturnAirTemperature.
        /// </summary>
        private bool TryGetTimeWithMaximumReturnAirTemperature(out TimedData<HourlyAhuResults> timeWithMaximumReturnAirTemperature)
        {
            if (!_timeWithMaximumReturnAirTemperature.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetReturnAirTemperature,
                    out timeWithMaximumReturnAirTemperature);
                _timeWithMaximumReturnAirTemperature.Data = timeWithMaximumReturnAirTemperature;
            }
            else
                timeWithMaximumReturnAirTemperature = _timeWithMaximumReturnAirTemperature.Data;
            return _timeWithMaximumReturnAirTemperature.Data != null;
        }

        /// <summary>
        /// ReturnAirTemperature of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MaximumReturnAirTemperature
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumReturnAirTemperature(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.ReturnAirTemperature
                    : (AirTemperature?)null;
            }
        }

        /// <summary>
        /// Hour with the lowest ReturnAirTemperature.
        /// </summary>
        private bool TryGetTimeWithMinimumReturnAirTemperature(out TimedData<HourlyAhuResults> timeWithMinimumReturnAirTemperature)
        {
            if (!_timeWithMinimumReturnAirTemperature.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetReturnAirTemperature,
                    out timeWithMinimumReturnAirTemperature);
                _timeWithMinimumReturnAirTemperature.Data = timeWithMinimumReturnAirTemperature;
            }
            else
                timeWithMinimumReturnAirTemperature = _timeWithMinimumReturnAirTemperature.Data;
            return _timeWithMinimumReturnAirTemperature.Data != null;
        }

        /// <summary>
        /// ReturnAirTemperature of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MinimumReturnAirTemperature
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumReturnAirTemperature(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.ReturnAirTemperature
                    : (AirTemperature?)null;
            }
        }

        #endregion

        #region Mechanical Supply Flow Rate

        /// <summary>
        /// Hour with the largest mechanical supply flow. The method and property names end in
        /// Ventilation, while the cache and selector end in FlowRate; all of them work on the
        /// MechanicalSupplyFlowRate value of each hour.
        /// </summary>
        private bool TryGetTimeWithMaximumMechanicalSupplyVentilation(out TimedData<HourlyAhuResults> timeWithMaximumMechanicalSupplyFlowRate)
        {
            if (!_timeWithMaximumMechanicalSupplyFlowRate.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetMechanicalSupplyFlowRate,
                    out timeWithMaximumMechanicalSupplyFlowRate);
                _timeWithMaximumMechanicalSupplyFlowRate.Data = timeWithMaximumMechanicalSupplyFlowRate;
            }
            else
                timeWithMaximumMechanicalSupplyFlowRate = _timeWithMaximumMechanicalSupplyFlowRate.Data;
            return _timeWithMaximumMechanicalSupplyFlowRate.Data != null;
        }

        /// <summary>
        /// MechanicalSupplyFlowRate of the maximum hour as an AirFlowRateInMeter3PerHour, or null
        /// when no hour was found.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MaximumMechanicalSupplyVentilation
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumMechanicalSupplyVentilation(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.MechanicalSupplyFlowRate
                    : (AirFlowRateInMeter3PerHour?)null;
            }
        }

        /// <summary>
        /// Hour with the smallest mechanical supply flow, cached in
        /// _timeWithMinimumMechanicalSupplyFlowRate.
        /// </summary>
        private bool TryGetTimeWithMinimumMechanicalSupplyVentilation(out TimedData<HourlyAhuResults> timeWithMinimumMechanicalSupplyFlowRate)
        {
            if (!_timeWithMinimumMechanicalSupplyFlowRate.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetMechanicalSupplyFlowRate,
                    out timeWithMinimumMechanicalSupplyFlowRate);
                _timeWithMinimumMechanicalSupplyFlowRate.Data = timeWithMinimumMechanicalSupplyFlowRate;
            }
            else
                timeWithMinimumMechanicalSupplyFlowRate = _timeWithMinimumMechanicalSupplyFlowRate.Data;
            return _timeWithMinimumMechanicalSupplyFlowRate.Data != null;
        }

        /// <summary>
        /// MechanicalSupplyFlowRate of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MinimumMechanicalSupplyVentilation
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumMechanicalSupplyVentilation(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.MechanicalSupplyFlowRate
                    : (AirFlowRateInMeter3PerHour?)null;
            }
        }

        #endregion

        #region Mechanical Exhaust Flow Rate

        /// <summary>
        /// Hour with the largest mechanical exhaust flow. It follows the same Ventilation and
        /// FlowRate naming split as the supply-flow search.
        /// </summary>
        private bool TryGetTimeWithMaximumMechanicalExhaustVentilation(out TimedData<HourlyAhuResults> timeWithMaximumMechanicalExhaustFlowRate)
        {
            if (!_timeWithMaximumMechanicalExhaustFlowRate.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetMechanicalExhaustFlowRate,
                    out timeWithMaximumMechanicalExhaustFlowRate);
                _timeWithMaximumMechanicalExhaustFlowRate.Data = timeWithMaximumMechanicalExhaustFlowRate;
            }
            else
                timeWithMaximumMechanicalExhaustFlowRate = _timeWithMaximumMechanicalExhaustFlowRate.Data;
            return _timeWithMaximumMechanicalExhaustFlowRate.Data != null;
        }

        /// <summary>
        /// MechanicalExhaustFlowRate of the maximum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MaximumMechanicalExhaustVentilation
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMaximumMechanicalExhaustVentilation(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.MechanicalExhaustFlowRate
                    : (AirFlowRateInMeter3PerHour?)null;
            }
        }

        /// <summary>
        /// Hour with the smallest mechanical exhaust flow.
        /// </summary>
        private bool TryGetTimeWithMinimumMechanicalExhaustVentilation(out TimedData<HourlyAhuResults> timeWithMinimumMechanicalExhaustFlowRate)
        {
            if (!_timeWithMinimumMechanicalExhaustFlowRate.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetMechanicalExhaustFlowRate,
                    out timeWithMinimumMechanicalExhaustFlowRate);
                _timeWithMinimumMechanicalExhaustFlowRate.Data = timeWithMinimumMechanicalExhaustFlowRate;
            }
            else
                timeWithMinimumMechanicalExhaustFlowRate = _timeWithMinimumMechanicalExhaustFlowRate.Data;
            return _timeWithMinimumMechanicalExhaustFlowRate.Data != null;
        }

        /// <summary>
        /// MechanicalExhaustFlowRate of the minimum hour, or null.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MinimumMechanicalExhaustVentilation
        {
            get
            {
                TimedData<HourlyAhuResults> timedHourlyAhuResults;
                return TryGetTimeWithMinimumMechanicalExhaustVentilation(out timedHourlyAhuResults)
                    ? timedHourlyAhuResults.Data.MechanicalExhaustFlowRate
                    : (AirFlowRateInMeter3PerHour?)null;
            }
        }

        /// <summary>
        /// Earliest key of HourlyResults. Enumerable.Min on the DateTime keys throws
        /// InvalidOperationException when the dictionary is empty, so this call needs at least one
        /// hour.
        /// </summary>
        [Visible(false)]
        public DateTime GetStartDate()
        {
            return HourlyResults.Keys.Min();
        }

        /// <summary>
        /// Latest key of HourlyResults, with the same empty-dictionary rule as GetStartDate.
        /// </summary>
        [Visible(false)]
        public DateTime GetEndDate()
        {
            return HourlyResults.Keys.Max();
        }

        /// <summary>
        /// Copies the entries in the half-open range from startTime up to but not including endTime
        /// into a new dictionary, so adding or removing entries in the result leaves HourlyResults
        /// unchanged. Example: with keys 00:00, 01:00, 02:00 and 03:00 and the range 01:00 to
        /// 03:00, the result holds 01:00 and 02:00. An endTime at or before startTime gives an
        /// empty dictionary.
        /// </summary>
        public Dictionary<DateTime, HourlyAhuResults> GetHourlyResultsByTimeRange(DateTime startTime, DateTime endTime)
        {
            return HourlyResults
                .Where(res => res.Key >= startTime && res.Key < endTime)
                .ToDictionary(res => res.Key, res => res.Value);
        }
        #endregion

        /// <summary>
        /// Selectors passed to Helper as method groups. They are static and take the hour as an
        /// argument, so one function serves every instance, and they are internal so other code in
        /// the assembly can use the same selectors. This one calls the hour's GetHeatSupply method,
        /// which the heat total also sums.
        /// </summary>
        internal static EnergyInWattHour GetHeatSupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.GetHeatSupply();
        }

        /// <summary>
        /// Cold-supply selector. The same GetColdSupply call feeds both the cold extremes and
        /// GetAggregatedColdSupply.
        /// </summary>
        internal static EnergyInWattHour GetColdSupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.GetColdSupply();
        }

        /// <summary>
        /// From here on the selectors are plain property reads. Each returns one stored value of
        /// the hour, so the extreme searches compare values exactly as the hour holds them.
        /// </summary>
        internal static EnergyInWattHour GetHeatingCoilHeatSupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.HeatingCoilHeatSupply;
        }

        internal static EnergyInWattHour GetHumidifierHeatSupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.HumidifierHeatSupply;
        }

        internal static EnergyInWattHour GetDehumidifierHeatSupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.DehumidifierHeatSupply;
        }

        /// <summary>
        /// Cooling-coil and dehumidifier cold selectors come in sensible and latent pairs, one per
        /// cache pair above.
        /// </summary>
        internal static EnergyInWattHour GetCoolingCoilColdSupplySensible(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.CoolingCoilColdSupplySensible;
        }

        internal static EnergyInWattHour GetCoolingCoilColdSupplyLatent(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.CoolingCoilColdSupplyLatent;
        }

        internal static EnergyInWattHour GetDehumidifierColdSupplySensible(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.DehumidifierColdSupplySensible;
        }

        internal static EnergyInWattHour GetDehumidifierColdSupplyLatent(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.DehumidifierColdSupplyLatent;
        }

        /// <summary>
        /// Fan selectors for the FanEnergy, FanEnergySupply and FanEnergyDrain searches.
        /// </summary>
        internal static EnergyInWattHour GetFanEnergy(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.FanEnergy;
        }

        internal static EnergyInWattHour GetFanEnergySupply(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.FanEnergySupply;
        }

        internal static EnergyInWattHour GetFanEnergyDrain(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.FanEnergyDrain;
        }

        /// <summary>
        /// Humidity selectors for the two humidity searches. They return a Humidity rather than an
        /// energy.
        /// </summary>
        internal static Humidity GetAbsoluteHumidityBeforeAhu(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.AbsoluteHumidityBeforeAhu;
        }

        internal static Humidity GetAbsoluteHumidityAfterAhu(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.AbsoluteHumidityAfterAhu;
        }

        /// <summary>
        /// Temperature selectors. SupplyAirTemperature and SupplyAirTemperatureCurve are read as
        /// separate values of the hour.
        /// </summary>
        internal static AirTemperature GetSupplyAirTemperature(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.SupplyAirTemperature;
        }

        internal static AirTemperature GetSupplyAirTemperatureCurve(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.SupplyAirTemperatureCurve;
        }

        internal static AirTemperature GetReturnAirTemperature(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.ReturnAirTemperature;
        }

        /// <summary>
        /// Flow-rate selector used by the methods whose names end in Ventilation.
        /// </summary>
        internal static AirFlowRateInMeter3PerHour GetMechanicalSupplyFlowRate(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.MechanicalSupplyFlowRate;
        }

        /// <summary>
        /// Exhaust flow-rate selector, paired with the exhaust caches.
        /// </summary>
        internal static AirFlowRateInMeter3PerHour GetMechanicalExhaustFlowRate(HourlyAhuResults hourlyResults)
        {
            return hourlyResults.MechanicalExhaustFlowRate;
        }
    }
}
