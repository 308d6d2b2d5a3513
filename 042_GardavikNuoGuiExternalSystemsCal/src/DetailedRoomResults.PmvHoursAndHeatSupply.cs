/*
 * Derives room-level comfort and heating indicators from a building simulation's hourly results.
 * These are hour counts with PMV under three negative thresholds, summed heat supply for local
 * devices, supply air and two single local devices, and the hours at which those supplies peak or
 * bottom out. Each indicator is computed on first request from HourlyResults and kept in its own
 * cache field, so later calls return the stored value without rescanning the hours. Peak and
 * minimum lookups go through Try methods that fill a cache holder; the nullable properties built
 * on them return null when no hour comes back. Nothing in these members clears a cache, so a value
 * read before HourlyResults changes stays as first computed.
 */
using System;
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
        #region Indicators

        #region NumberOfHoursWithPmvBelow02

        /// <summary>
        /// The caption comes from PublicResources and the count is shown in hours with the "0"
        /// format, which means no decimals. The member is marked Visible(false). Every count and
        /// total below carries the same kind of display metadata.
        /// </summary>
        [Display(Name = nameof(PublicResources.NumberOfHoursWithPmvBelow02Caption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public int GetNumberOfHoursWithPmvBelow02()
        {
            // The nullable field serves as the "already computed" flag. A count of 0 is stored and
            // reused like any other, because only HasValue decides whether to recompute.
            if (!_numberOfHoursWithPmvBelow02.HasValue)
            {
                // The helper gets the hourly results, GetHourIsCounted as the filter that picks
                // which hours take part, and GetPmv as the value read from each hour. The
                // threshold -0.2 is cast to PmvIndex so it has the same type as the selector's
                // result, which the generic arguments require.
                _numberOfHoursWithPmvBelow02 = Helper.GetNumberOfHoursBelowValue<HourlyRoomResults, PmvIndex>(
                    HourlyResults,
                    GetHourIsCounted,
                    GetPmv,
                    (PmvIndex)(-0.2));
            }

            return _numberOfHoursWithPmvBelow02.Value;
        }

        #endregion

        #region NumberOfHoursWithPmvBelow05

        [Display(Name = nameof(PublicResources.NumberOfHoursWithPmvBelow05Caption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public int GetNumberOfHoursWithPmvBelow05()
        {
            // This uses the same lazy pattern as the -0.2 count but has its own cache field, so
            // each threshold is computed and stored on its own schedule.
            if (!_numberOfHoursWithPmvBelow05.HasValue)
            {
                // The arguments match the -0.2 count except for the threshold, so the three PMV
                // counts differ only in the PmvIndex passed last.
                _numberOfHoursWithPmvBelow05 = Helper.GetNumberOfHoursBelowValue<HourlyRoomResults, PmvIndex>(
                    HourlyResults,
                    GetHourIsCounted,
                    GetPmv,
                    (PmvIndex)(-0.5));
            }

            return _numberOfHoursWithPmvBelow05.Value;
        }

        #endregion

        #region NumberOfHoursWithPmvBelow07

        [Display(Name = nameof(PublicResources.NumberOfHoursWithPmvBelow07Caption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public int GetNumberOfHoursWithPmvBelow07()
        {
            // This has a separate cache from the other two counts, so reading one threshold never
            // fills or reuses another's value.
            if (!_numberOfHoursWithPmvBelow07.HasValue)
            {
                // The threshold is -0.7, the lowest of the three; the hour filter and the PMV
                // selector are unchanged.
                _numberOfHoursWithPmvBelow07 = Helper.GetNumberOfHoursBelowValue<HourlyRoomResults, PmvIndex>(
                    HourlyResults,
                    GetHourIsCounted,
                    GetPmv,
                    (PmvIndex)(-0.7));
            }

            return _numberOfHoursWithPmvBelow07.Value;
        }

        #endregion

        #region LocalDevicesHeatSupply

        /// <summary>
        /// Both the full and the short caption resolve from PublicResources, and the total is shown
        /// in kWh with no decimals.
        /// </summary>
        [Display(
            Name = nameof(PublicResources.LocalDevicesHeatSupplyCaption),
            ShortName = nameof(PublicResources.LocalDevicesHeatSupplyShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        public EnergyInKiloWattHour GetAggregatedLocalDevicesHeatSupply()
        {
            // The total is computed once and reused on every later call.
            if (!_aggregatedLocalDevicesHeatSupply.HasValue)
            {
                // Every hour's local-devices heat supply is added as a double; unlike the PMV
                // counts, GetHourIsCounted is not applied. The sum is multiplied by Tolerance
                // before conversion to EnergyInKiloWattHour. For example, hourly values 1.5 and
                // 2.5 give 4.0 times Tolerance. An empty HourlyResults gives 0.
                _aggregatedLocalDevicesHeatSupply = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.GetLocalDevicesHeatSupply()) * Tolerance);
            }

            return _aggregatedLocalDevicesHeatSupply.Value;
        }

        /// <summary>
        /// Finds the hour with the largest local-devices heat supply. It caches that hour in a
        /// holder that records whether a lookup was done (HasData) apart from its outcome (Data),
        /// so the time and maximum properties share one scan.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevicesHeatSupply(out TimedData<HourlyRoomResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumLocalDevicesHeatSupply.HasData)
            {
                // The helper's own boolean result is discarded. Success is judged at the end from
                // whether the stored Data is non-null.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevicesHeatSupply, out timeWithMaximumHeatSupply);
                // The helper's output is stored as is, null included, so the return statement
                // below reports the same result on this call as on cached calls.
                _timeWithMaximumLocalDevicesHeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                // On a cache hit the out parameter must still be assigned, so it is copied from
                // the holder.
                timeWithMaximumHeatSupply = _timeWithMaximumLocalDevicesHeatSupply.Data;
            }

            // Returns true only when a peak hour exists; callers must not read the out value's
            // members otherwise.
            return _timeWithMaximumLocalDevicesHeatSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevicesHeatSupplyCaption),
            ShortName = nameof(PublicResources.TimeWithMaximumLocalDevicesHeatSupplyShortCaption),
            ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.EmSize)]
        public DateTime? TimeWithMaximumLocalDevicesHeatSupply
        {
            get
            {
                // Returns null rather than a default DateTime when the lookup finds no hour.
                if (!TryGetTimeWithMaximumLocalDevicesHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // Time is the timestamp paired with the peak hour's results by the lookup.
                return data.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevicesHeatSupplyCaption),
            ShortName = nameof(PublicResources.MaximumLocalDevicesHeatSupplyShortCaption),
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        public EnergyInWattHour? MaximumLocalDevicesHeatSupply
        {
            get
            {
                // This shares the cached lookup with TimeWithMaximumLocalDevicesHeatSupply, so the
                // reported peak and its time always come from the same hour.
                if (!TryGetTimeWithMaximumLocalDevicesHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // The supply is read again from the peak hour's own results instead of being
                // stored separately.
                return data.Data.GetLocalDevicesHeatSupply();
            }
        }

        /// <summary>
        /// This is the minimum counterpart of the peak lookup. It uses the minimum helper and its
        /// own cache holder, so minimum and maximum are cached independently.
        /// </summary>
        private bool TryGetTimeWithMinimumLocalDevicesHeatSupply(out TimedData<HourlyRoomResults> timeWithMinimumHeatSupply)
        {
            if (!_timeWithMinimumLocalDevicesHeatSupply.HasData)
            {
                // As with the maximum, the helper's boolean is ignored and the out value alone
                // decides success.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetLocalDevicesHeatSupply, out timeWithMinimumHeatSupply);
                _timeWithMinimumLocalDevicesHeatSupply.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                // The out value is taken from the holder so repeated reads do not rescan the
                // hours.
                timeWithMinimumHeatSupply = _timeWithMinimumLocalDevicesHeatSupply.Data;
            }

            return _timeWithMinimumLocalDevicesHeatSupply.Data != null;
        }

        /// <summary>
        /// Virtual, so a derived result type can supply a different minimum; it yields null when no
        /// minimum hour is found.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumLocalDevicesHeatSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumLocalDevicesHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // The value is read from the minimum hour's results, in the same way the maximum
                // property reads from the peak hour.
                return data.Data.GetLocalDevicesHeatSupply();
            }
        }

        #endregion

        #region SupplyAirHeatSupply

        /// <summary>
        /// The supply-air total is hidden with Visible(false), unlike the local-devices total
        /// above.
        /// </summary>
        [Display(Name = nameof(PublicResources.SupplyAirHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedSupplyAirHeatSupply()
        {
            // This uses the same lazy cache pattern as the local-devices total.
            if (!_aggregatedSupplyAirHeatSupply.HasValue)
            {
                // The SupplyAirHeatSupply property of each hour is summed directly, while the peak
                // and minimum lookups use the GetSupplyAirHeatSupply selector. Here too the sum is
                // scaled by Tolerance, and an empty set of hours gives 0.
                _aggregatedSupplyAirHeatSupply = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.SupplyAirHeatSupply) * Tolerance);
            }

            return _aggregatedSupplyAirHeatSupply.Value;
        }

        /// <summary>
        /// Supply-air peak lookup; the caching and return rules match
        /// TryGetTimeWithMaximumLocalDevicesHeatSupply.
        /// </summary>
        public bool TryGetTimeWithMaximumSupplyAirHeatSupply(out TimedData<HourlyRoomResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumSupplyAirHeatSupply.HasData)
            {
                // Only the selector differs from the local-devices version, so both share the same
                // helper behavior.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSupplyAirHeatSupply, out timeWithMaximumHeatSupply);
                _timeWithMaximumSupplyAirHeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumSupplyAirHeatSupply.Data;
            }

            return _timeWithMaximumSupplyAirHeatSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumSupplyAirHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumSupplyAirHeatSupply
        {
            get
            {
                // When no peak hour exists the time is null.
                if (!TryGetTimeWithMaximumSupplyAirHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                return data.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumSupplyAirHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInWattHour? MaximumSupplyAirHeatSupply
        {
            get
            {
                // This reuses the cached peak, so reading both this and
                // TimeWithMaximumSupplyAirHeatSupply costs only one scan.
                if (!TryGetTimeWithMaximumSupplyAirHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // The peak value is the supply-air figure of the hour returned by the lookup.
                return data.Data.SupplyAirHeatSupply;
            }
        }

        /// <summary>
        /// Minimum lookup for supply air, kept in its own holder apart from the maximum.
        /// </summary>
        private bool TryGetTimeWithMinimumSupplyAirHeatSupply(out TimedData<HourlyRoomResults> timeWithMinimumHeatSupply)
        {
            if (!_timeWithMinimumSupplyAirHeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetSupplyAirHeatSupply, out timeWithMinimumHeatSupply);
                _timeWithMinimumSupplyAirHeatSupply.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                timeWithMinimumHeatSupply = _timeWithMinimumSupplyAirHeatSupply.Data;
            }

            return _timeWithMinimumSupplyAirHeatSupply.Data != null;
        }

        /// <summary>
        /// Virtual and hidden; it returns null when the minimum lookup yields no hour.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumSupplyAirHeatSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumSupplyAirHeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                return data.Data.SupplyAirHeatSupply;
            }
        }

        #endregion

        #region LocalDevice1HeatSupply

        /// <summary>
        /// The first single local device gets its own hidden total, peak and minimum, built the
        /// same way as the supply-air set.
        /// </summary>
        [Display(Name = nameof(PublicResources.LocalDevice1HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedLocalDevice1HeatSupply()
        {
            // The cache field is specific to device 1, so its total never mixes with the combined
            // local-devices total.
            if (!_aggregatedLocalDevice1HeatSupply.HasValue)
            {
                // Each hour's LocalDevice1HeatSupply is summed and scaled by Tolerance. For
                // example, three hours of 2.0 give 6.0 times Tolerance.
                _aggregatedLocalDevice1HeatSupply = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.LocalDevice1HeatSupply) * Tolerance);
            }

            return _aggregatedLocalDevice1HeatSupply.Value;
        }

        /// <summary>
        /// Peak lookup for device 1, cached in its own holder.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevice1HeatSupply(out TimedData<HourlyRoomResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumLocalDevice1HeatSupply.HasData)
            {
                // The GetLocalDevice1HeatSupply selector decides which hourly figure the helper
                // compares.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevice1HeatSupply, out timeWithMaximumHeatSupply);
                _timeWithMaximumLocalDevice1HeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumLocalDevice1HeatSupply.Data;
            }

            return _timeWithMaximumLocalDevice1HeatSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevice1HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumLocalDevice1HeatSupply
        {
            get
            {
                // Returns null rather than a time when there is no peak hour.
                if (!TryGetTimeWithMaximumLocalDevice1HeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                return data.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevice1HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInWattHour? MaximumLocalDevice1HeatSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumLocalDevice1HeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // The peak value is read from the same hour whose time
                // TimeWithMaximumLocalDevice1HeatSupply returns.
                return data.Data.LocalDevice1HeatSupply;
            }
        }

        /// <summary>
        /// Minimum lookup for device 1; only MinimumLocalDevice1HeatSupply reads it here.
        /// </summary>
        private bool TryGetTimeWithMinimumLocalDevice1HeatSupply(out TimedData<HourlyRoomResults> timeWithMinimumHeatSupply)
        {
            if (!_timeWithMinimumLocalDevice1HeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetLocalDevice1HeatSupply, out timeWithMinimumHeatSupply);
                _timeWithMinimumLocalDevice1HeatSupply.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                timeWithMinimumHeatSupply = _timeWithMinimumLocalDevice1HeatSupply.Data;
            }

            return _timeWithMinimumLocalDevice1HeatSupply.Data != null;
        }

        /// <summary>
        /// Virtual and hidden, like the other minimum properties.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumLocalDevice1HeatSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumLocalDevice1HeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                return data.Data.LocalDevice1HeatSupply;
            }
        }

        #endregion

        #region LocalDevice2HeatSupply

        /// <summary>
        /// The second local device follows the device 1 pattern, with separate caches for its total
        /// and its lookups.
        /// </summary>
        [Display(Name = nameof(PublicResources.LocalDevice2HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedLocalDevice2HeatSupply()
        {
            if (!_aggregatedLocalDevice2HeatSupply.HasValue)
            {
                // Each hour's LocalDevice2HeatSupply is summed without the hour filter, then
                // scaled by Tolerance.
                _aggregatedLocalDevice2HeatSupply = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.LocalDevice2HeatSupply) * Tolerance);
            }

            return _aggregatedLocalDevice2HeatSupply.Value;
        }

        /// <summary>
        /// Peak lookup for device 2; it returns false when the helper leaves its out value null.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevice2HeatSupply(out TimedData<HourlyRoomResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumLocalDevice2HeatSupply.HasData)
            {
                // The helper compares hours through the GetLocalDevice2HeatSupply selector.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevice2HeatSupply, out timeWithMaximumHeatSupply);
                _timeWithMaximumLocalDevice2HeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                timeWithMaximumHeatSupply = _timeWithMaximumLocalDevice2HeatSupply.Data;
            }

            return _timeWithMaximumLocalDevice2HeatSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevice2HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumLocalDevice2HeatSupply
        {
            get
            {
                // Returns null rather than a time when there is no peak hour.
                if (!TryGetTimeWithMaximumLocalDevice2HeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                return data.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevice2HeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.Green)]
        [Visible(false)]
        public EnergyInWattHour? MaximumLocalDevice2HeatSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumLocalDevice2HeatSupply(out TimedData<HourlyRoomResults> data))
                {
                    return null;
                }

                // The value is the device 2 figure of the peak hour, so it lines up with
                // TimeWithMaximumLocalDevice2HeatSupply.
                return data.Data.LocalDevice2HeatSupply;
            }
        }

        /// <summary>
        /// Minimum lookup for device 2, filling its own cache holder in the same way as the other
        /// minimum lookups.
        /// </summary>
        private bool TryGetTimeWithMinimumLocalDevice2HeatSupply(out TimedData<HourlyRoomResults> timeWithMinimumHeatSupply)
        {
            if (!_timeWithMinimumLocalDevice2HeatSupply.HasData)
            {
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetLocalDevice2HeatSupply, out timeWithMinimumHeatSupply);
                _timeWithMinimumLocalDevice2HeatSupply.Data = timeWithMinimumHeatSupply;
            }
            else
            {
                // On later calls the stored outcome is returned without another scan.
                timeWithMinimumHeatSupply = _timeWithMinimumLocalDevice2HeatSupply.Data;
            }

            return _timeWithMinimumLocalDevice2HeatSupply.Data != null;
        }

        #endregion

        #endregion
    }
}
