/*
 * Holds a building central system's hour-by-hour simulation results, keyed by timestamp, and
 * derives the reported figures from them. Those figures are the hours with the highest and lowest
 * outside air temperature, heat, cold and solar values, energy totals in kilowatt-hours, daily
 * mean outside temperatures and per-hour running mean temperatures. Each extreme is found once
 * through Helper and kept in its own CachedData slot, and each total is summed once into a
 * nullable field. The class writes itself by field name with a version stamp, and its
 * deserializing constructor reads streams of versions one to three. Callers fill HourlyResults
 * first, then call PostProcessResults, then read the derived figures, because no member here ever
 * clears a cached value.
 */
#define CODE_ANALYSIS

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    using DomainModel.QuantityTypeModel;

    using log4net;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.Diagnostics;

    using ColorScheme = Gardavik.ComponentModel.DataAnnotations.ColorScheme;
    using ColorSchemeAttribute = Gardavik.ComponentModel.DataAnnotations.ColorSchemeAttribute;
    using MemberDisplayFormatAttribute = Gardavik.ComponentModel.DataAnnotations.MemberDisplayFormatAttribute;
    using TypographyWidthUnit = Gardavik.ComponentModel.DataAnnotations.TypographyWidthUnit;
    using UnitOfMeasurementAttribute = Gardavik.ComponentModel.DataAnnotations.UnitOfMeasurementAttribute;
    using VisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;
  

    /// <summary>
    /// The detailed results for a central system.
    /// </summary>
    [Serializable]
    [SuppressMessage("ReSharper", "PossibleInvalidOperationException", Justification = "Nullable value always has a value, since it is calculated when null.")]
    public class DetailedCentralSystemResults : ResultsWithHelperBase, ISerializable {

        #region Fields

        /// <summary>
        /// Version stamped by GetObjectData and assigned to every deserialized instance. Only
        /// streams stamped 3 or higher have the two solar extremes read back. Raising this number
        /// means gating any new field in LoadLatestVersion on _version, the way the solar fields
        /// are gated, so that streams with a lower stamp still load.
        /// </summary>
        private const int LatestVersion = 3;
        /// <summary>
        /// Display format strings used by the attributes below: Format0 shows energies and powers
        /// as whole numbers, and Format0Point00 shows temperatures with two decimals.
        /// </summary>
        private const string Format0 = "0";
        private const string Format0Point00 = "0.00";
        /// <summary>
        /// Shared log4net logger. Its only use here is to notify the user when a day inside the
        /// results span has no hourly entries to average.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DetailedCentralSystemResults));
        /// <summary>
        /// Set only by the deserializing constructor. It first holds the stream's stamp so
        /// LoadLatestVersion can decide which fields exist, and is then overwritten with
        /// LatestVersion. Instances made through the public constructor keep the default 0.
        /// GetObjectData writes LatestVersion without reading this field.
        /// </summary>
        private readonly int _version;
        /// <summary>
        /// One entry per simulated hour, keyed by the hour's timestamp. Every extreme, total, daily
        /// average and range query in the class reads this dictionary. It is handed out mutable
        /// through HourlyResults, and filling it that way is how results arrive.
        /// </summary>
        private Dictionary<DateTime, HourlyCentralSystemResults> _hourlyResults;
        /// <summary>
        /// Cache slots for extremes. Each holds the timed hourly record that Helper found for one
        /// quantity. An empty slot triggers a search on the next query. A filled slot is returned
        /// as it is, even if hours were added to the dictionary afterwards.
        /// </summary>
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumOutsideAirTemperature;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumOutsideAirTemperature;

        /// <summary>
        /// Heat supply extremes in three variants: central, local, and total. The total variant
        /// searches on the per-hour value from HourlyCentralSystemResults.GetHeatSupplyTotal, so it
        /// can land on a different hour than either part.
        /// </summary>
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumHeatSupplyCentral;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumHeatSupplyCentral;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumHeatSupplyLocal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumHeatSupplyLocal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumHeatSupplyTotal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumHeatSupplyTotal;

        /// <summary>
        /// Cold supply extremes, mirroring the heat slots above. The total variant searches on
        /// HourlyCentralSystemResults.GetColdSupplyTotal per hour.
        /// </summary>
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumColdSupplyCentral;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumColdSupplyCentral;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumColdSupplyLocal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumColdSupplyLocal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumColdSupplyTotal;
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumColdSupplyTotal;

        // Added for Monthly Solar results
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMaximumSolarEnergyGenerated;
        /// <summary>
        /// Created fresh in the constructor like every other slot, but restored from a stream only
        /// when the stream's version is 3 or higher.
        /// </summary>
        private CachedData<TimedData<HourlyCentralSystemResults>> _timeWithMinimumSolarEnergyGenerated;

        /// <summary>
        /// Lazily computed sums in kilowatt-hours; null means not yet computed. The DuringUse
        /// variant adds up the hour-by-hour central plus local total, but only over hours whose
        /// IsDuringUse flag is set.
        /// </summary>
        private EnergyInKiloWattHour? _aggregatedHeatSupplyCentral;
        private EnergyInKiloWattHour? _aggregatedHeatSupplyLocal;
        private EnergyInKiloWattHour? _aggregatedHeatSupplyTotalDuringUse;

        private EnergyInKiloWattHour? _aggregatedColdSupplyCentral;
        private EnergyInKiloWattHour? _aggregatedColdSupplyLocal;
        private EnergyInKiloWattHour? _aggregatedColdSupplyTotalDuringUse;

        /// <summary>
        /// Waste totals built from each hour's GetWaste. GetSupply reports GetSignedWaste instead,
        /// so these sums and the supply rows are not built from the same per-hour value.
        /// </summary>
        private EnergyInKiloWattHour? _aggregatedWaste;
        private EnergyInKiloWattHour? _aggregatedWasteDuringUse;

        /// <summary>
        /// Null until first read through CentralResults or LocalResults, unless a stream restored
        /// them. Those properties then create and keep a one-item list that wraps this instance.
        /// </summary>
        private List<EnergyStatisticsBuildingCentralResults>_centralResults;
        private List<EnergyStatisticsBuildingLocalResults> _localResults;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailedCentralSystemResults"/> class.
        /// </summary>
        /// <param name="info">
        /// The info.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        protected DetailedCentralSystemResults(
            SerializationInfo info,
            StreamingContext context)
            : this(new ResultHelper())
        {
            // A stream written without a version stamp has no _version entry. The
            // SerializationException from GetInt32 is taken as the sign of such a stream, and it
            // is treated as version 1.
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // Only version 1 data stores the hourly dictionary under the auto-property name, so it
            // has its own reader. Versions 2 and 3 share LoadLatestVersion. A stamp above
            // LatestVersion matches neither branch. In that case the instance keeps the empty
            // dictionary, the fresh caches and the null totals from the chained constructor.
            if (_version == 1)
            {
                // The chained constructor has already run at this point. Any field this reader
                // fails to restore therefore still holds a usable default rather than null, except
                // the two result lists and the totals, which are created lazily.
                ConvertFromVersionOneToLatestVersion(info);
            }
            else if (_version <= LatestVersion)
            {
                // _version still holds the stream's stamp here. LoadLatestVersion tests it to
                // decide whether the solar slots were written. Moving the overwrite below ahead of
                // this call would make version 2 streams try to read solar entries they never
                // contained.
                LoadLatestVersion(info);
            }

            // From here on the instance counts as latest. A later GetObjectData writes the full
            // current layout, including solar slots that, for older streams, are still the fresh
            // ones from the constructor.
            _version = LatestVersion;
        }
        /// <summary>
        /// Reads a version 1 stream field by field inside a single try block. A
        /// SerializationException on any read stops the remaining reads without a trace. Fields
        /// read so far keep their stream values, and the rest keep what the chained constructor
        /// set. The solar slots are never read here, so they stay fresh and are searched on first
        /// query.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(
            SerializationInfo info)
        {
            try
            {
                // The one read that goes through the auto-property helper, under the name
                // HourlyResults. Every other field is looked up by its own field name, the same
                // names GetObjectData writes today.
                _hourlyResults = info.GetAutoPropertyFieldValue<Dictionary<DateTime, HourlyCentralSystemResults>>("HourlyResults");
                // If the cache slots come back from the stream, extremes found before
                // serialization are returned without a new search.
                _timeWithMaximumOutsideAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumOutsideAirTemperature");
                _timeWithMinimumOutsideAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumOutsideAirTemperature");

                _timeWithMinimumHeatSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyCentral");
                _timeWithMaximumHeatSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyCentral");
                _timeWithMinimumHeatSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyLocal");
                _timeWithMaximumHeatSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyLocal");
                _timeWithMinimumHeatSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyTotal");
                _timeWithMaximumHeatSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyTotal");

                _timeWithMinimumColdSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyCentral");
                _timeWithMaximumColdSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyCentral");
                _timeWithMinimumColdSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyLocal");
                _timeWithMaximumColdSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyLocal");
                _timeWithMinimumColdSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyTotal");
                _timeWithMaximumColdSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyTotal");

                // Totals are restored exactly as stored, including null. A null total is then
                // summed from the hourly data on its first request, because the getters test
                // HasValue before using the field.
                _aggregatedHeatSupplyCentral = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyCentral");
                _aggregatedHeatSupplyLocal = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyLocal");
                _aggregatedHeatSupplyTotalDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyTotalDuringUse");

                _aggregatedColdSupplyCentral = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyCentral");
                _aggregatedColdSupplyLocal = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyLocal");
                _aggregatedColdSupplyTotalDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyTotalDuringUse");

                _aggregatedWaste = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedWaste");
                _aggregatedWasteDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedWasteDuringUse");

                // A null list read here is replaced on first access by CentralResults or
                // LocalResults with a new one-item list wrapping this instance.
                _centralResults = info.GetBackingFieldValue<List<EnergyStatisticsBuildingCentralResults>>("_centralResults");
                _localResults = info.GetBackingFieldValue<List<EnergyStatisticsBuildingLocalResults>>("_localResults");
            }
            catch (SerializationException)
            {
            }
        }

        /// <summary>
        /// Reads streams stamped 2 or 3, where the hourly dictionary sits under its field name. No
        /// exception is caught here, so whatever a failing read throws leaves the deserializing
        /// constructor and the instance is not produced.
        /// </summary>
        private void LoadLatestVersion(
            SerializationInfo info)
        {
            // Differs from the version 1 reader only in this name and in the version check on the
            // solar slots; the remaining field names are identical.
            _hourlyResults = info.GetBackingFieldValue<Dictionary<DateTime, HourlyCentralSystemResults>>("_hourlyResults");
            _timeWithMaximumOutsideAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumOutsideAirTemperature");
            _timeWithMinimumOutsideAirTemperature = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumOutsideAirTemperature");

            _timeWithMinimumHeatSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyCentral");
            _timeWithMaximumHeatSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyCentral");
            _timeWithMinimumHeatSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyLocal");
            _timeWithMaximumHeatSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyLocal");
            _timeWithMinimumHeatSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumHeatSupplyTotal");
            _timeWithMaximumHeatSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumHeatSupplyTotal");

            _timeWithMinimumColdSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyCentral");
            _timeWithMaximumColdSupplyCentral = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyCentral");
            _timeWithMinimumColdSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyLocal");
            _timeWithMaximumColdSupplyLocal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyLocal");
            _timeWithMinimumColdSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumColdSupplyTotal");
            _timeWithMaximumColdSupplyTotal = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumColdSupplyTotal");

            // Version 2 streams lack the solar slots. Skipping the reads leaves the constructor's
            // empty caches in place, so solar extremes are searched on first query. A stamp of 3
            // reads both slots.
            if (_version >= 3)
            {
                _timeWithMaximumSolarEnergyGenerated = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMaximumSolarEnergyGenerated");
                _timeWithMinimumSolarEnergyGenerated = info.GetBackingFieldValue<CachedData<TimedData<HourlyCentralSystemResults>>>("_timeWithMinimumSolarEnergyGenerated");
            }

            _aggregatedHeatSupplyCentral = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyCentral");
            _aggregatedHeatSupplyLocal = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyLocal");
            _aggregatedHeatSupplyTotalDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedHeatSupplyTotalDuringUse");

            _aggregatedColdSupplyCentral = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyCentral");
            _aggregatedColdSupplyLocal = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyLocal");
            _aggregatedColdSupplyTotalDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedColdSupplyTotalDuringUse");

            _aggregatedWaste = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedWaste");
            _aggregatedWasteDuringUse = info.GetBackingFieldValue<EnergyInKiloWattHour?>("_aggregatedWasteDuringUse");

            _centralResults = info.GetBackingFieldValue<List<EnergyStatisticsBuildingCentralResults>>("_centralResults");
            _localResults = info.GetBackingFieldValue<List<EnergyStatisticsBuildingLocalResults>>("_localResults");
        }

        /// <summary>
        /// Serializes an instance of this class.
        /// </summary>
        /// <param name="info">
        /// The holder for the data
        /// </param>
        /// <param name="context">
        /// The streaming context.
        /// </param>
        public virtual void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // Always stamps LatestVersion, whatever _version holds. Every field is then written,
            // caches and null totals included, so a reloaded instance does not repeat searches
            // already made. The names written here must match those LoadLatestVersion reads:
            // renaming a field means changing both places and keeping the old name readable.
            info.AddValue("_version", LatestVersion);
            // Written under the field name, not the version 1 auto-property name. Every stream
            // written now therefore goes through LoadLatestVersion when read back.
            info.AddBackingFieldValue("_hourlyResults", _hourlyResults);
            info.AddBackingFieldValue("_timeWithMaximumOutsideAirTemperature", _timeWithMaximumOutsideAirTemperature);
            info.AddBackingFieldValue("_timeWithMinimumOutsideAirTemperature", _timeWithMinimumOutsideAirTemperature);

            info.AddBackingFieldValue("_timeWithMinimumHeatSupplyCentral", _timeWithMinimumHeatSupplyCentral);
            info.AddBackingFieldValue("_timeWithMaximumHeatSupplyCentral", _timeWithMaximumHeatSupplyCentral);
            info.AddBackingFieldValue("_timeWithMinimumHeatSupplyLocal", _timeWithMinimumHeatSupplyLocal);
            info.AddBackingFieldValue("_timeWithMaximumHeatSupplyLocal", _timeWithMaximumHeatSupplyLocal);
            info.AddBackingFieldValue("_timeWithMinimumHeatSupplyTotal", _timeWithMinimumHeatSupplyTotal);
            info.AddBackingFieldValue("_timeWithMaximumHeatSupplyTotal", _timeWithMaximumHeatSupplyTotal);

            info.AddBackingFieldValue("_timeWithMinimumColdSupplyCentral", _timeWithMinimumColdSupplyCentral);
            info.AddBackingFieldValue("_timeWithMaximumColdSupplyCentral", _timeWithMaximumColdSupplyCentral);
            info.AddBackingFieldValue("_timeWithMinimumColdSupplyLocal", _timeWithMinimumColdSupplyLocal);
            info.AddBackingFieldValue("_timeWithMaximumColdSupplyLocal", _timeWithMaximumColdSupplyLocal);
            info.AddBackingFieldValue("_timeWithMinimumColdSupplyTotal", _timeWithMinimumColdSupplyTotal);
            info.AddBackingFieldValue("_timeWithMaximumColdSupplyTotal", _timeWithMaximumColdSupplyTotal);

            // Always written, so every stream produced now has a stamp of 3 and contains the solar
            // slots that the version check in LoadLatestVersion expects.
            info.AddBackingFieldValue("_timeWithMaximumSolarEnergyGenerated", _timeWithMaximumSolarEnergyGenerated);
            info.AddBackingFieldValue("_timeWithMinimumSolarEnergyGenerated", _timeWithMinimumSolarEnergyGenerated);

            // Nullable totals are written as they are. A total never requested before
            // serialization stays null and is computed after reload instead.
            info.AddBackingFieldValue("_aggregatedHeatSupplyCentral", _aggregatedHeatSupplyCentral);
            info.AddBackingFieldValue("_aggregatedHeatSupplyLocal", _aggregatedHeatSupplyLocal);
            info.AddBackingFieldValue("_aggregatedHeatSupplyTotalDuringUse", _aggregatedHeatSupplyTotalDuringUse);

            info.AddBackingFieldValue("_aggregatedColdSupplyCentral", _aggregatedColdSupplyCentral);
            info.AddBackingFieldValue("_aggregatedColdSupplyLocal", _aggregatedColdSupplyLocal);
            info.AddBackingFieldValue("_aggregatedColdSupplyTotalDuringUse", _aggregatedColdSupplyTotalDuringUse);

            info.AddBackingFieldValue("_aggregatedWaste", _aggregatedWaste);
            info.AddBackingFieldValue("_aggregatedWasteDuringUse", _aggregatedWasteDuringUse);

            // Written even when null. The lazily built lists are then recreated around the
            // reloaded instance on first access.
            info.AddBackingFieldValue("_centralResults", _centralResults);
            info.AddBackingFieldValue("_localResults", _localResults);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailedCentralSystemResults"/> class.
        /// </summary>
        public DetailedCentralSystemResults()
            : this(new ResultHelper())
        {
        }

        /// <summary>
        /// Every other constructor chains here, including the deserializing one. Every instance
        /// therefore starts with an empty hourly dictionary and one fresh cache slot per extreme.
        /// Totals, the two result lists and _version are left at their defaults. The helper passed
        /// in goes to the base class, and the searches below use it as Helper.
        /// </summary>
        internal DetailedCentralSystemResults(
            ResultHelper resultHelper)
            : base(resultHelper)
        {
            // Starts empty. GetStartDate and GetEndDate throw while it stays empty, so hours must
            // be added before daily averages or post-processing are requested.
            _hourlyResults = new Dictionary<DateTime, HourlyCentralSystemResults>();

            _timeWithMaximumOutsideAirTemperature = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumOutsideAirTemperature = new CachedData<TimedData<HourlyCentralSystemResults>>();

            _timeWithMinimumHeatSupplyCentral = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumHeatSupplyCentral = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumHeatSupplyLocal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumHeatSupplyLocal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumHeatSupplyTotal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumHeatSupplyTotal = new CachedData<TimedData<HourlyCentralSystemResults>>();

            _timeWithMinimumColdSupplyCentral = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumColdSupplyCentral = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumColdSupplyLocal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumColdSupplyLocal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumColdSupplyTotal = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumColdSupplyTotal = new CachedData<TimedData<HourlyCentralSystemResults>>();

            // The solar slots are initialised here as well as the older ones. This is why a
            // version 1 or 2 stream still yields usable solar queries.
            _timeWithMaximumSolarEnergyGenerated = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumSolarEnergyGenerated = new CachedData<TimedData<HourlyCentralSystemResults>>();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Returns the live dictionary, not a copy. Adding hours through it fills the results, but
        /// additions made after an extreme or total was first queried are not reflected in that
        /// cached value.
        /// </summary>
        [Visible(false)]
        public Dictionary<DateTime, HourlyCentralSystemResults> HourlyResults => _hourlyResults;

        #region Outside Air Temperature

        /// <summary>
        /// Returns if a time with maximum outside air temperature exists and if so the <paramref name="timeWithMaximumOutsideAirTemperature"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumOutsideAirTemperature">
        /// Time with maximum outside air temperature.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMaximumOutsideAirTemperature(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumOutsideAirTemperature)
        {
            // On first call asks Helper for the hour with the highest outside air temperature and
            // stores whatever comes back, including null when no hour qualifies. Later calls
            // return the stored entry. Success is judged on both paths by the same test, whether
            // the stored entry is non-null. The out value therefore always matches the answer.
            if (_timeWithMaximumOutsideAirTemperature.HasData == false)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetOutsideAirTemperature, out timeWithMaximumOutsideAirTemperature);
                _timeWithMaximumOutsideAirTemperature.Data = timeWithMaximumOutsideAirTemperature;
            }
            else
            {
                timeWithMaximumOutsideAirTemperature = _timeWithMaximumOutsideAirTemperature.Data;
            }

            // The answer comes from the cache slot, not from the value Helper returned, so the
            // fresh path and the cached path give the same answer.
            return (_timeWithMaximumOutsideAirTemperature.Data != null);
        }

        /// <summary>
        /// Get the time when the maximum outside air temperature occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumOutsideAirTemperatureCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public DateTime? TimeWithMaximumOutsideAirTemperature
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumOutsideAirTemperature;
                // Yields only the timestamp of the cached hour, or null when no hour was found.
                // The display attribute renders null with its null text and times in the general
                // date-time format.
                return TryGetTimeWithMaximumOutsideAirTemperature(out timeWithMaximumOutsideAirTemperature) ? (DateTime?)timeWithMaximumOutsideAirTemperature.Time : null;

            }
        }

        /// <summary>
        /// Gets the maximum outside air temperature.
        /// </summary>
        [Display(Name = "MaximumOutsideAirTemperatureCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "\u00b0C")]
        [MemberDisplayFormat(DataFormatString = Format0Point00, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MinRangeMaxResult)]
        public virtual AirTemperature? MaximumOutsideAirTemperature
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumOutsideAirTemperature;
                // Shares the cache slot with TimeWithMaximumOutsideAirTemperature, so reading both
                // costs one search. The temperature comes from the stored hourly record itself.
                return TryGetTimeWithMaximumOutsideAirTemperature(out timeWithMaximumOutsideAirTemperature) ? (AirTemperature?)timeWithMaximumOutsideAirTemperature.Data.OutsideAirTemperature : null;

            }
        }

        /// <summary>
        /// Returns if a time with minimum outside air temperature exists and if so the <paramref name="timeWithMinimumOutsideAirTemperature"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumOutsideAirTemperature">
        /// Time with minimum outside air temperature.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMinimumOutsideAirTemperature(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumOutsideAirTemperature)
        {
            // Same cache pattern as the maximum but with its own slot, so the minimum and the
            // maximum are searched and stored independently of each other.
            if (_timeWithMinimumOutsideAirTemperature.HasData == false)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetOutsideAirTemperature, out timeWithMinimumOutsideAirTemperature);
                _timeWithMinimumOutsideAirTemperature.Data = timeWithMinimumOutsideAirTemperature;
            }
            else
            {
                timeWithMinimumOutsideAirTemperature = _timeWithMinimumOutsideAirTemperature.Data;
            }

            return (_timeWithMinimumOutsideAirTemperature.Data != null);
        }

        /// <summary>
        /// Get the time when the minimum outside air temperature occurs.
        /// </summary>
        [Display(Name = "TimeWithMinimumOutsideAirTemperatureCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public DateTime? TimeWithMinimumOutsideAirTemperature
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumOutsideAirTemperature;
                // Returns the timestamp of the coldest hour, or null, using the minimum slot
                // filled by the method above.
                return TryGetTimeWithMinimumOutsideAirTemperature(out timeWithMinimumOutsideAirTemperature) ? (DateTime?)timeWithMinimumOutsideAirTemperature.Time : null;

            }
        }

        /// <summary>
        /// Gets the minimum outside air temperature.
        /// </summary>
        [Display(Name = "MinimumOutsideAirTemperatureCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "\u00b0C")]
        [MemberDisplayFormat(DataFormatString = Format0Point00, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MinRangeMaxResult)]
        public virtual AirTemperature? MinimumOutsideAirTemperature
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumOutsideAirTemperature;
                // Reads OutsideAirTemperature from the coldest hour's own record, so the value and
                // TimeWithMinimumOutsideAirTemperature always describe the same hour.
                return TryGetTimeWithMinimumOutsideAirTemperature(out timeWithMinimumOutsideAirTemperature) ? (AirTemperature?)timeWithMinimumOutsideAirTemperature.Data.OutsideAirTemperature : null;

            }
        }

        #endregion Outside Air Temperature

        #region TryGetTime...During Use

        /// <summary>
        /// Returns if a time with maximum outside air temperature exists and if so the <paramref name="timeWithMaximumOutsideAirTemperature"/> variable will be set.
        /// </summary>
        /// <param name="hourlyRoomResults">
        /// The hourly room results.
        /// </param>
        /// <param name="methodFilter">
        /// The method to filter the results with.
        /// </param>
        /// <param name="timeWithMaximumOutsideAirTemperature">
        /// Time with maximum outside air temperature.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public virtual bool TryGetTimeWithMaximumOutsideAirTemperature(
            Dictionary<DateTime, HourlyRoomResults> hourlyRoomResults,
            Func<HourlyRoomResults, bool> methodFilter,
            out TimedData<HourlyCentralSystemResults> timeWithMaximumOutsideAirTemperature)
        {
            // Runs a fresh search on every call. Helper receives the room results and the filter
            // together with this object's hourly results. Nothing is written to the outside air
            // temperature cache slots, so a filtered query never replaces the unfiltered extreme
            // read by the properties above.
            return Helper.TryGetResultWithMaximumValue(hourlyRoomResults, methodFilter, HourlyResults, GetOutsideAirTemperature, out timeWithMaximumOutsideAirTemperature);
        }

        /// <summary>
        /// Returns if a time with minimum outside air temperature exists and if so the <paramref name="timeWithMinimumOutsideAirTemperature"/> variable will be set.
        /// </summary>
        /// <param name="hourlyRoomResults">
        /// The hourly room results.
        /// </param>
        /// <param name="methodFilter">
        /// The method to filter the results with.
        /// </param>
        /// <param name="timeWithMinimumOutsideAirTemperature">
        /// Time with minimum outside air temperature.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public virtual bool TryGetTimeWithMinimumOutsideAirTemperature(
            Dictionary<DateTime, HourlyRoomResults> hourlyRoomResults,
            Func<HourlyRoomResults, bool> methodFilter,
            out TimedData<HourlyCentralSystemResults> timeWithMinimumOutsideAirTemperature)
        {
            // Uncached counterpart for the minimum. Repeated calls with the same room results and
            // filter repeat the whole search each time.
            return Helper.TryGetResultWithMinimumValue(hourlyRoomResults, methodFilter, HourlyResults, GetOutsideAirTemperature, out timeWithMinimumOutsideAirTemperature);
        }

        #endregion TryGetTime...During Use

        #region Central Heat Supply

        /// <summary>
        /// Gets the aggregated heat supply.
        /// </summary>
        [Display(Name = "HeatSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInKiloWattHour GetAggregatedHeatSupplyCentral()
        {
            // Sums HeatSupplyCentral over all hours as doubles in watt-hours, then applies
            // FromWattHourToKiloWattHour once to the sum. For example, hours of 1500, 2500 and
            // 1000 Wh give 5000 Wh before scaling. An empty dictionary sums to 0. The result is
            // kept and is returned unchanged on later calls.
            if (_aggregatedHeatSupplyCentral.HasValue == false)
            {
                _aggregatedHeatSupplyCentral = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.HeatSupplyCentral) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedHeatSupplyCentral.Value;
        }

        /// <summary>
        /// Returns if a time with minimum heat supply central exists and if so the <paramref name="timeWithMinimumHeatSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumHeatSupply">
        /// Time with minimum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        private bool TryGetTimeWithMinimumHeatSupplyCentral(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupply)
        {
            // Private because only MinimumHeatSupplyCentral reads it. Otherwise it follows the
            // same store-on-first-search pattern as the public maximum below, with its own slot.
            if (_timeWithMinimumHeatSupplyCentral.HasData == false)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHeatSupplyCentral, out timeWithMinimumHeatSupply);
                _timeWithMinimumHeatSupplyCentral.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                timeWithMinimumHeatSupply = _timeWithMinimumHeatSupplyCentral.Data;
            }

            return (_timeWithMinimumHeatSupplyCentral.Data != null);
        }

        /// <summary>
        /// Gets the minimum heat supply central.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHeatSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupply;
                // Reports the central heat value of the lowest hour. Its time is not exposed
                // publicly.
                return TryGetTimeWithMinimumHeatSupplyCentral(out timeWithMinimumHeatSupply) ? (EnergyInWattHour?)timeWithMinimumHeatSupply.Data.HeatSupplyCentral : null;

            }
        }

        /// <summary>
        /// Returns if a time with maximum heat supply central exists and if so the <paramref name="timeWithMaximumHeatSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumHeatSupply">
        /// Time with maximum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMaximumHeatSupplyCentral(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply)
        {
            // Public so callers can get the whole timed record of the central heat peak. The time
            // and value properties below both read the slot this fills.
            if (_timeWithMaximumHeatSupplyCentral.HasData == false)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHeatSupplyCentral, out timeWithMaximumHeatSupply);
                _timeWithMaximumHeatSupplyCentral.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumHeatSupplyCentral.Data;
            }

            return (_timeWithMaximumHeatSupplyCentral.Data != null);
        }

        /// <summary>
        /// Get the time when the maximum heat supply central occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumHeatSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumHeatSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply;
                // Timestamp of the central heat peak. It may differ from the local and total peak
                // hours because each is searched on its own quantity.
                return TryGetTimeWithMaximumHeatSupplyCentral(out timeWithMaximumHeatSupply) ? (DateTime?)timeWithMaximumHeatSupply.Time : null;

            }
        }

        /// <summary>
        /// Gets the maximum heat supply central.
        /// </summary>
        [Display(Name = "MaximumHeatSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumHeatSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply;
                // Takes HeatSupplyCentral from the peak hour's record. The attribute labels the
                // display unit as watts.
                return TryGetTimeWithMaximumHeatSupplyCentral(out timeWithMaximumHeatSupply) ? (EnergyInWattHour?)timeWithMaximumHeatSupply.Data.HeatSupplyCentral : null;

            }
        }

        #endregion Central Heat Supply

        #region Local Heat Supply

        /// <summary>
        /// Gets the aggregated heat supply.
        /// </summary>
        [Display(Name = "HeatSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInKiloWattHour GetAggregatedHeatSupplyLocal()
        {
            if (_aggregatedHeatSupplyLocal.HasValue == false)
            {
                // Same sum-then-scale pattern as the central total, applied to HeatSupplyLocal. It
                // is cached independently, so requesting one total does not compute the other.
                _aggregatedHeatSupplyLocal = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.HeatSupplyLocal) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedHeatSupplyLocal.Value;
        }

        /// <summary>
        /// Returns if a time with minimum heat supply local exists and if so the <paramref name="timeWithMinimumHeatSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumHeatSupply">
        /// Time with minimum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        private bool TryGetTimeWithMinimumHeatSupplyLocal(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupply)
        {
            if (_timeWithMinimumHeatSupplyLocal.HasData == false)
            {
                // Searches on the local part only, through the GetHeatSupplyLocal selector.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHeatSupplyLocal, out timeWithMinimumHeatSupply);
                _timeWithMinimumHeatSupplyLocal.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                timeWithMinimumHeatSupply = _timeWithMinimumHeatSupplyLocal.Data;
            }

            return (_timeWithMinimumHeatSupplyLocal.Data != null);
        }

        /// <summary>
        /// Gets the minimum heat supply local.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHeatSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupply;
                return TryGetTimeWithMinimumHeatSupplyLocal(out timeWithMinimumHeatSupply) ? (EnergyInWattHour?)timeWithMinimumHeatSupply.Data.HeatSupplyLocal : null;

            }
        }

        /// <summary>
        /// Returns if a time with maximum HeatSupplyLocal exists and if so the <paramref name="timeWithMaximumHeatSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumHeatSupply">
        /// Time with maximum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMaximumHeatSupplyLocal(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply)
        {
            if (_timeWithMaximumHeatSupplyLocal.HasData == false)
            {
                // Public counterpart of the local minimum search. Its slot also serves
                // TimeWithMaximumHeatSupplyLocal and MaximumHeatSupplyLocal.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHeatSupplyLocal, out timeWithMaximumHeatSupply);
                _timeWithMaximumHeatSupplyLocal.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumHeatSupplyLocal.Data;
            }

            return (_timeWithMaximumHeatSupplyLocal.Data != null);
        }

        /// <summary>
        /// Get the time when the maximum heat supply local occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumHeatSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumHeatSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply;
                return TryGetTimeWithMaximumHeatSupplyLocal(out timeWithMaximumHeatSupply) ? (DateTime?)timeWithMaximumHeatSupply.Time : null;

            }
        }

        /// <summary>
        /// Gets the maximum heat supply local.
        /// </summary>
        [Display(Name = "MaximumHeatSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumHeatSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply;
                return TryGetTimeWithMaximumHeatSupplyLocal(out timeWithMaximumHeatSupply) ? (EnergyInWattHour?)timeWithMaximumHeatSupply.Data.HeatSupplyLocal : null;

            }
        }

        #endregion Local Heat Supply

        #region Total Heat Supply

        /// <summary>
        /// Gets the aggregated heat supply total.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInKiloWattHour GetAggregatedHeatSupplyTotal()
        {
            // Not cached itself, but cheap: it adds the two cached totals. For example, 120 kWh
            // central plus 30 kWh local gives 150 kWh. The first call triggers whichever of the
            // two sums has not yet run.
            return (EnergyInKiloWattHour)((double)GetAggregatedHeatSupplyCentral() + (double)GetAggregatedHeatSupplyLocal());
        }

        /// <summary>
        /// Gets the time with maximum heat supply total.
        /// </summary>
        [Display(Name = "TimeWithMaximumHeatSupplyTotalCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumHeatSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupplyTotal;
                // The peak is searched on the per-hour total, so it can fall on a different hour
                // than either part's peak. Hour A with 3000 Wh central and 0 local loses to hour B
                // with 2500 central and 1000 local, whose total is 3500.
                return TryGetTimeWithMaximumHeatSupplyTotal(out timeWithMaximumHeatSupplyTotal) ? (DateTime?)timeWithMaximumHeatSupplyTotal.Time : null;

            }
        }

        /// <summary>
        /// Gets the maximum heat supply total.
        /// </summary>
        [Display(Name = "MaximumHeatSupplyTotalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumHeatSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupplyTotal;

                // The value is recomputed from the peak record's GetHeatSupplyTotal each time;
                // only the record itself is cached.
                return TryGetTimeWithMaximumHeatSupplyTotal(out timeWithMaximumHeatSupplyTotal) ? (EnergyInWattHour?)timeWithMaximumHeatSupplyTotal.Data.GetHeatSupplyTotal() : null;
            }
        }

        /// <summary>
        /// Gets the minimum heat supply total.
        /// Visibility is set to false not to add this to the KPI presenter
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumHeatSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupplyTotal;
                // Hidden from display; it reads the minimum total slot filled by
                // TryGetTimeWithMinimumHeatSupplyTotal.
                return TryGetTimeWithMinimumHeatSupplyTotal(out timeWithMinimumHeatSupplyTotal) ? (EnergyInWattHour?)timeWithMinimumHeatSupplyTotal.Data.GetHeatSupplyTotal() : null;

            }
        }

        /// <summary>
        /// Gets the aggregated heat supply total during use.
        /// </summary>
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedHeatSupplyTotalDuringUse()
        {
            if (_aggregatedHeatSupplyTotalDuringUse.HasValue == false)
            {
                // Keeps only hours flagged IsDuringUse, then sums central plus local hour by hour
                // in one pass and scales once. A 4000 Wh hour outside use adds nothing. Unlike
                // GetAggregatedHeatSupplyTotal, this total has its own cache field.
                _aggregatedHeatSupplyTotalDuringUse = (EnergyInKiloWattHour)(HourlyResults.Where(res => res.Value.IsDuringUse).Sum(res => (double)GetHeatSupplyTotal(res.Value)) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedHeatSupplyTotalDuringUse.Value;
        }

        /// <summary>
        /// Returns if a time with maximum heat supply total.
        /// </summary>
        /// <param name="timeWithMaximumHeatSupply">
        /// Time with maximum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits otherwise false.
        /// </returns>
        public bool TryGetTimeWithMaximumHeatSupplyTotal(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumHeatSupply)
        {
            if (_timeWithMaximumHeatSupplyTotal.HasData == false)
            {
                // Uses the GetHeatSupplyTotal selector, the same per-hour definition of total used
                // by GetSupply and by the during-use sum.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHeatSupplyTotal, out timeWithMaximumHeatSupply);
                _timeWithMaximumHeatSupplyTotal.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumHeatSupplyTotal.Data;
            }

            return (_timeWithMaximumHeatSupplyTotal.Data != null);
        }

        /// <summary>
        /// Returns if a time with minimum heat supply total.
        /// </summary>
        /// <param name="timeWithMinimumHeatSupply">
        /// Time with minimum heat supply.
        /// </param>
        /// <returns>
        /// True if result exits otherwise false.
        /// </returns>
        public bool TryGetTimeWithMinimumHeatSupplyTotal(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumHeatSupply)
        {
            if (_timeWithMinimumHeatSupplyTotal.HasData == false)
            {
                // Public, unlike the central and local minimum searches. The result fills the slot
                // read by MinimumHeatSupplyTotal.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHeatSupplyTotal, out timeWithMinimumHeatSupply);
                _timeWithMinimumHeatSupplyTotal.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                timeWithMinimumHeatSupply = _timeWithMinimumHeatSupplyTotal.Data;
            }

            return (_timeWithMinimumHeatSupplyTotal.Data != null);
        }

        #endregion Total Heat Supply

        #region Central Cold Supply

        /// <summary>
        /// Gets the aggregated cold supply central.
        /// </summary>
        [Display(Name = "ColdSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInKiloWattHour GetAggregatedColdSupplyCentral()
        {
            if (_aggregatedColdSupplyCentral.HasValue == false)
            {
                // Cold supply central follows the same sum-then-scale and cache pattern as the
                // heat totals. For example, hourly 800 and 1200 Wh give 2000 Wh before scaling.
                _aggregatedColdSupplyCentral = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.ColdSupplyCentral) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedColdSupplyCentral.Value;
        }

        /// <summary>
        /// Returns if a time with minimum cold supply central exists and if so the <paramref name="timeWithMinimumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumColdSupply">
        /// Time with minimum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        private bool TryGetTimeWithMinimumColdSupplyCentral(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply)
        {
            if (_timeWithMinimumColdSupplyCentral.HasData == false)
            {
                // Private minimum search for central cold, used only by MinimumColdSupplyCentral.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetColdSupplyCentral, out timeWithMinimumColdSupply);
                _timeWithMinimumColdSupplyCentral.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumColdSupplyCentral.Data;
            }

            return (_timeWithMinimumColdSupplyCentral.Data != null);
        }

        /// <summary>
        /// Gets the minimum cold supply central.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumColdSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply;
                return TryGetTimeWithMinimumColdSupplyCentral(out timeWithMinimumColdSupply) ? (EnergyInWattHour?)timeWithMinimumColdSupply.Data.ColdSupplyCentral : null;

            }
        }

        /// <summary>
        /// Returns if a time with maximum cold supply central exists and if so the <paramref name="timeWithMaximumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumColdSupply">
        /// Time with maximum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMaximumColdSupplyCentral(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply)
        {
            if (_timeWithMaximumColdSupplyCentral.HasData == false)
            {
                // Fills the slot shared by TimeWithMaximumColdSupplyCentral and
                // MaximumColdSupplyCentral, so reading both costs one search.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetColdSupplyCentral, out timeWithMaximumColdSupply);
                _timeWithMaximumColdSupplyCentral.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumColdSupplyCentral.Data;
            }

            return (_timeWithMaximumColdSupplyCentral.Data != null);
        }

        /// <summary>
        /// Get the time when the maximum cold supply central occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumColdSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumColdSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply;
                return TryGetTimeWithMaximumColdSupplyCentral(out timeWithMaximumColdSupply) ? (DateTime?)timeWithMaximumColdSupply.Time : null;

            }
        }

        /// <summary>
        /// Gets the maximum cold supply central.
        /// </summary>
        [Display(Name = "MaximumColdSupplyCentralCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumColdSupplyCentral
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply;
                return TryGetTimeWithMaximumColdSupplyCentral(out timeWithMaximumColdSupply) ? (EnergyInWattHour?)timeWithMaximumColdSupply.Data.ColdSupplyCentral : null;

            }
        }

        #endregion Central Cold Supply

        #region Local Cold Supply

        /// <summary>
        /// Gets the aggregated cold supply local.
        /// </summary>
        [Display(Name = "ColdSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInKiloWattHour GetAggregatedColdSupplyLocal()
        {
            if (_aggregatedColdSupplyLocal.HasValue == false)
            {
                // Local cold total, cached independently of the central one.
                _aggregatedColdSupplyLocal = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.ColdSupplyLocal) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedColdSupplyLocal.Value;
        }

        /// <summary>
        /// Returns if a time with minimum cold supply local exists and if so the <paramref name="timeWithMinimumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumColdSupply">
        /// Time with minimum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        private bool TryGetTimeWithMinimumColdSupplyLocal(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply)
        {
            if (_timeWithMinimumColdSupplyLocal.HasData == false)
            {
                // Private minimum search for local cold, feeding MinimumColdSupplyLocal only.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetColdSupplyLocal, out timeWithMinimumColdSupply);
                _timeWithMinimumColdSupplyLocal.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumColdSupplyLocal.Data;
            }

            return (_timeWithMinimumColdSupplyLocal.Data != null);
        }

        /// <summary>
        /// Gets the minimum cold supply local.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumColdSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply;

                return TryGetTimeWithMinimumColdSupplyLocal(out timeWithMinimumColdSupply) ? (EnergyInWattHour?)timeWithMinimumColdSupply.Data.ColdSupplyLocal : null;
            }
        }

        /// <summary>
        /// Returns if a time with maximum cold supply local exists and if so the <paramref name="timeWithMaximumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumColdSupply">
        /// Time with maximum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits else false.
        /// </returns>
        public bool TryGetTimeWithMaximumColdSupplyLocal(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply)
        {
            if (_timeWithMaximumColdSupplyLocal.HasData == false)
            {
                // Searches the local cold part through the GetColdSupplyLocal selector; its slot
                // is separate from the central and total cold slots.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetColdSupplyLocal, out timeWithMaximumColdSupply);
                _timeWithMaximumColdSupplyLocal.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumColdSupplyLocal.Data;
            }

            return (_timeWithMaximumColdSupplyLocal.Data != null);
        }

        /// <summary>
        /// Get the time when the maximum cold supply local occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumColdSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumColdSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply;
                return TryGetTimeWithMaximumColdSupplyLocal(out timeWithMaximumColdSupply) ? (DateTime?)timeWithMaximumColdSupply.Time : null;
            }
        }

        /// <summary>
        /// Gets the maximum cold supply local.
        /// </summary>
        [Display(Name = "MaximumColdSupplyLocalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumColdSupplyLocal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply;
                return TryGetTimeWithMaximumColdSupplyLocal(out timeWithMaximumColdSupply) ? (EnergyInWattHour?)timeWithMaximumColdSupply.Data.ColdSupplyLocal : null;

            }
        }

        #endregion Local Cold Supply

        #region Total Cold Supply

        /// <summary>
        /// Gets the aggregated cold supply total.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInKiloWattHour GetAggregatedColdSupplyTotal()
        {
            // Adds the two cached cold totals on every call. For example, 40 kWh central plus 10
            // kWh local gives 50 kWh.
            return (EnergyInKiloWattHour)((double)GetAggregatedColdSupplyCentral() + (double)GetAggregatedColdSupplyLocal());
        }

        /// <summary>
        /// Get the time when the maximum cold supply total occurs.
        /// </summary>
        [Display(Name = "TimeWithMaximumColdSupplyTotalCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        public virtual DateTime? TimeWithMaximumColdSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupplyTotal;
                // The cold total peak hour can differ from both part peaks for the same reason as
                // the heat total peak.
                return TryGetTimeWithMaximumColdSupplyTotal(out timeWithMaximumColdSupplyTotal) ? (DateTime?)timeWithMaximumColdSupplyTotal.Time : null;
            }
        }

        /// <summary>
        /// Gets the maximum cold supply total.
        /// </summary>
        [Display(Name = "MaximumColdSupplyTotalCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public virtual EnergyInWattHour? MaximumColdSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupplyTotal;
                // Value recomputed from the peak record's GetColdSupplyTotal; only the record is
                // cached.
                return TryGetTimeWithMaximumColdSupplyTotal(out timeWithMaximumColdSupplyTotal) ? (EnergyInWattHour?)timeWithMaximumColdSupplyTotal.Data.GetColdSupplyTotal() : null;

            }
        }

        /// <summary>
        /// Gets the minimum cold supply total.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumColdSupplyTotal
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply;

                return TryGetTimeWithMinimumColdSupplyTotal(out timeWithMinimumColdSupply) ? (EnergyInWattHour?)timeWithMinimumColdSupply.Data.GetColdSupplyTotal() : null;
            }
        }

        /// <summary>
        /// Gets the aggregated cold supply total during use.
        /// </summary>
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedColdSupplyTotalDuringUse()
        {
            if (_aggregatedColdSupplyTotalDuringUse.HasValue == false)
            {
                // Sums the per-hour cold total over IsDuringUse hours only and caches the result
                // separately from the all-hours totals.
                _aggregatedColdSupplyTotalDuringUse = (EnergyInKiloWattHour)(HourlyResults.Where(res => res.Value.IsDuringUse).Sum(res => (double)GetColdSupplyTotal(res.Value)) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedColdSupplyTotalDuringUse.Value;
        }

        /// <summary>
        /// Returns if a time with maximum cold supply total exists and if so the <paramref name="timeWithMaximumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMaximumColdSupply">
        /// Time with maximum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits otherwise false.
        /// </returns>
        public bool TryGetTimeWithMaximumColdSupplyTotal(
            out TimedData<HourlyCentralSystemResults> timeWithMaximumColdSupply)
        {
            if (_timeWithMaximumColdSupplyTotal.HasData == false)
            {
                // Uses the GetColdSupplyTotal selector. The result fills the slot behind both
                // TimeWithMaximumColdSupplyTotal and MaximumColdSupplyTotal.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetColdSupplyTotal, out timeWithMaximumColdSupply);
                _timeWithMaximumColdSupplyTotal.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumColdSupplyTotal.Data;
            }

            return (_timeWithMaximumColdSupplyTotal.Data != null);
        }

        /// <summary>
        /// Returns if a time with minimum cold supply total exists and if so the <paramref name="timeWithMinimumColdSupply"/> variable will be set.
        /// </summary>
        /// <param name="timeWithMinimumColdSupply">
        /// Time with minimum cold supply.
        /// </param>
        /// <returns>
        /// True if result exits otherwise false.
        /// </returns>
        private bool TryGetTimeWithMinimumColdSupplyTotal(
            out TimedData<HourlyCentralSystemResults> timeWithMinimumColdSupply)
        {
            if (_timeWithMinimumColdSupplyTotal.HasData == false)
            {
                // Private here, whereas the matching heat method is public. Only
                // MinimumColdSupplyTotal reads this slot.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetColdSupplyTotal, out timeWithMinimumColdSupply);
                _timeWithMinimumColdSupplyTotal.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumColdSupplyTotal.Data;
            }

            return (_timeWithMinimumColdSupplyTotal.Data != null);
        }

        #endregion Total Cold Supply

        /// <summary>
        /// Gets the aggregated waste.
        /// </summary>
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedWaste()
        {
            if (_aggregatedWaste.HasValue == false)
            {
                // Sums GetWaste over every hour in watt-hours, scales once, and caches the result.
                // The supply rows built by GetSupply carry GetSignedWaste instead.
                _aggregatedWaste = (EnergyInKiloWattHour)(HourlyResults.Values.Sum(res => (double)res.GetWaste()) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedWaste.Value;
        }

        /// <summary>
        /// Gets the aggregated waste during use.
        /// </summary>
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedWasteDuringUse()
        {
            if (_aggregatedWasteDuringUse.HasValue == false)
            {
                // Same sum restricted to hours flagged IsDuringUse, with its own cache field.
                _aggregatedWasteDuringUse = (EnergyInKiloWattHour)(HourlyResults.Values.Where(res => res.IsDuringUse).Sum(res => (double)res.GetWaste()) * EnergyInKiloWattHour.FromWattHourToKiloWattHour);
            }

            return _aggregatedWasteDuringUse.Value;
        }

        [Visible(false)]
        public EnergySupplyResults[] GetHourlySupply()
        {
            // Builds one EnergySupplyResults per hour in the dictionary's enumeration order, with
            // no timestamp in the row. Nothing is cached, so each call allocates and fills a new
            // array.
            return HourlyResults.Values.Select(GetSupply).ToArray();
        }

        [Visible(false)]
        public EnergySupplyResults[] GetHourlySupplyDuringUse()
        {
            // The during-use variant filters on IsDuringUse before building rows, so the array can
            // be shorter than the number of hours.
            return HourlyResults.Values.Where(res => res.IsDuringUse).Select(GetSupply).ToArray();
        }

        private static EnergySupplyResults GetSupply(HourlyCentralSystemResults results)
        {
            // Builds each row from the same static selectors the extreme searches use, so a row's
            // temperature and totals match the quantities searched elsewhere.
            return new EnergySupplyResults(
                GetOutsideAirTemperature(results),
                GetHeatSupplyTotal(results),
                GetColdSupplyTotal(results),
                results.GetSignedWaste());
        }

        /// <summary>
        /// Gets a dictionary with the daily average outside air temperatures.
        /// </summary>
        /// <returns>
        /// Dictionary with the daily average outside air temperature.
        /// You can access the value by inputing a date.
        /// </returns>
        [Visible(false)]
        public virtual Dictionary<DateTime, AirTemperature> GetDailyAverageOutsideAirTemperatures()
        {
            // Steps one day at a time from the earliest key to the latest, and GetEndDate is
            // evaluated again on every pass. The returned keys are the loop variable itself, so
            // they carry the time of day of the earliest hourly key. With an empty HourlyResults,
            // GetStartDate throws before the loop starts.
            var dailyAverageTemperatures = new Dictionary<DateTime, AirTemperature>();

            for (DateTime day = GetStartDate(); day <= GetEndDate(); day = day.AddDays(1))
            {
                // The window runs from 01:00 of the day's date up to, but not including, 01:00 of
                // the next date. For a day D it holds keys D 01:00 through D+1 00:00, which is 24
                // entries in a complete hourly series.
                var hourlyResults = GetListHourlyCentralSystemResultsByDateRange(new DateTime(day.Year, day.Month, day.Day, 1, 0, 0), new DateTime(day.Year, day.Month, day.Day, 1, 0, 0).AddDays(1));
                if (hourlyResults.Any())
                {
                    // Averages over however many hours fall in the window. A partial first or last
                    // day is therefore averaged over fewer hours rather than dropped.
                    dailyAverageTemperatures.Add(day, (AirTemperature)hourlyResults.Average(x => (double)x.OutsideAirTemperature));
                }
                else
                {
                    // A day with no hours gets no entry and is reported to the user instead. This
                    // later fails the presence check in CalculateRunningMeanOutdoorTemperatures
                    // for that date and the seven after it.
                    Logger.NotifyUserFormat(ErrorKey.DailyAverageOutsideTemperatureNotAvailable, day);
                }
            }

            return dailyAverageTemperatures;
        }

        /// <summary>
        /// Returns the start date of the results.
        /// </summary>
        /// <returns>Start date of the results.</returns>
        [Display(Name = "StartDateCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "d", NullDisplayText = "---")]
        public DateTime GetStartDate()
        {
            // Earliest key including its time of day. Min over an empty key set throws
            // InvalidOperationException, so this needs at least one hour.
            return this.HourlyResults.Keys.Min();
        }

        /// <summary>
        /// Returns the end date of the results.
        /// </summary>
        /// <returns>End date of the results.</returns>
        [Display(Name = "EndDateCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "d", NullDisplayText = "---")]
        public DateTime GetEndDate()
        {
            // Latest key including its time. This is also the loop bound in
            // GetDailyAverageOutsideAirTemperatures, where a day is included while its stepped
            // value does not pass this key.
            return this.HourlyResults.Keys.Max();
        }

        /// <summary>
        /// Gets a dictionary with the hourly central system results.
        /// </summary>
        /// <returns>Dictionary with the hourly central system results from the start time up to the end time.
        /// You can access the value by inputing a date.</returns>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        public Dictionary<DateTime, HourlyCentralSystemResults> GetHourlyResultsByTimeRange(DateTime startTime, DateTime endTime)
        {
            // Half-open range: a key equal to endTime is excluded, so ranges [a,b) and [b,c) share
            // no hour. The dictionary is new, but its values are the same record objects as in
            // HourlyResults, so changes to a record show in both.
            return this.HourlyResults
                .Where(res => res.Key >= startTime && res.Key < endTime)
                .ToDictionary(res => res.Key, res => res.Value);
        }

        /// <summary>
        /// Created on first read as a one-item list wrapping this instance, then kept and returned
        /// on later reads. A list restored from a stream is used as it is.
        /// </summary>
        [Display(Name = "CentralResultsCaption", ResourceType = typeof(Properties.PublicResources))]
        public List<EnergyStatisticsBuildingCentralResults> CentralResults => _centralResults ?? (_centralResults = new List<EnergyStatisticsBuildingCentralResults>
        {
            new EnergyStatisticsBuildingCentralResults(this)
        });

        /// <summary>
        /// Lazy one-item list for local statistics, built the same way as CentralResults.
        /// </summary>
        [Display(Name = "LocalResultsCaption", ResourceType = typeof(Properties.PublicResources))]
        public List<EnergyStatisticsBuildingLocalResults> LocalResults => _localResults ?? (_localResults = new List<EnergyStatisticsBuildingLocalResults>
        {
            new EnergyStatisticsBuildingLocalResults(this)
        });

        #endregion Public Properties

        #region Kpi Presenter Captions
        /// <summary>
        /// Always the empty string; hidden from display.
        /// </summary>
        [Visible(false)]
        public string Caption => string.Empty;

        /// <summary>
        /// Exposes the heat total under a presenter caption with a short name. Each read re-adds
        /// the two cached part totals.
        /// </summary>
        [Display(Name = "HeatSupplyCaption", ShortName = "HeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [DisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        public EnergyInKiloWattHour AggregatedHeatSupply => GetAggregatedHeatSupplyTotal();

        /// <summary>
        /// Presenter alias for MaximumHeatSupplyTotal, so it reports the peak of the per-hour total
        /// rather than of either part.
        /// </summary>
        [Display(Name = "MaximumHeatSupplyCaption", ShortName = "MaximumHeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public EnergyInWattHour? MaximumHeatSupply => MaximumHeatSupplyTotal;

        /// <summary>
        /// Timestamp of that same total peak. It reads the same cache slot as MaximumHeatSupply, so
        /// the pair always describes one hour.
        /// </summary>
        [Display(Name = "TimeWithMaximumHeatSupplyCaption", ShortName = "TimeWithMaximumHeatSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---", ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.Inch)]
        public DateTime? TimeWithMaximumHeatSupply => TimeWithMaximumHeatSupplyTotal;

        /// <summary>
        /// Presenter alias for the cold total, recomputed from the two cached part totals on each
        /// read.
        /// </summary>
        [Display(Name = "ColdSupplyCaption", ShortName = "ColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [DisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        public EnergyInKiloWattHour AggregatedColdSupply => GetAggregatedColdSupplyTotal();

        /// <summary>
        /// Cold peak alias, reading the total cold slot.
        /// </summary>
        [Display(Name = "MaximumColdSupplyCaption", ShortName = "MaximumColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = Format0, NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.MaxRangeMinResult)]
        public EnergyInWattHour? MaximumColdSupply => MaximumColdSupplyTotal;

        /// <summary>
        /// Timestamp of the cold total peak, matching MaximumColdSupply.
        /// </summary>
        [Display(Name = "TimeWithMaximumColdSupplyCaption", ShortName = "TimeWithMaximumColdSupplyShortCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---", ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.Inch)]
        public DateTime? TimeWithMaximumColdSupply => TimeWithMaximumColdSupplyTotal;


        #endregion
                
        /// <summary>
        /// Same half-open range test as GetHourlyResultsByTimeRange but returns only the values,
        /// which is all the daily averaging needs.
        /// </summary>
        private List<HourlyCentralSystemResults> GetListHourlyCentralSystemResultsByDateRange(DateTime start, DateTime end)
        {
            return this.HourlyResults
                .Where(keyValuePair => keyValuePair.Key >= start && keyValuePair.Key < end)
                .Select(keyValuePair => keyValuePair.Value).ToList();
        }

        #region Methodology

        /// <summary>
        /// Static selectors passed to Helper as method groups and used by GetSupply. The searches
        /// read each quantity only through these methods.
        /// </summary>
        internal static AirTemperature GetOutsideAirTemperature(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.OutsideAirTemperature;
        }

        internal static EnergyInWattHour GetHeatSupplyCentral(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.HeatSupplyCentral;
        }

        internal static EnergyInWattHour GetHeatSupplyLocal(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.HeatSupplyLocal;
        }

        /// <summary>
        /// The total comes from the record's own GetHeatSupplyTotal, so what counts as total is
        /// defined in HourlyCentralSystemResults and not here.
        /// </summary>
        internal static EnergyInWattHour GetHeatSupplyTotal(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.GetHeatSupplyTotal();
        }

        internal static EnergyInWattHour GetColdSupplyCentral(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.ColdSupplyCentral;
        }

        internal static EnergyInWattHour GetColdSupplyLocal(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.ColdSupplyLocal;
        }

        /// <summary>
        /// Cold counterpart of the total selector, used by the total cold searches, the during-use
        /// sum and GetSupply.
        /// </summary>
        internal static EnergyInWattHour GetColdSupplyTotal(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.GetColdSupplyTotal();
        }

        /// <summary>
        /// Post processing is used to add running mean outdoor temperature to the central results,
        /// running mean outdoor temperature needs daily mean temperature of all calculated days so invoke
        /// this method AFTER all central results are added to the hourly results.
        /// </summary>
        public virtual void PostProcessResults()
        {
            // Must run after every hour has been added, because the running means need the daily
            // means of all days. It is virtual; the base version only fills the running mean
            // temperatures.
            CalculateRunningMeanOutdoorTemperatures();
        }

        /// <summary>
        /// Calculates running mean outdoor temperature for each hour, should be called after a 
        /// series of central results has been added and method body should be invoked after all results
        /// are added in order to post process them since it requires all results.
        /// </summary>
        private void CalculateRunningMeanOutdoorTemperatures()
        {
            // Computes all daily means once, up front. Like that method, this throws when no hours
            // exist.
            var dailyAverageTemperatures = GetDailyAverageOutsideAirTemperatures();
            // Each hour that passes the seven-day check is assigned the value computed for its own
            // day.
            double? runningMeanOverride = null;
            // Enumerates the live dictionary but changes only a property on each record, never the
            // dictionary itself, so the enumeration is not disturbed.
            foreach (var result in HourlyResults)
            {
                // Maps the hour to 01:00 of its calendar date, the hour at which the daily windows
                // start. An hour stamped 00:00 thus maps to its own date, although it was averaged
                // into the previous date's window.
                DateTime day = new DateTime(result.Key.Year, result.Key.Month, result.Key.Day, 1, 0, 0);
                // Needs daily means for the hour's own date and the seven before it. With results
                // from day 1 onward, hours on days 1 to 7 are skipped, and the first hour updated
                // is on day 8, using days 7 down to 1. These lookups use 01:00 keys, so they find
                // entries only where the daily keys also fall at 01:00.
                if (dailyAverageTemperatures.ContainsKey(day) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-1)) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-2)) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-3)) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-4)) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-5)) && dailyAverageTemperatures.ContainsKey(day.AddDays(-6)) &&
                    dailyAverageTemperatures.ContainsKey(day.AddDays(-7)))
                {
                    // Passes the seven previous daily means, most recent first. The hour's own
                    // date is checked for presence but its mean is not passed.
                    runningMeanOverride = AtgCalculationMethodologyBase.RunningMeanOutdoorTemperature(
                        (double)dailyAverageTemperatures[day.AddDays(-1)],
                        (double)dailyAverageTemperatures[day.AddDays(-2)],
                        (double)dailyAverageTemperatures[day.AddDays(-3)],
                        (double)dailyAverageTemperatures[day.AddDays(-4)],
                        (double)dailyAverageTemperatures[day.AddDays(-5)],
                        (double)dailyAverageTemperatures[day.AddDays(-6)],
                        (double)dailyAverageTemperatures[day.AddDays(-7)]);

                    // The variable lives outside the loop but is reassigned just above, so this
                    // test sees the value for the current hour, not a leftover from an earlier
                    // one.
                    if (runningMeanOverride != null)
                    {
                        // Written straight onto the shared record, so the change is visible
                        // through HourlyResults and through any dictionary returned by
                        // GetHourlyResultsByTimeRange. Hours that fail the check keep whatever
                        // value they had.
                        result.Value.RunningMeanOutsideAirTemperature = (AirTemperature?)runningMeanOverride;
                    }
                }
            }
        }

        /// <summary>
        /// Reports the solar value of the hour found through the solar maximum slot. It has no
        /// display attributes, unlike the other public maxima.
        /// </summary>
        public virtual EnergyInWattHour? MaximumSolarEnergyGenerated
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMaximum;
                return TryGetTimeWithMaximumSolarEnergyGenerated(out timeWithMaximum) ? (EnergyInWattHour?)timeWithMaximum.Data.SolarEnergyGenerated : null;
            }
        }

        /// <summary>
        /// Returns if a time with maximum solar energy generated exists and if so the <paramref name="timeWithMaximum"/> variable will be set.
        /// </summary>
        public bool TryGetTimeWithMaximumSolarEnergyGenerated(out TimedData<HourlyCentralSystemResults> timeWithMaximum)
        {
            // Same store-on-first-search pattern as the other extremes. After reading a version 1
            // or 2 stream this slot is the constructor's empty one, so the search runs on first
            // use.
            if (_timeWithMaximumSolarEnergyGenerated.HasData == false)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSolarEnergyGenerated, out timeWithMaximum);
                _timeWithMaximumSolarEnergyGenerated.Data = timeWithMaximum;
            }
            else
            {
                timeWithMaximum = _timeWithMaximumSolarEnergyGenerated.Data;
            }
            return (_timeWithMaximumSolarEnergyGenerated.Data != null);
        }

        /// <summary>
        /// Selector for solar output, passed to both solar searches.
        /// </summary>
        internal static EnergyInWattHour GetSolarEnergyGenerated(HourlyCentralSystemResults hourlyResults)
        {
            return hourlyResults.SolarEnergyGenerated;
        }

        [Visible(false)]
        public virtual EnergyInWattHour? MinimumSolarEnergyGenerated
        {
            get
            {
                TimedData<HourlyCentralSystemResults> timeWithMinimum;
                // Hidden from display; reads the private minimum slot filled below.
                return TryGetTimeWithMinimumSolarEnergyGenerated(out timeWithMinimum) ? (EnergyInWattHour?)timeWithMinimum.Data.SolarEnergyGenerated : null;
            }
        }

        /// <summary>
        /// Returns if a time with minimum solar energy generated exists and if so the <paramref name="timeWithMinimum"/> variable will be set.
        /// </summary>
        private bool TryGetTimeWithMinimumSolarEnergyGenerated(out TimedData<HourlyCentralSystemResults> timeWithMinimum)
        {
            // Private minimum search on solar output with its own slot, independent of the
            // maximum.
            if (_timeWithMinimumSolarEnergyGenerated.HasData == false)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetSolarEnergyGenerated, out timeWithMinimum);
                _timeWithMinimumSolarEnergyGenerated.Data = timeWithMinimum;
            }
            else
            {
                timeWithMinimum = _timeWithMinimumSolarEnergyGenerated.Data;
            }
            return (_timeWithMinimumSolarEnergyGenerated.Data != null);
        }

        /// <summary>
        /// Gets the total solar energy generated in Wh for the given month.
        /// </summary>
        public double TotalMonthlySolarEnergyGeneratedInWattHour(int monthIndex)
        {
            // Sums over every hour whose month equals monthIndex, across all years present, so
            // results spanning two Januaries add both. monthIndex follows DateTime.Month, 1 to 12;
            // any other number matches no hour and returns 0. The sum stays in watt-hours and is
            // not cached.
            return _hourlyResults.Sum(x => x.Key.Month == monthIndex ? x.Value.SolarEnergyGenerated.Value : 0.0);
        }

        #endregion
    }
}
