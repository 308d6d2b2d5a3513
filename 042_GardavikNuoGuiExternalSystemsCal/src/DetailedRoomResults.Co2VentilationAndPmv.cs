/*
 * Derives per-room extremes from the hourly simulation results: the hours with the highest or
 * lowest CO2 concentration, relative air humidity, mechanical supply and exhaust airflow and PMV,
 * plus counts of hours with closed blinds. Each private TryGet method checks its own cache first.
 * Only on a miss does it have Helper scan HourlyResults, either over every hour or, in the
 * ForCountedHours variants, over the hours GetHourIsCounted accepts. The public properties are
 * thin readers over these methods. One returns the found hour's Time and its partner reads a field
 * of the same hourly record, so both share one cached scan. The attributes only steer display:
 * caption resource, unit, number format, colour scheme and visibility.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using static Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    ///     Contains detailed thermal results per room of building.
    /// </summary>
    public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable
    {
        #region Caches

        #region TimeWithMaximumRelativeAirHumidityForCountedHours
        /// <summary>
        /// Finds the hourly record with the highest relative air humidity among the counted hours
        /// and keeps it in a per-instance cache. TimeWithMaximumRelativeAirHumidityForCountedHours
        /// and MaximumRelativeAirHumidityForCountedHours therefore share a single pass over
        /// HourlyResults. Every TryGet method below repeats the same steps: check the cache, scan,
        /// store, then test.
        /// </summary>
        private bool TryGetTimeWithMaximumRelativeAirHumidityForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumRelativeAirHumidity)
        {
            // The scan runs only while the cache reports no data; once a record is stored, later
            // reads take the else branch and HourlyResults is not walked again.
            if (!_timeWithMaximumRelativeAirHumidityForCountedHours.HasData)
            {
                // GetHourIsCounted is the filter and GetRelativeAirHumidity the value selector, so
                // an uncounted hour with higher humidity cannot win. The bool Helper returns is
                // not used here; success is judged from the cached value instead.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHourIsCounted, GetRelativeAirHumidity, out timeWithMaximumRelativeAirHumidity);
                // The out value is stored exactly as Helper produced it, so the cache and the
                // caller see the same record.
                _timeWithMaximumRelativeAirHumidityForCountedHours.Data = timeWithMaximumRelativeAirHumidity;
            }
            else
            {
                // Cache hit: the stored record is handed back, so the out parameter is assigned on
                // both paths as C# requires.
                timeWithMaximumRelativeAirHumidity = _timeWithMaximumRelativeAirHumidityForCountedHours.Data;
            }

            // Success means the cache holds a non-null record. With no hourly results or no
            // counted hours, Data stays null, false is returned and both humidity properties yield
            // null, which the display renders as NullDisplayText.
            return _timeWithMaximumRelativeAirHumidityForCountedHours.Data != null;
        }

        /// <summary>
        /// Exposes only the timestamp of the humidity peak; the standard "g" format renders it as a
        /// general short date and time.
        /// </summary>
        [Display(Name = nameof(TimeWithMaximumRelativeAirHumidityForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMaximumRelativeAirHumidityForCountedHours => TryGetTimeWithMaximumRelativeAirHumidityForCountedHours(out var timeWithMaximumRelativeAirHumidity) ? timeWithMaximumRelativeAirHumidity.Time : default(DateTime?);

        /// <summary>
        /// Reads the humidity from the same cached record as the time property above, so the two
        /// values always describe the same hour. Being virtual, a derived result type can replace
        /// the value.
        /// </summary>
        [Display(Name = nameof(MaximumRelativeAirHumidityForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.GreenToRed)]
        public virtual Percentage? MaximumRelativeAirHumidityForCountedHours => TryGetTimeWithMaximumRelativeAirHumidityForCountedHours(out var timeWithMaximumRelativeAirHumidity) ? timeWithMaximumRelativeAirHumidity.Data.RelativeAirHumidity : default(Percentage?);

        #endregion

        #region TimeWithMinimumCo2Concentration
        /// <summary>
        /// Unlike the counted variant further down, this scan passes no filter, so every hour in
        /// HourlyResults competes for the lowest CO2 concentration.
        /// </summary>
        private bool TryGetTimeWithMinimumCo2Concentration(out TimedData<HourlyRoomResults> timeWithMinimumCo2Concentration)
        {
            if (!_timeWithMinimumCo2Concentration.HasData)
            {
                // GetCo2Concentration is the only selector; the minimum found, or its absence, is
                // written to the cache on the next line.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetCo2Concentration, out timeWithMinimumCo2Concentration);
                _timeWithMinimumCo2Concentration.Data = timeWithMinimumCo2Concentration;
            }
            else
            {
                timeWithMinimumCo2Concentration = _timeWithMinimumCo2Concentration.Data;
            }

            return _timeWithMinimumCo2Concentration.Data != null;
        }

        [Display(Name = nameof(TimeWithMinimumCo2ConcentrationCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMinimumCo2Concentration => TryGetTimeWithMinimumCo2Concentration(out var timeWithMinimumCo2Concentration) ? timeWithMinimumCo2Concentration.Time : default(DateTime?);

        /// <summary>
        /// Paired with TimeWithMinimumCo2Concentration; both read from one cached hourly record,
        /// here its Co2Concentration.
        /// </summary>
        [Display(Name = nameof(MinimumCo2ConcentrationCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedToGreen)]
        public virtual Concentration? MinimumCo2Concentration => TryGetTimeWithMinimumCo2Concentration(out var timeWithMinimumCo2Concentration) ? timeWithMinimumCo2Concentration.Data.Co2Concentration : default(Concentration?);

        #endregion

        #region TimeWithMinimumCo2ConcentrationForCountedHours
        /// <summary>
        /// Same minimum-CO2 search restricted to counted hours. Its cache is separate from the
        /// all-hours one, so the two results can name different hours and neither scan refreshes
        /// the other.
        /// </summary>
        private bool TryGetTimeWithMinimumCo2ConcentrationForCountedHours(out TimedData<HourlyRoomResults> timeWithMinimumCo2Concentration)
        {
            if (!_timeWithMinimumCo2ConcentrationForCountedHours.HasData)
            {
                // Example: hours at 700, 420 and 510 ppm where only the first and third are
                // counted give 510 ppm here, while TryGetTimeWithMinimumCo2Concentration returns
                // the 420 ppm hour.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHourIsCounted, GetCo2Concentration, out timeWithMinimumCo2Concentration);
                _timeWithMinimumCo2ConcentrationForCountedHours.Data = timeWithMinimumCo2Concentration;
            }
            else
            {
                timeWithMinimumCo2Concentration = _timeWithMinimumCo2ConcentrationForCountedHours.Data;
            }

            return _timeWithMinimumCo2ConcentrationForCountedHours.Data != null;
        }

        [Display(Name = nameof(TimeWithMinimumCo2ConcentrationForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMinimumCo2ConcentrationForCountedHours => TryGetTimeWithMinimumCo2ConcentrationForCountedHours(out var timeWithMinimumCo2Concentration) ? timeWithMinimumCo2Concentration.Time : default(DateTime?);

        [Display(Name = nameof(MinimumCo2ConcentrationForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedToGreen)]
        public virtual Concentration? MinimumCo2ConcentrationForCountedHours => TryGetTimeWithMinimumCo2ConcentrationForCountedHours(out var timeWithMinimumCo2Concentration) ? timeWithMinimumCo2Concentration.Data.Co2Concentration : default(Concentration?);

        #endregion

        #region TimeWithMaximumCo2Concentration
        /// <summary>
        /// Highest CO2 concentration over all hours with no GetHourIsCounted filter; its cache is
        /// independent of the counted-hours maximum.
        /// </summary>
        private bool TryGetTimeWithMaximumCo2Concentration(out TimedData<HourlyRoomResults> timeWithMaximumCo2Concentration)
        {
            if (!_timeWithMaximumCo2Concentration.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetCo2Concentration, out timeWithMaximumCo2Concentration);
                _timeWithMaximumCo2Concentration.Data = timeWithMaximumCo2Concentration;
            }
            else
            {
                timeWithMaximumCo2Concentration = _timeWithMaximumCo2Concentration.Data;
            }

            // False when the scan found no maximum, in which case both
            // TimeWithMaximumCo2Concentration and MaximumCo2Concentration return null.
            return _timeWithMaximumCo2Concentration.Data != null;
        }

        [Display(Name = nameof(TimeWithMaximumCo2ConcentrationCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMaximumCo2Concentration => TryGetTimeWithMaximumCo2Concentration(out var timeWithMaximumCo2Concentration) ? timeWithMaximumCo2Concentration.Time : default(DateTime?);

        [Display(Name = nameof(MaximumCo2ConcentrationCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedToGreen)]
        public virtual Concentration? MaximumCo2Concentration => TryGetTimeWithMaximumCo2Concentration(out var timeWithMaximumCo2Concentration) ? timeWithMaximumCo2Concentration.Data.Co2Concentration : default(Concentration?);

        #endregion

        #region TimeWithMaximumCo2ConcentrationForCountedHours
        /// <summary>
        /// Cache for the counted-hours CO2 maximum. HasData decides whether
        /// TryGetTimeWithMaximumCo2ConcentrationForCountedHours must scan, and Data holds the
        /// chosen hourly record.
        /// </summary>
        private CachedData<TimedData<HourlyRoomResults>> _timeWithMaximumCo2ConcentrationForCountedHours;

        private bool TryGetTimeWithMaximumCo2ConcentrationForCountedHours(out TimedData<HourlyRoomResults> timeWithMaximumCo2Concentration)
        {
            if (!_timeWithMaximumCo2ConcentrationForCountedHours.HasData)
            {
                // Example: hours at 800, 650 and 900 ppm with the 900 ppm hour not counted yield
                // the 800 ppm hour here, whereas the unfiltered maximum yields 900 ppm.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetHourIsCounted, GetCo2Concentration, out timeWithMaximumCo2Concentration);
                _timeWithMaximumCo2ConcentrationForCountedHours.Data = timeWithMaximumCo2Concentration;
            }
            else
            {
                timeWithMaximumCo2Concentration = _timeWithMaximumCo2ConcentrationForCountedHours.Data;
            }

            return _timeWithMaximumCo2ConcentrationForCountedHours.Data != null;
        }

        [Display(Name = nameof(TimeWithMaximumCo2ConcentrationForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMaximumCo2ConcentrationForCountedHours => TryGetTimeWithMaximumCo2ConcentrationForCountedHours(out var timeWithMaximumCo2Concentration) ? timeWithMaximumCo2Concentration.Time : default(DateTime?);

        [Display(Name = nameof(MaximumCo2ConcentrationForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedToGreen)]
        public virtual Concentration? MaximumCo2ConcentrationForCountedHours => TryGetTimeWithMaximumCo2ConcentrationForCountedHours(out var timeWithMaximumCo2Concentration) ? timeWithMaximumCo2Concentration.Data.Co2Concentration : default(Concentration?);

        #endregion

        #region MinimumMechanicalSupplyVentilation
        /// <summary>
        /// Lowest mechanical supply airflow over all hours, cached in the same way as the CO2 and
        /// humidity searches.
        /// </summary>
        private bool TryGetTimeWithMinimumMechanicalSupplyVentilation(out TimedData<HourlyRoomResults> timeWithMinimumMechanicalSupplyVentilation)
        {
            if (!_timeWithMinimumMechanicalSupplyVentilation.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetMechanicalSupplyVentilation, out timeWithMinimumMechanicalSupplyVentilation);
                _timeWithMinimumMechanicalSupplyVentilation.Data = timeWithMinimumMechanicalSupplyVentilation;
            }
            else
            {
                timeWithMinimumMechanicalSupplyVentilation = _timeWithMinimumMechanicalSupplyVentilation.Data;
            }

            return _timeWithMinimumMechanicalSupplyVentilation.Data != null;
        }

        /// <summary>
        /// Hidden by Visible(false) and given no Display caption, yet still computed and readable
        /// from code. Only the airflow is exposed, not the time at which the minimum occurred.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MinimumMechanicalSupplyVentilation => TryGetTimeWithMinimumMechanicalSupplyVentilation(out var timeWithMinimumMechanicalSupplyVentilation) ? timeWithMinimumMechanicalSupplyVentilation.Data.MechanicalSupplyVentilation : default(AirFlowRateInMeter3PerHour?);

        #endregion

        #region MaximumMechanicalSupplyVentilation
        /// <summary>
        /// Highest mechanical supply airflow over all hours. It uses the same selector as the
        /// minimum search but keeps its own cache, so reading both values walks HourlyResults
        /// twice, once per cache.
        /// </summary>
        private bool TryGetTimeWithMaximumMechanicalSupplyVentilation(out TimedData<HourlyRoomResults> timeWithMaximumMechanicalSupplyVentilation)
        {
            if (!_timeWithMaximumMechanicalSupplyVentilation.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetMechanicalSupplyVentilation, out timeWithMaximumMechanicalSupplyVentilation);
                _timeWithMaximumMechanicalSupplyVentilation.Data = timeWithMaximumMechanicalSupplyVentilation;
            }
            else
            {
                timeWithMaximumMechanicalSupplyVentilation = _timeWithMaximumMechanicalSupplyVentilation.Data;
            }

            return _timeWithMaximumMechanicalSupplyVentilation.Data != null;
        }

        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MaximumMechanicalSupplyVentilation => TryGetTimeWithMaximumMechanicalSupplyVentilation(out var timeWithMaximumMechanicalSupplyVentilation) ? timeWithMaximumMechanicalSupplyVentilation.Data.MechanicalSupplyVentilation : default(AirFlowRateInMeter3PerHour?);

        #endregion

        #region MinimumMechanicalExhaustVentilation
        /// <summary>
        /// Exhaust-side counterpart of the supply minimum, selecting each hour's value through
        /// GetMechanicalExhaustVentilation.
        /// </summary>
        private bool TryGetTimeWithMinimumMechanicalExhaustVentilation(out TimedData<HourlyRoomResults> timeWithMinimumMechanicalExhaustVentilation)
        {
            if (!_timeWithMinimumMechanicalExhaustVentilation.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetMechanicalExhaustVentilation, out timeWithMinimumMechanicalExhaustVentilation);
                _timeWithMinimumMechanicalExhaustVentilation.Data = timeWithMinimumMechanicalExhaustVentilation;
            }
            else
            {
                timeWithMinimumMechanicalExhaustVentilation = _timeWithMinimumMechanicalExhaustVentilation.Data;
            }

            return _timeWithMinimumMechanicalExhaustVentilation.Data != null;
        }

        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MinimumMechanicalExhaustVentilation => TryGetTimeWithMinimumMechanicalExhaustVentilation(out var timeWithMinimumMechanicalExhaustVentilation) ? timeWithMinimumMechanicalExhaustVentilation.Data.MechanicalExhaustVentilation : default(AirFlowRateInMeter3PerHour?);

        #endregion

        #region MaximumMechanicalExhaustVentilation
        /// <summary>
        /// Highest exhaust airflow over all hours, with its own cache independent of the exhaust
        /// minimum.
        /// </summary>
        private bool TryGetTimeWithMaximumMechanicalExhaustVentilation(out TimedData<HourlyRoomResults> timeWithMaximumMechanicalExhaustVentilation)
        {
            if (!_timeWithMaximumMechanicalExhaustVentilation.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetMechanicalExhaustVentilation, out timeWithMaximumMechanicalExhaustVentilation);
                _timeWithMaximumMechanicalExhaustVentilation.Data = timeWithMaximumMechanicalExhaustVentilation;
            }
            else
            {
                timeWithMaximumMechanicalExhaustVentilation = _timeWithMaximumMechanicalExhaustVentilation.Data;
            }

            return _timeWithMaximumMechanicalExhaustVentilation.Data != null;
        }

        /// <summary>
        /// Hidden like the other airflow extremes; returns null when no maximum could be found.
        /// </summary>
        [Visible(false)]
        public virtual AirFlowRateInMeter3PerHour? MaximumMechanicalExhaustVentilation => TryGetTimeWithMaximumMechanicalExhaustVentilation(out var timeWithMaximumMechanicalExhaustVentilation) ? timeWithMaximumMechanicalExhaustVentilation.Data.MechanicalExhaustVentilation : default(AirFlowRateInMeter3PerHour?);

        #endregion

        #region NumberOfHoursWithBlindsClosed
        /// <summary>
        ///     Gets the number of hours where the blinds were closed.
        /// </summary>
        /// <returns>
        ///     The number of hours where the blinds were closed.
        /// </returns>
        [Display(Name = nameof(NumberOfHoursWithBlindsClosedCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.GrayWhiteRed)]
        public int GetNumberOfHoursWithBlindsClosed()
        {
            // The count is cached in a nullable field: null means not yet counted. After the first
            // call the stored count is returned without walking HourlyResults again, even when
            // that count is zero.
            if (!_numberOfHoursWithBlindsClosed.HasValue)
            {
                // GetBlindsClosed supplies each hour's value and false is the threshold, so only
                // hours whose value ranks above false are counted. Under the usual bool ordering,
                // where false precedes true, these are the hours with the blinds closed.
                _numberOfHoursWithBlindsClosed = Helper.GetNumberOfHoursAboveValue(HourlyResults, GetBlindsClosed, false);
            }

            return _numberOfHoursWithBlindsClosed.Value;
        }
        #endregion

        #region NumberOfHoursWithBlindsClosedForCountedHours
        /// <summary>
        ///     Gets the number of hours where the blinds were closed during the hours that are counted.
        /// </summary>
        /// <returns>
        ///     The number of hours where the blinds were closed during the hours that are counted.
        /// </returns>
        [Display(Name = nameof(NumberOfHoursWithBlindsClosedForCountedHoursCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.GrayWhiteRed)]
        public int GetNumberOfHoursWithBlindsClosedForCountedHours()
        {
            // Uses its own cache, separate from the all-hours count, so the two numbers are
            // computed and kept independently.
            if (!_numberOfHoursWithBlindsClosedForCountedHours.HasValue)
            {
                // Same count with GetHourIsCounted as a filter. Example: blinds closed in 5 hours,
                // 3 of them counted, gives 3 here and 5 from GetNumberOfHoursWithBlindsClosed.
                _numberOfHoursWithBlindsClosedForCountedHours = Helper.GetNumberOfHoursAboveValue(HourlyResults, GetHourIsCounted, GetBlindsClosed, false);
            }

            return _numberOfHoursWithBlindsClosedForCountedHours.Value;
        }
        #endregion

        #region TimeWithMinimumPmv
        /// <summary>
        /// Lowest PMV over all hours, cached for the hidden TimeWithMinimumPmv and MinimumPmv
        /// properties.
        /// </summary>
        private bool TryGetTimeWithMinimumPmv(out TimedData<HourlyRoomResults> timeWithMinimumPmv)
        {
            if (!_timeWithMinimumPmv.HasData)
            {
                // GetPmv selects each hour's PMV; no counted-hours filter is applied, so every
                // hour is considered.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetPmv, out timeWithMinimumPmv);
                _timeWithMinimumPmv.Data = timeWithMinimumPmv;
            }
            else
            {
                timeWithMinimumPmv = _timeWithMinimumPmv.Data;
            }

            return _timeWithMinimumPmv.Data != null;
        }

        /// <summary>
        /// Gets the <see cref="DateTime"/> with the minimum <see cref="HourlyRoomResults.Pmv"/>.
        /// </summary>
        [Visible(false)]
        [Display(Name = nameof(TimeWithMinimumPmvCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMinimumPmv => TryGetTimeWithMinimumPmv(out var timeWithMinimumPmv) ? timeWithMinimumPmv.Time : default(DateTime?);

        /// <summary>
        /// Gets the minimum <see cref="PmvIndex"/>.
        /// </summary>
        [Visible(false)]
        [Display(Name = nameof(MinimumPmvCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.GreenToRed)]
        public virtual PmvIndex? MinimumPmv => TryGetTimeWithMinimumPmv(out var timeWithMinimumPmv) ? timeWithMinimumPmv.Data.Pmv : default(PmvIndex?);

        #endregion

        #region TimeWithMaximumPmv
        /// <summary>
        /// Highest PMV over all hours, backing TimeWithMaximumPmv and MaximumPmv. MaximumPmv uses
        /// the RedToGreen colour scheme while MinimumPmv uses GreenToRed, and this affects display
        /// only.
        /// </summary>
        private bool TryGetTimeWithMaximumPmv(out TimedData<HourlyRoomResults> timeWithMaximumPmv)
        {
            if (!_timeWithMaximumPmv.HasData)
            {
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetPmv, out timeWithMaximumPmv);
                _timeWithMaximumPmv.Data = timeWithMaximumPmv;
            }
            else
            {
                timeWithMaximumPmv = _timeWithMaximumPmv.Data;
            }

            return _timeWithMaximumPmv.Data != null;
        }

        /// <summary>
        /// Gets the <see cref="DateTime"/> with the maximum <see cref="HourlyRoomResults.Pmv"/>.
        /// </summary>
        [Visible(false)]
        [Display(Name = nameof(TimeWithMaximumPmvCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        public DateTime? TimeWithMaximumPmv => TryGetTimeWithMaximumPmv(out var timeWithMaximumPmv) ? timeWithMaximumPmv.Time : default(DateTime?);

        /// <summary>
        /// Gets the maximum <see cref="PmvIndex"/>.
        /// </summary>
        [Visible(false)]
        [Display(Name = nameof(MaximumPmvCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.RedToGreen)]
        public virtual PmvIndex? MaximumPmv => TryGetTimeWithMaximumPmv(out var timeWithMaximumPmv) ? timeWithMaximumPmv.Data.Pmv : default(PmvIndex?);

        #endregion

        #region TimeWithMinimumPmvForCountedHours
        /// <summary>
        /// Lowest PMV among counted hours, kept in a cache separate from the all-hours minimum. It
        /// follows the same store-then-test steps, returning false and a null out value when no
        /// counted hour yields a result.
        /// </summary>
        private bool TryGetTimeWithMinimumPmvForCountedHours(out TimedData<HourlyRoomResults> timeWithMinimumPmvForCountedHours)
        {
            if (!_timeWithMinimumPmvForCountedHours.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetHourIsCounted, GetPmv, out timeWithMinimumPmvForCountedHours);
                _timeWithMinimumPmvForCountedHours.Data = timeWithMinimumPmvForCountedHours;
            }
            else
            {
                timeWithMinimumPmvForCountedHours = _timeWithMinimumPmvForCountedHours.Data;
            }

            return _timeWithMinimumPmvForCountedHours.Data != null;
        }
        #endregion

        #endregion
    }
}
