/*
 * Derives per-room summary values from the hourly simulation results in HourlyResults, which is
 * keyed by timestamp. Minimum and maximum readings for PMV, natural ventilation supply flow, floor
 * temperature and PCM heat emission and absorption each come from a private TryGet method. That
 * method passes a static per-hour selector to a Helper scan and stores the chosen hour in a
 * dedicated cache field, so the public nullable properties read that stored entry instead of
 * scanning again. Temperature distributions, the first and last timestamps and a time-window slice
 * are also computed from HourlyResults. The closing block of static selectors lets the Helper
 * calls pull one quantity or flag out of a single HourlyRoomResults entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable
    {
        #region [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]

        /// <summary>
        /// Timestamp of the hour that TryGetTimeWithMinimumPmvForCountedHours selects, or null when
        /// that method reports no result; the display format "g" is the general short date and time
        /// pattern.
        /// </summary>
        [Display(Name = nameof(PublicResources.TimeWithMinimumPmvForCountedHoursCaption),
            ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMinimumPmvForCountedHours
        {
            get
            {
                if (!TryGetTimeWithMinimumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumPmv))
                {
                    return null;
                }

                return timeWithMaximumPmv.Time;
            }
        }

        #endregion

        #region [UnitOfMeasurement("-")] [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]

        /// <summary>
        /// PMV value of the same entry whose timestamp TimeWithMinimumPmvForCountedHours exposes,
        /// since both getters go through TryGetTimeWithMinimumPmvForCountedHours; the property is
        /// virtual, so a derived class can replace it.
        /// </summary>
        [Display(Name = nameof(PublicResources.MinimumPmvForCountedHoursCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.LowIsGood)]
        public virtual PmvIndex? MinimumPmvForCountedHours
        {
            get
            {
                if (!TryGetTimeWithMinimumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumPmv))
                {
                    return null;
                }

                return timeWithMaximumPmv.Data.Pmv;
            }
        }

        /// <summary>
        /// Finds the counted hour with the highest PMV by handing HourlyResults, the
        /// GetHourIsCounted condition and the GetPmv selector to
        /// Helper.TryGetResultWithMaximumValue. The helper's own bool result is ignored; success is
        /// judged afterwards from whether the stored entry is non-null. Both
        /// TimeWithMaximumPmvForCountedHours and MaximumPmvForCountedHours call this, so they share
        /// one cached scan.
        /// </summary>
        private bool TryGetTimeWithMaximumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumPmvForCountedHours)
        {
            // The scan runs only while the cache field holds no data; otherwise the else branch
            // just copies the stored entry into the out parameter.
            if (!_timeWithMaximumPmvForCountedHours.HasData)
            {
                Helper.TryGetResultWithMaximumValue<HourlyRoomResults, PmvIndex>(
                    HourlyResults, GetHourIsCounted, GetPmv,
                    out timeWithMaximumPmvForCountedHours);
                // The out value is written to the cache even when it is null, so the return below
                // always reflects the entry that was just handed back.
                _timeWithMaximumPmvForCountedHours.Data = timeWithMaximumPmvForCountedHours;
            }
            else
            {
                timeWithMaximumPmvForCountedHours = _timeWithMaximumPmvForCountedHours.Data;
            }

            // The out parameter and the cached Data hold the same entry in both branches, so true
            // here means callers may dereference the out value.
            return _timeWithMaximumPmvForCountedHours.Data != null;
        }
        #endregion

        #region [UnitOfMeasurement("-")] [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]

        /// <summary>
        /// Timestamp of the counted hour with the highest PMV, or null when no entry was found.
        /// </summary>
        [Display(Name = nameof(PublicResources.TimeWithMaximumPmvForCountedHoursCaption),
            ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMaximumPmvForCountedHours
        {
            get
            {
                if (!TryGetTimeWithMaximumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumPmv))
                {
                    return null;
                }

                return timeWithMaximumPmv.Time;
            }
        }

        /// <summary>
        /// PMV at that same hour; once the entry is cached this property and
        /// TimeWithMaximumPmvForCountedHours read the same stored TimedData.
        /// </summary>
        [Display(Name = nameof(PublicResources.MaximumPmvForCountedHoursCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HighIsGood)]
        public virtual PmvIndex? MaximumPmvForCountedHours
        {
            get
            {
                if (!TryGetTimeWithMaximumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumPmv))
                {
                    return null;
                }

                // Safe to dereference because the try method returns true only when the entry it
                // handed back is non-null.
                return timeWithMaximumPmv.Data.Pmv;
            }
        }

        #endregion

        /// <summary>
        /// Same cache-then-return pattern as the PMV maximum, but
        /// Helper.TryGetResultWithMinimumValue gets no condition selector. Every entry in
        /// HourlyResults therefore competes for the lowest natural ventilation supply flow rate,
        /// and the winner is kept in _timeWithMinimumNaturalVentilationSupplyFlowRate.
        /// </summary>
        private bool TryGetTimeWithMinimumNaturalVentilationSupplyFlowRate(
            out TimedData<HourlyRoomResults> timeWithMinimumNaturalVentilationSupplyFlowRate)
        {
            if (!_timeWithMinimumNaturalVentilationSupplyFlowRate.HasData)
            {
                Helper.TryGetResultWithMinimumValue<HourlyRoomResults, AirFlowRateInMeter3PerHour>(
                    HourlyResults, GetNaturalVentilationSupplyFlowRate,
                    out timeWithMinimumNaturalVentilationSupplyFlowRate);
                _timeWithMinimumNaturalVentilationSupplyFlowRate.Data = timeWithMinimumNaturalVentilationSupplyFlowRate;
            }
            else
            {
                timeWithMinimumNaturalVentilationSupplyFlowRate = _timeWithMinimumNaturalVentilationSupplyFlowRate.Data;
            }

            return _timeWithMinimumNaturalVentilationSupplyFlowRate.Data != null;
        }

        #region [Visible(false)]

        /// <summary>
        /// Hidden from display by Visible(false); returns the flow rate of the entry picked above,
        /// or null when the try method reports no result.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MinimumNaturalVentilationSupplyFlowRate
        {
            get
            {
                if (!TryGetTimeWithMinimumNaturalVentilationSupplyFlowRate(
                    out TimedData<HourlyRoomResults> timeWithMinimumNaturalVentilationSupplyFlowRate))
                {
                    return null;
                }

                return timeWithMinimumNaturalVentilationSupplyFlowRate.Data.NaturalVentilationSupplyFlowRate;
            }
        }

        /// <summary>
        /// Counterpart of the minimum method, using TryGetResultWithMaximumValue and its own cache
        /// field. The two extremes are therefore scanned and cached independently, and filling one
        /// never fills the other.
        /// </summary>
        private bool TryGetTimeWithMaximumNaturalVentilationSupplyFlowRate(
            out TimedData<HourlyRoomResults> timeWithMaximumNaturalVentilationSupplyFlowRate)
        {
            if (!_timeWithMaximumNaturalVentilationSupplyFlowRate.HasData)
            {
                Helper.TryGetResultWithMaximumValue<HourlyRoomResults, AirFlowRateInMeter3PerHour>(
                    HourlyResults, GetNaturalVentilationSupplyFlowRate,
                    out timeWithMaximumNaturalVentilationSupplyFlowRate);
                _timeWithMaximumNaturalVentilationSupplyFlowRate.Data = timeWithMaximumNaturalVentilationSupplyFlowRate;
            }
            else
            {
                timeWithMaximumNaturalVentilationSupplyFlowRate = _timeWithMaximumNaturalVentilationSupplyFlowRate.Data;
            }

            return _timeWithMaximumNaturalVentilationSupplyFlowRate.Data != null;
        }

        /// <summary>
        /// Flow rate at the entry with the highest natural ventilation supply over all hours, or
        /// null if none was found.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MaximumNaturalVentilationSupplyFlowRate
        {
            get
            {
                if (!TryGetTimeWithMaximumNaturalVentilationSupplyFlowRate(
                    out TimedData<HourlyRoomResults> timeWithMaximumNaturalVentilationSupplyFlowRate))
                {
                    return null;
                }

                return timeWithMaximumNaturalVentilationSupplyFlowRate.Data.NaturalVentilationSupplyFlowRate;
            }
        }

        #endregion

        #region [Visible(false)]

        /// <summary>
        /// Picks the entry with the lowest floor temperature across all of HourlyResults using the
        /// GetFloorTemperature selector, and caches it in _timeWithMinimumFloorTemperature for
        /// later calls.
        /// </summary>
        private bool TryGetTimeWithMinimumFloorTemperature(
            out TimedData<HourlyRoomResults> timeWithMinimumFloorTemperature)
        {
            if (!_timeWithMinimumFloorTemperature.HasData)
            {
                Helper.TryGetResultWithMinimumValue<HourlyRoomResults, AirTemperature>(
                    HourlyResults, GetFloorTemperature, out timeWithMinimumFloorTemperature);
                _timeWithMinimumFloorTemperature.Data = timeWithMinimumFloorTemperature;
            }
            else
            {
                timeWithMinimumFloorTemperature = _timeWithMinimumFloorTemperature.Data;
            }

            return _timeWithMinimumFloorTemperature.Data != null;
        }

        /// <summary>
        /// Floor temperature of the cached minimum entry, or null when the try method reports no
        /// result.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MinimumFloorTemperature
        {
            get
            {
                if (!TryGetTimeWithMinimumFloorTemperature(out TimedData<HourlyRoomResults> timeWithMinimumFloorTemperature))
                {
                    return null;
                }

                return timeWithMinimumFloorTemperature.Data.FloorTemperature;
            }
        }

        /// <summary>
        /// Maximum counterpart, with its own cache field _timeWithMaximumFloorTemperature; it
        /// applies no condition selector, so all hours are considered.
        /// </summary>
        private bool TryGetTimeWithMaximumFloorTemperature(
            out TimedData<HourlyRoomResults> timeWithMaximumFloorTemperature)
        {
            if (!_timeWithMaximumFloorTemperature.HasData)
            {
                Helper.TryGetResultWithMaximumValue<HourlyRoomResults, AirTemperature>(
                    HourlyResults, GetFloorTemperature, out timeWithMaximumFloorTemperature);
                _timeWithMaximumFloorTemperature.Data = timeWithMaximumFloorTemperature;
            }
            else
            {
                timeWithMaximumFloorTemperature = _timeWithMaximumFloorTemperature.Data;
            }

            return _timeWithMaximumFloorTemperature.Data != null;
        }

        /// <summary>
        /// Floor temperature of the cached maximum entry, or null when none was found.
        /// </summary>
        [Visible(false)]
        public virtual AirTemperature? MaximumFloorTemperature
        {
            get
            {
                if (!TryGetTimeWithMaximumFloorTemperature(out TimedData<HourlyRoomResults> timeWithMaximumFloorTemperature))
                {
                    return null;
                }

                return timeWithMaximumFloorTemperature.Data.FloorTemperature;
            }
        }

        #endregion

        #region [Visible(false)]

        /// <summary>
        /// Reads HeatEmissionByPcm as a plain double. It is static and takes the entry as its only
        /// argument so it can be passed as a delegate to the Helper scans below.
        /// </summary>
        internal static double GetHeatEmissionByPcm(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.HeatEmissionByPcm;
        }

        /// <summary>
        /// Lowest PCM heat emission over all hours, compared as plain double values rather than as
        /// a quantity type; the chosen entry is cached in _timeWithMinimumHeatEmissionByPcm.
        /// </summary>
        private bool TryGetTimeWithMinimumHeatEmissionByPcm(
            out TimedData<HourlyRoomResults> timeWithMinimumHeatEmissionByPcm)
        {
            if (!_timeWithMinimumHeatEmissionByPcm.HasData)
            {
                Helper.TryGetResultWithMinimumValue<HourlyRoomResults, double>(
                    HourlyResults, GetHeatEmissionByPcm, out timeWithMinimumHeatEmissionByPcm);
                _timeWithMinimumHeatEmissionByPcm.Data = timeWithMinimumHeatEmissionByPcm;
            }
            else
            {
                timeWithMinimumHeatEmissionByPcm = _timeWithMinimumHeatEmissionByPcm.Data;
            }

            return _timeWithMinimumHeatEmissionByPcm.Data != null;
        }

        /// <summary>
        /// Emission value read back from the cached minimum entry, or null when the scan produced
        /// no entry.
        /// </summary>
        [Visible(false)]
        public virtual double? MinimumHeatEmissionByPcm
        {
            get
            {
                if (!TryGetTimeWithMinimumHeatEmissionByPcm(out TimedData<HourlyRoomResults> timeWithMinimumHeatEmissionByPcm))
                {
                    return null;
                }

                return timeWithMinimumHeatEmissionByPcm.Data.HeatEmissionByPcm;
            }
        }

        /// <summary>
        /// Highest PCM heat emission over all hours, cached separately from the minimum in
        /// _timeWithMaximumHeatEmissionByPcm.
        /// </summary>
        private bool TryGetTimeWithMaximumHeatEmissionByPcm(
            out TimedData<HourlyRoomResults> timeWithMaximumHeatEmissionByPcm)
        {
            if (!_timeWithMaximumHeatEmissionByPcm.HasData)
            {
                Helper.TryGetResultWithMaximumValue<HourlyRoomResults, double>(
                    HourlyResults, GetHeatEmissionByPcm, out timeWithMaximumHeatEmissionByPcm);
                _timeWithMaximumHeatEmissionByPcm.Data = timeWithMaximumHeatEmissionByPcm;
            }
            else
            {
                timeWithMaximumHeatEmissionByPcm = _timeWithMaximumHeatEmissionByPcm.Data;
            }

            return _timeWithMaximumHeatEmissionByPcm.Data != null;
        }

        /// <summary>
        /// Emission value of the cached maximum entry, or null when none was found.
        /// </summary>
        [Visible(false)]
        public virtual double? MaximumHeatEmissionByPcm
        {
            get
            {
                if (!TryGetTimeWithMaximumHeatEmissionByPcm(out TimedData<HourlyRoomResults> timeWithMaximumHeatEmissionByPcm))
                {
                    return null;
                }

                return timeWithMaximumHeatEmissionByPcm.Data.HeatEmissionByPcm;
            }
        }

        #endregion

        #region [Visible(false)]

        /// <summary>
        /// Selector for the plain double HeatAbsorptionByPcm, shared by both absorption extremes
        /// below.
        /// </summary>
        internal static double GetHeatAbsorptionByPcm(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.HeatAbsorptionByPcm;
        }

        /// <summary>
        /// Lowest PCM heat absorption over all hours, scanned once and kept in
        /// _timeWithMinimumHeatAbsorptionByPcm.
        /// </summary>
        private bool TryGetTimeWithMinimumHeatAbsorptionByPcm(
            out TimedData<HourlyRoomResults> timeWithMinimumHeatAbsorptionByPcm)
        {
            if (!_timeWithMinimumHeatAbsorptionByPcm.HasData)
            {
                Helper.TryGetResultWithMinimumValue<HourlyRoomResults, double>(
                    HourlyResults, GetHeatAbsorptionByPcm, out timeWithMinimumHeatAbsorptionByPcm);
                _timeWithMinimumHeatAbsorptionByPcm.Data = timeWithMinimumHeatAbsorptionByPcm;
            }
            else
            {
                timeWithMinimumHeatAbsorptionByPcm = _timeWithMinimumHeatAbsorptionByPcm.Data;
            }

            return _timeWithMinimumHeatAbsorptionByPcm.Data != null;
        }

        /// <summary>
        /// Absorption value of the cached minimum entry, or null when the scan found nothing.
        /// </summary>
        [Visible(false)]
        public virtual double? MinimumHeatAbsorptionByPcm
        {
            get
            {
                if (!TryGetTimeWithMinimumHeatAbsorptionByPcm(out TimedData<HourlyRoomResults> timeWithMinimumHeatAbsorptionByPcm))
                {
                    return null;
                }

                return timeWithMinimumHeatAbsorptionByPcm.Data.HeatAbsorptionByPcm;
            }
        }

        /// <summary>
        /// Highest PCM heat absorption over all hours, cached in
        /// _timeWithMaximumHeatAbsorptionByPcm independently of the minimum.
        /// </summary>
        private bool TryGetTimeWithMaximumHeatAbsorptionByPcm(
            out TimedData<HourlyRoomResults> timeWithMaximumHeatAbsorptionByPcm)
        {
            if (!_timeWithMaximumHeatAbsorptionByPcm.HasData)
            {
                Helper.TryGetResultWithMaximumValue<HourlyRoomResults, double>(HourlyResults, GetHeatAbsorptionByPcm,
                    out timeWithMaximumHeatAbsorptionByPcm);
                _timeWithMaximumHeatAbsorptionByPcm.Data = timeWithMaximumHeatAbsorptionByPcm;
            }
            else
            {
                timeWithMaximumHeatAbsorptionByPcm = _timeWithMaximumHeatAbsorptionByPcm.Data;
            }

            return _timeWithMaximumHeatAbsorptionByPcm.Data != null;
        }

        /// <summary>
        /// Absorption value of the cached maximum entry, or null when none was found.
        /// </summary>
        [Visible(false)]
        public virtual double? MaximumHeatAbsorptionByPcm
        {
            get
            {
                if (!TryGetTimeWithMaximumHeatAbsorptionByPcm(out TimedData<HourlyRoomResults> timeWithMaximumHeatAbsorptionByPcm))
                {
                    return null;
                }

                return timeWithMaximumHeatAbsorptionByPcm.Data.HeatAbsorptionByPcm;
            }
        }

        #endregion

        #region GetValueDistribution Functions

        /// <summary>
        /// Builds the indoor air temperature distribution from every entry, with
        /// GetIndoorAirTemperature as the value selector. Nothing is cached here, so each call runs
        /// Helper.GetValueDistribution again.
        /// </summary>
        [Visible(false)]
        public Dictionary<AirTemperature, int> GetIndoorAirTemperatureDistribution()
        {
            return Helper.GetValueDistribution(HourlyResults, GetIndoorAirTemperature);
        }

        /// <summary>
        /// Same distribution, but also passes GetIsDuringUse, the per-hour bool selector, to the
        /// helper overload that takes a condition ahead of the value selector.
        /// </summary>
        [Visible(false)]
        public Dictionary<AirTemperature, int> GetIndoorAirTemperatureDistributionDuringUse()
        {
            return Helper.GetValueDistribution(HourlyResults, GetIsDuringUse, GetIndoorAirTemperature);
        }

        /// <summary>
        /// Comfort temperature distribution over every entry, computed afresh on each call.
        /// </summary>
        [Visible(false)]
        public Dictionary<AirTemperature, int> GetComfortTemperatureDistribution()
        {
            return Helper.GetValueDistribution(HourlyResults, GetComfortTemperature);
        }

        /// <summary>
        /// Comfort temperature distribution with the GetIsDuringUse condition, matching the indoor
        /// air variant above.
        /// </summary>
        [Visible(false)]
        public Dictionary<AirTemperature, int> GetComfortTemperatureDistributionDuringUse()
        {
            return Helper.GetValueDistribution(HourlyResults, GetIsDuringUse, GetComfortTemperature);
        }

        #endregion
        #region Dateparts

        /// <summary>
        /// Earliest timestamp among the HourlyResults keys, found by copying the keys into a list
        /// and applying LINQ Min; with no entries, Min over an empty list of DateTime throws
        /// InvalidOperationException rather than returning a default.
        /// </summary>
        [Visible(false)]
        public DateTime GetStartDate()
        {
            return new List<DateTime>(HourlyResults.Keys).Min();
        }

        /// <summary>
        /// Latest timestamp, found the same way with Max, and it throws the same exception when
        /// HourlyResults is empty.
        /// </summary>
        [Visible(false)]
        public DateTime GetEndDate()
        {
            return new List<DateTime>(HourlyResults.Keys).Max();
        }

        /// <summary>
        /// Copies the entries whose key lies in the half-open range from startTime (inclusive) to
        /// endTime (exclusive) into a new dictionary. Example: with entries stamped 00:00, 01:00,
        /// 02:00 and 03:00, a range of 00:00 to 03:00 keeps the first three. If endTime is not
        /// after startTime the result is empty, and unique source keys mean ToDictionary meets no
        /// duplicates.
        /// </summary>
        public Dictionary<DateTime, HourlyRoomResults> GetHourlyResultsByTimeRange(DateTime startTime, DateTime endTime)
        {
            return HourlyResults.Where(res => res.Key >= startTime && res.Key < endTime).ToDictionary(res => res.Key, res => res.Value);
        }

        #endregion

        /// <summary>
        /// Static selectors like this one let the Helper scans and distributions read one quantity
        /// from each HourlyRoomResults without needing the room instance.
        /// </summary>
        internal static AirTemperature GetIndoorAirTemperature(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.IndoorAirTemperature;
        }

        internal static AirTemperature GetComfortTemperature(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.ComfortTemperature;
        }

        /// <summary>
        /// Supplies the compared value for the counted-hours PMV maximum.
        /// </summary>
        internal static PmvIndex GetPmv(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.Pmv;
        }

        /// <summary>
        /// Calls GetLocalDevicesHeatSupply on the entry instead of reading a property, as do the
        /// system heat and the two cold supply selectors below.
        /// </summary>
        internal static EnergyInWattHour GetLocalDevicesHeatSupply(HourlyRoomResults hourlyResults)
        {
            return (hourlyResults).GetLocalDevicesHeatSupply();
        }

        internal static EnergyInWattHour GetSupplyAirHeatSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.SupplyAirHeatSupply;
        }

        internal static EnergyInWattHour GetLocalDevice1HeatSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.LocalDevice1HeatSupply;
        }

        internal static EnergyInWattHour GetLocalDevice2HeatSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.LocalDevice2HeatSupply;
        }

        internal static EnergyInWattHour GetSystemHeatSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.GetSystemHeatSupply();
        }

        internal static EnergyInWattHour GetLocalDevicesColdSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.GetLocalDevicesColdSupply();
        }

        internal static EnergyInWattHour GetSupplyAirColdSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.SupplyAirColdSupply;
        }

        internal static EnergyInWattHour GetLocalDevice1ColdSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.LocalDevice1ColdSupply;
        }

        internal static EnergyInWattHour GetLocalDevice2ColdSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.LocalDevice2ColdSupply;
        }

        internal static EnergyInWattHour GetSystemColdSupply(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.GetSystemColdSupply();
        }

        /// <summary>
        /// Condition selector that limits the PMV maximum scan to entries whose HourIsCounted flag
        /// is set.
        /// </summary>
        internal static bool GetHourIsCounted(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.HourIsCounted;
        }

        /// <summary>
        /// Condition selector used by the during-use temperature distributions; it delegates to the
        /// entry's GetIsDuringUse method.
        /// </summary>
        internal static bool GetIsDuringUse(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.GetIsDuringUse();
        }

        internal static EnergyInWattHour GetSolarGain(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.SolarGain;
        }

        internal static EnergyInWattHour GetInternalHeatGain(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.InternalHeatGain;
        }

        internal static EnergyInWattHour GetInternalHeatGainPersons(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.InternalHeatGainPersons;
        }

        internal static EnergyInWattHour GetInternalHeatGainDevices(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.InternalHeatGainDevices;
        }

        internal static EnergyInWattHour GetInternalHeatGainLighting(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.InternalHeatGainLighting;
        }

        internal static Percentage GetRelativeAirHumidity(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.RelativeAirHumidity;
        }

        internal static Concentration GetCo2Concentration(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.Co2Concentration;
        }

        /// <summary>
        /// Shared by both natural ventilation supply flow extremes above.
        /// </summary>
        internal static AirFlowRateInMeter3PerHour
            GetNaturalVentilationSupplyFlowRate(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.NaturalVentilationSupplyFlowRate;
        }

        internal static AirFlowRateInMeter3PerHour GetMechanicalSupplyVentilation(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.MechanicalSupplyVentilation;
        }

        internal static AirFlowRateInMeter3PerHour GetMechanicalExhaustVentilation(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.MechanicalExhaustVentilation;
        }

        /// <summary>
        /// Returns the entry's Blinds flag unchanged.
        /// </summary>
        internal static bool GetBlindsClosed(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.Blinds;
        }

        /// <summary>
        /// Shared by both floor temperature extremes above.
        /// </summary>
        internal static AirTemperature GetFloorTemperature(HourlyRoomResults hourlyResults)
        {
            return hourlyResults.FloorTemperature;
        }
    }
}
