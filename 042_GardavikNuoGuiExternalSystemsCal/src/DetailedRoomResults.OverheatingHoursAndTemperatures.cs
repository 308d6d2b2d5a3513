/*
 * Holds one room's hourly simulation results, keyed by timestamp, and derives summary figures from
 * them on demand. Two kinds of figure are computed here. The first is the number of hours in which
 * indoor air or comfort temperature lies above 25 or 28 degrees, optionally only over hours that
 * GetHourIsCounted accepts. The second is the hourly record with the highest or lowest comfort or
 * indoor air temperature. Each figure is computed once through Helper on first access and then
 * cached, in a nullable field or a CachedData slot. Nothing here clears those caches, so
 * HourlyResults must be complete before the first figure is read. The time and value properties
 * for an extreme both go through the same TryGet method, so they share one cached record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable
    {
        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailedRoomResults"/> class.
        /// </summary>
        /// <param name="helper">The result helper.</param>
        internal DetailedRoomResults(ResultHelper helper)
            : base(helper)
        {
            // The dictionary starts empty. Every figure below is derived from whatever it holds
            // when that figure is first requested.
            _hourlyResults = new System.Collections.Generic.Dictionary<DateTime, HourlyRoomResults>();
            // Each extreme statistic gets its own CachedData slot. Its Try method can then tell
            // "not looked up yet" (HasData false) apart from a stored result, without scanning the
            // hours again.
            _timeWithMaximumComfortTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumComfortTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumIndoorAirTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumIndoorAirTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumComfortTemperatureForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumComfortTemperatureForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumIndoorAirTemperatureForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumIndoorAirTemperatureForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            // Unlike the other slots, the two outside-air slots hold HourlyCentralSystemResults
            // records rather than HourlyRoomResults.
            _timeWithMaximumOutsideAirTemperatureForCountedHours = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMinimumOutsideAirTemperatureForCountedHours = new CachedData<TimedData<HourlyCentralSystemResults>>();
            _timeWithMaximumLocalDevicesHeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevicesHeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumSupplyAirHeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumSupplyAirHeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumLocalDevice1HeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevice1HeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumLocalDevice2HeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevice2HeatSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumSystemHeatSupply = new CachedData<TimedData<HourlyRoomResults>>();

            // The cold-supply, solar-gain and internal-gain slots follow the same
            // one-slot-per-extreme pattern as the heat-supply slots above.
            _timeWithMaximumLocalDevicesColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevicesColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumSupplyAirColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumSupplyAirColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumLocalDevice1ColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevice1ColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumLocalDevice2ColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumLocalDevice2ColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumSystemColdSupply = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumSolarGain = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumSolarGain = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumInternalHeatGain = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumInternalHeatGainPersons = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumInternalHeatGainDevices = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumInternalHeatGainLighting = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumInternalHeatGain = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumInternalHeatGainPersons = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumInternalHeatGainDevices = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumInternalHeatGainLighting = new CachedData<TimedData<HourlyRoomResults>>();

            // Humidity, CO2 and Pmv each get a slot over all hours and one over counted hours, the
            // same split as for the temperature slots.
            _timeWithMinimumRelativeAirHumidity = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumRelativeAirHumidityForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumRelativeAirHumidity = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumRelativeAirHumidityForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumCo2Concentration = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumCo2ConcentrationForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumCo2Concentration = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumCo2ConcentrationForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumPmv = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumPmvForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumPmv = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumPmvForCountedHours = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumNaturalVentilationSupplyFlowRate = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumNaturalVentilationSupplyFlowRate = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumMechanicalSupplyVentilation = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumMechanicalSupplyVentilation = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumMechanicalExhaustVentilation = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumMechanicalExhaustVentilation = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumFloorTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumFloorTemperature = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumHeatEmissionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumHeatEmissionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMinimumHeatAbsorptionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
            _timeWithMaximumHeatAbsorptionByPcm = new CachedData<TimedData<HourlyRoomResults>>();
        }

        #endregion Constructors 

        #region Properties 

        [Visible(false)]
        public System.Collections.Generic.Dictionary<DateTime, HourlyRoomResults> HourlyResults
        {
            // This returns the live dictionary, not a copy. Entries added through it after a
            // figure has been cached are not reflected in that figure.
            get
            {
                return _hourlyResults;
            }
        }

        #region NumberOfAirTemperatureOverheatingHoursAbove25  

        /// <summary>
        /// Gets the number of Air Temperature Overheating Hours Above 25°C.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAbove25Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfAirTemperatureOverheatingHoursAbove25()
        {
            // A null count means the figure has not been computed yet. The first call fills it,
            // and later calls return the stored number.
            if (_numberOfAirTemperatureOverheatingHours25 == null)
            {
                // The threshold passed is 25.001 rather than 25, so an hour at exactly 25.000 sits
                // below it. For example, readings of 24.9, 25.0 and 25.4 give a count of 1, since
                // only 25.4 exceeds 25.001. All hours in HourlyResults are considered, with no
                // counted-hours filter.
                _numberOfAirTemperatureOverheatingHours25 = Helper.GetNumberOfHoursAboveValue(HourlyResults,
                    GetIndoorAirTemperature, (AirTemperature)25.001);
            }
            // After the branch above the field is always assigned, so .Value is read from a
            // computed count.
            return _numberOfAirTemperatureOverheatingHours25.Value;
        }

        #endregion NumberOfAirTemperatureOverheatingHoursAbove25 

        #region NumberOfAirTemperatureOverheatingHoursAbove28  

        /// <summary>
        /// Gets the number of Air Temperature Overheating Hours Above 28°C.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAbove28Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfAirTemperatureOverheatingHoursAbove28()
        {
            // Same lazy pattern as the 25-degree count, with a separate field so the two
            // thresholds cache independently.
            if (_numberOfAirTemperatureOverheatingHours28 == null)
            {
                // An hour at exactly 28.000 falls below the 28.001 threshold. For example, 28.0 is
                // not counted and 28.2 is.
                _numberOfAirTemperatureOverheatingHours28 = Helper.GetNumberOfHoursAboveValue(HourlyResults,
                    GetIndoorAirTemperature, (AirTemperature)28.001);
            }
            return _numberOfAirTemperatureOverheatingHours28.Value;
        }

        #endregion NumberOfAirTemperatureOverheatingHoursAbove28 

        #region NumberOfComfortTemperatureOverheatingHoursAbove25 

        /// <summary>
        /// Gets the number of comfort temperature overheating hours above 25°C.
        /// </summary>
        [Display(Name = "NumberOfComfortTemperatureOverheatingHoursAbove25Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfComfortTemperatureOverheatingHoursAbove25()
        {
            // Same scheme as the air-temperature counts, but each hour is read through
            // GetComfortTemperature instead of GetIndoorAirTemperature.
            if (_numberOfComfortTemperatureOverheatingHours25 == null)
            {
                // Every hour in HourlyResults is tested against 25.001, so a comfort temperature
                // of exactly 25 is not counted.
                _numberOfComfortTemperatureOverheatingHours25 = Helper.GetNumberOfHoursAboveValue(HourlyResults,
                     GetComfortTemperature, (AirTemperature)25.001);
            }
            return _numberOfComfortTemperatureOverheatingHours25.Value;
        }

        #endregion NumberOfComfortTemperatureOverheatingHoursAbove25 

        #region NumberOfComfortTemperatureOverheatingHoursAbove28 

        /// <summary>
        /// Gets the number of comfort temperature overheating hours above 28°C.
        /// </summary>
        [Display(Name = "NumberOfComfortTemperatureOverheatingHoursAbove28Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfComfortTemperatureOverheatingHoursAbove28()
        {
            if (_numberOfComfortTemperatureOverheatingHours28 == null)
            {
                // Comfort temperature is tested against 28.001 over all hours. Its cached field is
                // independent of the 25-degree comfort count.
                _numberOfComfortTemperatureOverheatingHours28 = Helper.GetNumberOfHoursAboveValue(HourlyResults,
                     GetComfortTemperature, (AirTemperature)28.001);
            }
            return _numberOfComfortTemperatureOverheatingHours28.Value;
        }

        #endregion NumberOfComfortTemperatureOverheatingHoursAbove28 

        #region NumberOfAirTemperatureOverheatingHoursAbove25ForCountedHours  

        /// <summary>
        /// Gets the number of air temperature overheating hours above 25°C for counted hours.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAbove25ForCountedHoursCaption", ShortName = "NumberOfAirTemperatureOverheatingHoursAbove25ForCountedHoursShortCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfAirTemperatureOverheatingHoursAbove25ForCountedHours()
        {
            // This restricts the count to hours GetHourIsCounted accepts. It is cached in its own
            // field, apart from the all-hours count above.
            if (_numberOfAirTemperatureOverheatingHours25ForCountedHours == null)
            {
                // The whole degree value 25 is passed in, and the shared helper below adds
                // Tolerance to it rather than using a literal 25.001.
                _numberOfAirTemperatureOverheatingHours25ForCountedHours =
                    GetNumberOfAirTemperatureOverheatingHoursForCountedHours(
                        (AirTemperature)25d);
            }
            return _numberOfAirTemperatureOverheatingHours25ForCountedHours.Value;
        }

        #endregion NumberOfAirTemperatureOverheatingHoursAbove25ForCountedHours 

        #region NumberOfAirTemperatureOverheatingHoursAbove28ForCountedHours  

        /// <summary>
        /// Gets the number of air temperature overheating hours above 28°C for counted hours.
        /// </summary>
        [Display(Name = "NumberOfAirTemperatureOverheatingHoursAbove28ForCountedHoursCaption", ShortName = "NumberOfAirTemperatureOverheatingHoursAbove28ForCountedHoursShortCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfAirTemperatureOverheatingHoursAbove28ForCountedHours()
        {
            // Same lazy pattern as the 25-degree counted-hours figure, with its own cache field.
            if (_numberOfAirTemperatureOverheatingHours28ForCountedHours == null)
            {
                // Passes 28. The helper below turns it into 28 plus Tolerance before comparing.
                _numberOfAirTemperatureOverheatingHours28ForCountedHours =
                    GetNumberOfAirTemperatureOverheatingHoursForCountedHours(
                        (AirTemperature)28d);
            }
            return _numberOfAirTemperatureOverheatingHours28ForCountedHours.Value;
        }
        /// <summary>
        /// Shared by both counted-hours air figures. An hour is counted only if GetHourIsCounted
        /// accepts it and its indoor air temperature exceeds threshold plus Tolerance. For example,
        /// threshold 25 becomes 25 plus Tolerance.
        /// </summary>
        private int GetNumberOfAirTemperatureOverheatingHoursForCountedHours(AirTemperature threshold)
        {
            // The threshold goes through double so Tolerance can be added, and is then cast back
            // to AirTemperature for the helper.
            return Helper.GetNumberOfHoursAboveValue(HourlyResults, GetHourIsCounted,
                GetIndoorAirTemperature, (AirTemperature)((double)threshold + Tolerance));
        }

        #endregion NumberOfAirTemperatureOverheatingHoursAbove28ForCountedHours 

        #region NumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHours 

        /// <summary>
        /// Gets the number of comfort temperature overheating hours above 25°C for counted hours.
        /// </summary>
        [Display(Name = "NumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHours()
        {
            // The comfort counted-hours figures pass the fixed literal 25.001 directly, rather
            // than going through the Tolerance helper used for air temperature.
            if (_numberOfComfortTemperatureOverheatingHours25ForCountedHours == null)
            {
                // This overload takes the GetHourIsCounted filter before the value selector. Hours
                // rejected by the filter are not compared at all.
                _numberOfComfortTemperatureOverheatingHours25ForCountedHours =
                     Helper.GetNumberOfHoursAboveValue(HourlyResults,
                        GetHourIsCounted,
                        GetComfortTemperature, (AirTemperature)25.001);
            }
            return _numberOfComfortTemperatureOverheatingHours25ForCountedHours.Value;
        }

        #endregion NumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHours 

        #region NumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHours 

        /// <summary>
        /// Gets the number of comfort temperature overheating hours above 28°C for counted hours.
        /// </summary>
        [Display(Name = "NumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHoursCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.PositiveHigher)]
        public int GetNumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHours()
        {
            // Same as the 25-degree comfort counted-hours figure, with threshold 28.001 and its
            // own cache field.
            if (_numberOfComfortTemperatureOverheatingHours28ForCountedHours == null)
            {
                _numberOfComfortTemperatureOverheatingHours28ForCountedHours =
                     Helper.GetNumberOfHoursAboveValue(HourlyResults,
                        GetHourIsCounted,
                        GetComfortTemperature, (AirTemperature)28.001);
            }
            return _numberOfComfortTemperatureOverheatingHours28ForCountedHours.Value;
        }

        #endregion NumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHours 

        #region TryGetTimeWithMaximumComfortTemperature  

        /// <summary>
        /// Gets time with maximum comfort temperature
        /// </summary>
        /// <param name="timeWithMaximumComfortTemperature">Hourly result with highest comfort temperature</param>
        /// <returns>True when a result was found.</returns>
        public bool TryGetTimeWithMaximumComfortTemperature(out TimedData<HourlyRoomResults> timeWithMaximumComfortTemperature)
        {
            // The scan runs only while the slot reports no data. Once filled, the cached record is
            // handed back with no further pass over HourlyResults.
            if (!_timeWithMaximumComfortTemperature.HasData)
            {
                // The boolean returned by the helper is discarded. Whether a result exists is
                // decided afterwards from the stored Data alone.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetComfortTemperature, out timeWithMaximumComfortTemperature);
                // The helper's output is stored even when it is null, so the slot's state decides
                // whether a later call scans again.
                _timeWithMaximumComfortTemperature.Data = timeWithMaximumComfortTemperature;
            }
            else
            {
                // C# requires the out parameter to be assigned on every path, so the cached record
                // is copied out here when no scan is done.
                timeWithMaximumComfortTemperature = _timeWithMaximumComfortTemperature.Data;
            }
            // Returns true exactly when a non-null record is cached. The callers below rely on
            // this to safely dereference Time and Data.
            return _timeWithMaximumComfortTemperature.Data != null;
        }

        #endregion TryGetTimeWithMaximumComfortTemperature 

        #region TimeWithMaximumComfortTemperature  

        /// <summary>
        /// Gets time with maximum comfort temperature.
        /// </summary>
        [Display(Name = "TimeWithMaximumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        [Visible(false)]
        public DateTime? TimeWithMaximumComfortTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMaximumComfortTemperature;
                // When no record exists, this yields a null DateTime. Otherwise it yields the
                // timestamp stored with the record with the highest comfort temperature.
                return !TryGetTimeWithMaximumComfortTemperature(out timeWithMaximumComfortTemperature)
                    ? new DateTime?()
                    : timeWithMaximumComfortTemperature.Time;
            }
        }

        #endregion TimeWithMaximumComfortTemperature 

        #region MaximumComfortTemperature  

        /// <summary>
        /// Gets maximum comfort temperature.
        /// </summary>
        [Display(Name = "MaximumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Neutral)]
        [Visible(false)]
        public virtual AirTemperature? MaximumComfortTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMaximumComfortTemperature;
                // This shares the cache with TimeWithMaximumComfortTemperature, so the time and
                // the value always describe the same hourly record.
                if (!TryGetTimeWithMaximumComfortTemperature(out timeWithMaximumComfortTemperature))
                {
                    return new AirTemperature?();
                }
                // The value comes from the stored hourly record's ComfortTemperature, not from a
                // separately computed maximum. Because the property is virtual, a derived class
                // may replace this lookup.
                return timeWithMaximumComfortTemperature.Data.ComfortTemperature;
            }
        }

        #endregion MaximumComfortTemperature 

        #region TryGetTimeWithMinimumComfortTemperature  

        /// <summary>
        /// Gets time with minimum comfort temperature.
        /// </summary>
        /// <param name="timeWithMinimumComfortTemperature">Hourly result with lowest comfort temperature</param>
        /// <returns>True when a result was found.</returns>
        public bool TryGetTimeWithMinimumComfortTemperature(out TimedData<HourlyRoomResults> timeWithMinimumComfortTemperature)
        {
            // Mirrors the maximum comfort lookup, using its own slot so the two extremes are
            // cached independently.
            if (!_timeWithMinimumComfortTemperature.HasData)
            {
                // Same comfort-temperature selector as the maximum search, but the helper picks
                // the record with the lowest value. Its boolean result is ignored.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetComfortTemperature, out timeWithMinimumComfortTemperature);
                _timeWithMinimumComfortTemperature.Data = timeWithMinimumComfortTemperature;
            }
            else
            {
                timeWithMinimumComfortTemperature = _timeWithMinimumComfortTemperature.Data;
            }
            // A true result guarantees a non-null record, which the time and value properties
            // below depend on.
            return _timeWithMinimumComfortTemperature.Data != null;
        }

        #endregion TryGetTimeWithMinimumComfortTemperature 

        #region TimeWithMinimumComfortTemperature  

        /// <summary>
        /// Gets time with minimum comfort temperature.
        /// </summary>
        [Display(Name = "TimeWithMinimumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        [Visible(false)]
        public DateTime? TimeWithMinimumComfortTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMinimumComfortTemperature;
                // Returns null when no minimum record exists, otherwise the timestamp of the
                // coolest comfort-temperature hour.
                return !TryGetTimeWithMinimumComfortTemperature(out timeWithMinimumComfortTemperature)
                    ? new DateTime?()
                    : timeWithMinimumComfortTemperature.Time;
            }
        }

        #endregion TimeWithMinimumComfortTemperature 

        #region MinimumComfortTemperature  

        /// <summary>
        /// Gets minimum comfort temperature.
        /// </summary>
        [Display(Name = "MinimumComfortTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Neutral)]
        [Visible(false)]
        public virtual AirTemperature? MinimumComfortTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMinimumComfortTemperature;
                // This shares the cached minimum record with TimeWithMinimumComfortTemperature, so
                // both report the same hour.
                if (!TryGetTimeWithMinimumComfortTemperature(out timeWithMinimumComfortTemperature))
                {
                    return new AirTemperature?();
                }
                // Reads ComfortTemperature from the cached minimum record. Any override in a
                // derived class replaces this lookup.
                return timeWithMinimumComfortTemperature.Data.ComfortTemperature;
            }
        }

        #endregion MinimumComfortTemperature 

        #region TryGetTimeWithMaximumIndoorAirTemperature  

        /// <summary>
        /// Gets time with maximum indoor air temperature.
        /// </summary>
        /// <param name="timeWithMaximumIndoorAirTemperature">Hourly result with highest indoor air temperature</param>
        /// <returns>True when a result was found.</returns>
        public bool TryGetTimeWithMaximumIndoorAirTemperature(out TimedData<HourlyRoomResults> timeWithMaximumIndoorAirTemperature)
        {
            // Same caching scheme as the comfort lookups, but with a separate slot for indoor air
            // temperature.
            if (!_timeWithMaximumIndoorAirTemperature.HasData)
            {
                // The record is chosen by GetIndoorAirTemperature. The helper's own success flag
                // is not used.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetIndoorAirTemperature, out timeWithMaximumIndoorAirTemperature);
                _timeWithMaximumIndoorAirTemperature.Data = timeWithMaximumIndoorAirTemperature;
            }
            else
            {
                timeWithMaximumIndoorAirTemperature = _timeWithMaximumIndoorAirTemperature.Data;
            }
            // True only when a non-null record has been stored. The callers below rely on this
            // before dereferencing Time or Data.
            return _timeWithMaximumIndoorAirTemperature.Data != null;
        }

        #endregion TryGetTimeWithMaximumIndoorAirTemperature 

        #region TimeWithMaximumIndoorAirTemperature  

        /// <summary>
        /// Gets time with maximum indoor air temperature.
        /// </summary>
        [Display(Name = "TimeWithMaximumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        [Visible(false)]
        public DateTime? TimeWithMaximumIndoorAirTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMaximumIndoorAirTemperature;
                // Yields a null DateTime when no record is found, otherwise the timestamp of the
                // hottest indoor-air hour.
                return !TryGetTimeWithMaximumIndoorAirTemperature(out timeWithMaximumIndoorAirTemperature)
                    ? new DateTime?()
                    : timeWithMaximumIndoorAirTemperature.Time;
            }
        }

        #endregion TimeWithMaximumIndoorAirTemperature 

        #region MaximumIndoorAirTemperature  

        /// <summary>
        /// Gets maximum indoor air temperature.
        /// </summary>
        [Display(Name = "MaximumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        [ColorScheme(ColorScheme = ColorScheme.Neutral)]
        [Visible(false)]
        public virtual AirTemperature? MaximumIndoorAirTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMaximumIndoorAirTemperature;
                // This shares the cached record with TimeWithMaximumIndoorAirTemperature, so the
                // reported value and time match the same hour.
                if (!TryGetTimeWithMaximumIndoorAirTemperature(out timeWithMaximumIndoorAirTemperature))
                {
                    return new AirTemperature?();
                }
                // Reads IndoorAirTemperature from the cached hourly record, not from the selector
                // used during the search.
                return timeWithMaximumIndoorAirTemperature.Data.IndoorAirTemperature;
            }
        }

        #endregion MaximumIndoorAirTemperature 

        #region TryGetTimeWithMinimumIndoorAirTemperature  

        /// <summary>
        /// Gets time with minimum indoor air temperature.
        /// </summary>
        /// <param name="timeWithMinimumIndoorAirTemperature">Hourly result with lowest indoor air temperature</param>
        /// <returns>True when a result was found.</returns>
        public bool TryGetTimeWithMinimumIndoorAirTemperature(out TimedData<HourlyRoomResults> timeWithMinimumIndoorAirTemperature)
        {
            // The minimum indoor-air lookup caches separately from the maximum one, so requesting
            // one does not compute the other.
            if (!_timeWithMinimumIndoorAirTemperature.HasData)
            {
                // The helper returns the record with the lowest indoor air temperature through the
                // out parameter. Its boolean result is ignored.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetIndoorAirTemperature, out timeWithMinimumIndoorAirTemperature);
                _timeWithMinimumIndoorAirTemperature.Data = timeWithMinimumIndoorAirTemperature;
            }
            else
            {
                timeWithMinimumIndoorAirTemperature = _timeWithMinimumIndoorAirTemperature.Data;
            }
            // Success is judged from the stored record, so a null output from the helper makes
            // this and every later call return false.
            return _timeWithMinimumIndoorAirTemperature.Data != null;
        }

        #endregion TryGetTimeWithMinimumIndoorAirTemperature 

        #region TimeWithMinimumIndoorAirTemperature  

        /// <summary>
        /// Gets time with minimum indoor air temperature.
        /// </summary>
        [Display(Name = "TimeWithMinimumIndoorAirTemperatureCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = "---")]
        [Visible(false)]
        public DateTime? TimeWithMinimumIndoorAirTemperature
        {
            get
            {
                TimedData<HourlyRoomResults> timeWithMinimumIndoorAirTemperature;
                // Returns null when no minimum record exists, otherwise the timestamp of the
                // coolest indoor-air hour.
                return !TryGetTimeWithMinimumIndoorAirTemperature(out timeWithMinimumIndoorAirTemperature)
                    ? new DateTime?()
                    : timeWithMinimumIndoorAirTemperature.Time;
            }
        }

        #endregion TimeWithMinimumIndoorAirTemperature 
        #endregion Properties 
    }
}
