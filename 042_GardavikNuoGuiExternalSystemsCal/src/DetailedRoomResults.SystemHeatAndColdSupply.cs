/*
 * Derives per-room summary figures for system heat supply and several cold supply channels from
 * the hourly results collection. These figures are an aggregated total, the hour with the maximum
 * value and, for some channels, the hour with the minimum value. Each total method sums its
 * quantity over every hourly entry, scales the sum by Tolerance and keeps it in a nullable field,
 * so later calls skip the summation. Each TryGet method asks Helper for the extreme hourly entry,
 * stores that time-stamped entry in a cache holder on first use and reports success by whether the
 * stored entry is non-null. The Time, Maximum and Minimum properties build on these TryGet methods
 * and return null when no entry is available; the display attributes render that null with
 * NullDisplayText.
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
        #region Properties

        /// <summary>
        /// Hidden from display by Visible(false). It reads LocalDevice2HeatSupply from the hour
        /// that TryGetTimeWithMinimumLocalDevice2HeatSupply reports, and returns null when that
        /// lookup reports failure.
        /// </summary>
        [Visible(false)]
        public virtual EnergyInWattHour? MinimumLocalDevice2HeatSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumLocalDevice2HeatSupply(out var timeWithMinimumLocalDevice2HeatSupply)) return null;
                return timeWithMinimumLocalDevice2HeatSupply.Data.LocalDevice2HeatSupply;
            }
        }

        /// <summary>
        /// Display metadata: the caption comes from PublicResources, the value is shown in kWh with
        /// no decimals and is hidden by Visible(false). The method body is a lazily cached total.
        /// </summary>
        [Display(Name = nameof(PublicResources.SystemHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedSystemHeatSupply()
        {
            // Runs only while the field is empty. Each hour's system heat supply is cast to
            // double, summed, multiplied by Tolerance and cast back; hours of 400, 600 and 0 give
            // 1000 times Tolerance. An empty HourlyResults sums to 0, so the total is zero rather
            // than null.
            if( !_aggregatedSystemHeatSupply.HasValue ) _aggregatedSystemHeatSupply = ( EnergyInKiloWattHour )( HourlyResults.Sum( res => (double)res.Value.GetSystemHeatSupply() )*Tolerance);
            // Later calls return this stored value without re-reading HourlyResults.
            return _aggregatedSystemHeatSupply.Value;
        }

        
        /// <summary>
        /// Finds the hourly entry with the largest system heat supply. The search runs on the first
        /// call and the cached holder serves later calls; TimeWithMaximumSystemHeatSupply and
        /// MaximumSystemHeatSupply both depend on it.
        /// </summary>
        public bool TryGetTimeWithMaximumSystemHeatSupply(out TimedData<HourlyRoomResults> timeWithMaximumHeatSupply)
        {
            if (!_timeWithMaximumSystemHeatSupply.HasData)
            {
                // The bool that Helper returns is discarded; success is decided at the end from
                // what gets stored.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSystemHeatSupply,
                    out timeWithMaximumHeatSupply);
                // The entry is stored before returning so that the next call takes the else branch
                // and skips the scan.
                _timeWithMaximumSystemHeatSupply.Data = timeWithMaximumHeatSupply;
            }
            else
            {
                // Cache hit: hands back the entry found earlier without scanning HourlyResults
                // again.
                timeWithMaximumHeatSupply = _timeWithMaximumSystemHeatSupply.Data;
            }
            // A null stored entry means no maximum hour is available, and the calling properties
            // turn that into null.
            return _timeWithMaximumSystemHeatSupply.Data != null;
        }

        [Display( Name = nameof(PublicResources.TimeWithMaximumSystemHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat( DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumSystemHeatSupply
        {
            get
            {
                // Yields the timestamp of the peak hour, which the "g" format shows as a general
                // date and short time.
                if (!TryGetTimeWithMaximumSystemHeatSupply(out var resultWithMaximumHeatSupply)) return null;
                return resultWithMaximumHeatSupply.Time;
            }
        }

        /// <summary>
        /// The attributes declare the unit as Wh for a single hour's value, while the aggregated
        /// total above is declared in kWh.
        /// </summary>
        [Display(Name = nameof(PublicResources.MaximumSystemHeatSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="Wh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInWattHour? MaximumSystemHeatSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumSystemHeatSupply(out var resultWithMaximumHeatSupply)) return null;
                // The value is read again from the stored hourly record through
                // GetSystemHeatSupply; it is not kept in a field of its own.
                return resultWithMaximumHeatSupply.Data.GetSystemHeatSupply();
            }
        }

        /// <summary>
        /// Unlike the other totals in this file, this one carries no Visible(false) and adds a
        /// short caption for compact displays.
        /// </summary>
        [Display(Name = nameof(PublicResources.LocalDevicesColdSupplyCaption),ShortName = nameof(PublicResources.LocalDevicesColdSupplyShortCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        public EnergyInKiloWattHour GetAggregatedLocalDevicesColdSupply()
        {
            // Same lazy sum-times-Tolerance pattern, using each hour's
            // GetLocalDevicesColdSupply(); an empty collection yields zero.
            if( !_aggregatedLocalDevicesColdSupply.HasValue ) _aggregatedLocalDevicesColdSupply = ( EnergyInKiloWattHour )( HourlyResults.Sum( res => (double)res.Value.GetLocalDevicesColdSupply() )*Tolerance);
            return _aggregatedLocalDevicesColdSupply.Value;
        }

        
        /// <summary>
        /// Public maximum lookup for the combined local devices cold supply. It caches its entry in
        /// its own holder, so it never disturbs the minimum lookup for the same quantity.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevicesColdSupply(out TimedData<HourlyRoomResults> timeWithMaximumColdSupply)
        {
            if (!_timeWithMaximumLocalDevicesColdSupply.HasData)
            {
                // Hours are ranked with the GetLocalDevicesColdSupply selector; the bool result is
                // ignored here as well.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevicesColdSupply,
                    out timeWithMaximumColdSupply);
                _timeWithMaximumLocalDevicesColdSupply.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumLocalDevicesColdSupply.Data;
            }
            // Success depends only on whether the cached entry is non-null, on both the first call
            // and any later call.
            return _timeWithMaximumLocalDevicesColdSupply.Data != null;
        }

        /// <summary>
        /// Besides the general date format, this member requests a column width of 3 grid units
        /// when laid out in a table.
        /// </summary>
        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevicesColdSupplyCaption), ShortName = nameof(PublicResources.TimeWithMaximumLocalDevicesColdSupplyShortCaption),ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.Grid)]
        public DateTime? TimeWithMaximumLocalDevicesColdSupply
        {
            get
            {
                // Returns null instead of throwing when no peak hour is available, so the display
                // shows NullDisplayText.
                if (!TryGetTimeWithMaximumLocalDevicesColdSupply(out var resultWithMaximumColdSupply)) return null;
                return resultWithMaximumColdSupply.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevicesColdSupplyCaption), ShortName = nameof(PublicResources.MaximumLocalDevicesColdSupplyShortCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        public EnergyInWattHour? MaximumLocalDevicesColdSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumLocalDevicesColdSupply(out var resultWithMaximumColdSupply)) return null;
                // Reads the value from the peak hour's record rather than from a separate cached
                // number.
                return resultWithMaximumColdSupply.Data.GetLocalDevicesColdSupply();
            }
        }

        /// <summary>
        /// Private counterpart that searches for the smallest value; in this file only
        /// MinimumLocalDevicesColdSupply calls it.
        /// </summary>
        private bool TryGetTimeWithMinimumLocalDevicesColdSupply(out TimedData<HourlyRoomResults> timeWithMinimumColdSupply)
        {
            if (!_timeWithMinimumLocalDevicesColdSupply.HasData)
            {
                // Uses the same selector as the maximum search but keeps its result in a separate
                // holder, so the minimum and maximum caches never overwrite each other.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetLocalDevicesColdSupply,
                    out timeWithMinimumColdSupply);
                _timeWithMinimumLocalDevicesColdSupply.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumLocalDevicesColdSupply.Data;
            }
            // As with the maximum lookups, a null stored entry is reported as failure.
            return _timeWithMinimumLocalDevicesColdSupply.Data != null;
        }

        /// <summary>
        /// Hidden from display and virtual, so a derived class can change how the minimum is
        /// produced.
        /// </summary>
        [Visible( false)]
        public virtual EnergyInWattHour? MinimumLocalDevicesColdSupply
        {
            get
            {
                // A failed minimum lookup becomes null rather than a zero value.
                if (!TryGetTimeWithMinimumLocalDevicesColdSupply(out var timeWithMinimumLocalDevicesColdSupply)) return null;
                return timeWithMinimumLocalDevicesColdSupply.Data.GetLocalDevicesColdSupply();
            }
        }

        [Display(Name = nameof(PublicResources.SupplyAirColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedSupplyAirColdSupply()
        {
            // This total reads the SupplyAirColdSupply property directly, while the max and min
            // lookups rank hours with the GetSupplyAirColdSupply selector.
            if( !_aggregatedSupplyAirColdSupply.HasValue ) _aggregatedSupplyAirColdSupply = ( EnergyInKiloWattHour )( HourlyResults.Sum( res => (double)res.Value.SupplyAirColdSupply )*Tolerance);
            return _aggregatedSupplyAirColdSupply.Value;
        }

        
        /// <summary>
        /// Maximum lookup for supply air cold supply. The caching and null rules match the other
        /// TryGet methods.
        /// </summary>
        public bool TryGetTimeWithMaximumSupplyAirColdSupply(out TimedData<HourlyRoomResults> timeWithMaximumColdSupply)
        {
            if (!_timeWithMaximumSupplyAirColdSupply.HasData)
            {
                // The helper's bool result is unused; the outcome is read from the stored entry
                // below.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetSupplyAirColdSupply, out timeWithMaximumColdSupply);
                _timeWithMaximumSupplyAirColdSupply.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumSupplyAirColdSupply.Data;
            }
            return _timeWithMaximumSupplyAirColdSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumSupplyAirColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat( DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumSupplyAirColdSupply
        {
            get
            {
                // Shares the cached lookup with MaximumSupplyAirColdSupply, so reading both
                // triggers at most one scan.
                if (!TryGetTimeWithMaximumSupplyAirColdSupply(out var resultWithMaximumColdSupply)) return null;
                return resultWithMaximumColdSupply.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumSupplyAirColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInWattHour? MaximumSupplyAirColdSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumSupplyAirColdSupply(out var resultWithMaximumColdSupply)) return null;
                // Returns the peak hour's SupplyAirColdSupply property, the same member that the
                // aggregated total sums.
                return resultWithMaximumColdSupply.Data.SupplyAirColdSupply;
            }
        }

        /// <summary>
        /// Private minimum lookup for supply air, backed by its own cache holder and used by
        /// MinimumSupplyAirColdSupply.
        /// </summary>
        private bool TryGetTimeWithMinimumSupplyAirColdSupply(out TimedData<HourlyRoomResults> timeWithMinimumColdSupply)
        {
            if (!_timeWithMinimumSupplyAirColdSupply.HasData)
            {
                // Ranks hours with GetSupplyAirColdSupply, the same selector used by the maximum
                // search.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetSupplyAirColdSupply, out timeWithMinimumColdSupply);
                _timeWithMinimumSupplyAirColdSupply.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumSupplyAirColdSupply.Data;
            }
            return _timeWithMinimumSupplyAirColdSupply.Data != null;
        }

        [Visible( false)]
        public virtual EnergyInWattHour? MinimumSupplyAirColdSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumSupplyAirColdSupply(out var timeWithMinimumSupplyAirColdSupply)) return null;
                // Yields the lowest hour's SupplyAirColdSupply, or null if no minimum entry was
                // found.
                return timeWithMinimumSupplyAirColdSupply.Data.SupplyAirColdSupply;
            }
        }

        [Display(Name = nameof(PublicResources.LocalDevice1ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedLocalDevice1ColdSupply()
        {
            // Sums LocalDevice1ColdSupply over all hours and scales by Tolerance; hours of 50 and
            // 150 give 200 times Tolerance.
            if( !_aggregatedLocalDevice1ColdSupply.HasValue ) _aggregatedLocalDevice1ColdSupply = ( EnergyInKiloWattHour )( HourlyResults.Sum( res => (double)res.Value.LocalDevice1ColdSupply )*Tolerance);
            return _aggregatedLocalDevice1ColdSupply.Value;
        }

        
        /// <summary>
        /// Maximum lookup for the first local device's cold supply. It caches on first use and
        /// reports success from the stored entry.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevice1ColdSupply(out TimedData<HourlyRoomResults> timeWithMaximumColdSupply)
        {
            if (!_timeWithMaximumLocalDevice1ColdSupply.HasData)
            {
                // Hours are ranked with GetLocalDevice1ColdSupply; the helper's bool return is not
                // consulted.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevice1ColdSupply, out timeWithMaximumColdSupply);
                _timeWithMaximumLocalDevice1ColdSupply.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumLocalDevice1ColdSupply.Data;
            }
            return _timeWithMaximumLocalDevice1ColdSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevice1ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat( DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumLocalDevice1ColdSupply
        {
            get
            {
                // Gives the peak hour's time, or null when no entry is cached.
                if (!TryGetTimeWithMaximumLocalDevice1ColdSupply(out var resultWithMaximumColdSupply)) return null;
                return resultWithMaximumColdSupply.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevice1ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInWattHour? MaximumLocalDevice1ColdSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumLocalDevice1ColdSupply(out var resultWithMaximumColdSupply)) return null;
                // Reads LocalDevice1ColdSupply from the peak hour's record.
                return resultWithMaximumColdSupply.Data.LocalDevice1ColdSupply;
            }
        }

        /// <summary>
        /// Private minimum lookup for the first local device. Its cache holder is separate from the
        /// maximum one.
        /// </summary>
        private bool TryGetTimeWithMinimumLocalDevice1ColdSupply(out TimedData<HourlyRoomResults> timeWithMinimumColdSupply)
        {
            if (!_timeWithMinimumLocalDevice1ColdSupply.HasData)
            {
                // Helper picks the hour with the smallest GetLocalDevice1ColdSupply value.
                Helper.TryGetResultWithMinimumValue(HourlyResults, GetLocalDevice1ColdSupply, out timeWithMinimumColdSupply);
                _timeWithMinimumLocalDevice1ColdSupply.Data = timeWithMinimumColdSupply;
            }
            else
            {
                timeWithMinimumColdSupply = _timeWithMinimumLocalDevice1ColdSupply.Data;
            }
            return _timeWithMinimumLocalDevice1ColdSupply.Data != null;
        }

        [Visible(false)]
        public virtual EnergyInWattHour? MinimumLocalDevice1ColdSupply
        {
            get
            {
                if (!TryGetTimeWithMinimumLocalDevice1ColdSupply(out var timeWithMinimumLocalDevice1ColdSupply)) return null;
                // Yields the lowest hour's LocalDevice1ColdSupply, or null if the lookup failed.
                return timeWithMinimumLocalDevice1ColdSupply.Data.LocalDevice1ColdSupply;
            }
        }

        [Display(Name = nameof(PublicResources.LocalDevice2ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="kWh")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInKiloWattHour GetAggregatedLocalDevice2ColdSupply()
        {
            // Same lazy total for the second local device's cold supply; once computed, later
            // calls return the stored value.
            if( !_aggregatedLocalDevice2ColdSupply.HasValue ) _aggregatedLocalDevice2ColdSupply = ( EnergyInKiloWattHour )( HourlyResults.Sum( res => (double)res.Value.LocalDevice2ColdSupply )*Tolerance);
            return _aggregatedLocalDevice2ColdSupply.Value;
        }

        
        /// <summary>
        /// Maximum lookup for the second local device's cold supply. Both
        /// TimeWithMaximumLocalDevice2ColdSupply and MaximumLocalDevice2ColdSupply are built on it.
        /// </summary>
        public bool TryGetTimeWithMaximumLocalDevice2ColdSupply(out TimedData<HourlyRoomResults> timeWithMaximumColdSupply)
        {
            if (!_timeWithMaximumLocalDevice2ColdSupply.HasData)
            {
                // Ranks hours with GetLocalDevice2ColdSupply and stores whatever entry Helper
                // returns, null included.
                Helper.TryGetResultWithMaximumValue(HourlyResults, GetLocalDevice2ColdSupply, out timeWithMaximumColdSupply);
                _timeWithMaximumLocalDevice2ColdSupply.Data = timeWithMaximumColdSupply;
            }
            else
            {
                timeWithMaximumColdSupply = _timeWithMaximumLocalDevice2ColdSupply.Data;
            }
            return _timeWithMaximumLocalDevice2ColdSupply.Data != null;
        }

        [Display(Name = nameof(PublicResources.TimeWithMaximumLocalDevice2ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat( DataFormatString = "g", NullDisplayText = NullDisplayText)]
        [Visible(false)]
        public DateTime? TimeWithMaximumLocalDevice2ColdSupply
        {
            get
            {
                // Returns null when no peak hour is available, which is rendered as
                // NullDisplayText.
                if (!TryGetTimeWithMaximumLocalDevice2ColdSupply(out var resultWithMaximumColdSupply)) return null;
                return resultWithMaximumColdSupply.Time;
            }
        }

        [Display(Name = nameof(PublicResources.MaximumLocalDevice2ColdSupplyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement( UnitOfMeasurement="W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [ColorScheme(ColorScheme = ColorScheme.HeatSupplyAmount)]
        [Visible(false)]
        public EnergyInWattHour? MaximumLocalDevice2ColdSupply
        {
            get
            {
                if (!TryGetTimeWithMaximumLocalDevice2ColdSupply(out var resultWithMaximumColdSupply)) return null;
                // Reads LocalDevice2ColdSupply from the stored peak hour's record.
                return resultWithMaximumColdSupply.Data.LocalDevice2ColdSupply;
            }
        }

        #endregion
    }
}
