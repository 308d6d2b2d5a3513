/*
 * Derives summary figures for one room from its hourly simulation results: a total system cold
 * supply, and the hour and value at which cold supply, solar gain, internal heat gains and
 * relative air humidity reach a minimum or maximum. Each extreme is found by a TryGet method that
 * scans HourlyResults through the shared Helper with a selector for one quantity. That method
 * stores the found timed entry in its own cache field and reports success by whether the stored
 * entry is non-null. The properties call these methods and return either the entry's Time or one
 * quantity from its Data, or null when nothing was stored. A time property and its value property
 * share one cache field, so reading both costs a single scan.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;

public partial class DetailedRoomResults : ResultsWithHelperBase,
                                           System.Runtime.Serialization.ISerializable
{
    /// <summary>
    /// Finds the hour with the lowest local device 2 cold supply, ranked by
    /// GetLocalDevice2ColdSupply, and keeps the whole timed entry in
    /// _timeWithMinimumLocalDevice2ColdSupply. The boolean the helper returns is ignored. Success
    /// is taken from whether the cached entry is non-null, so the return value always matches what
    /// the out parameter and the cache hold.
    /// </summary>
    private bool TryGetTimeWithMinimumLocalDevice2ColdSupply(out TimedData<HourlyRoomResults> timeWithMinimumColdSupply)
    {
        // The helper scan runs only while the cache field reports no data. After that, the stored
        // entry is handed back without touching HourlyResults again.
        if (!_timeWithMinimumLocalDevice2ColdSupply.HasData)
        {
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetLocalDevice2ColdSupply,
                out timeWithMinimumColdSupply);
            // The outcome is stored even when it is null. The return below then reports false, and
            // the property above it yields null.
            _timeWithMinimumLocalDevice2ColdSupply.Data = timeWithMinimumColdSupply;
        }
        else
        {
            timeWithMinimumColdSupply = _timeWithMinimumLocalDevice2ColdSupply.Data;
        }

        return _timeWithMinimumLocalDevice2ColdSupply.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumLocalDevice2ColdSupply
    {
        get
        {
            // A failed lookup becomes null here, not a zero energy value. Callers can therefore
            // tell "no hour found" apart from a real minimum of 0 Wh.
            if (!TryGetTimeWithMinimumLocalDevice2ColdSupply(out var timeWithMinimumColdSupply))
            {
                return null;
            }

            // The value comes from the LocalDevice2ColdSupply member of the cached hour, while
            // hours were ranked through GetLocalDevice2ColdSupply. Both should describe the same
            // quantity, or the reported minimum will not be the lowest value of this member.
            return timeWithMinimumColdSupply.Data.LocalDevice2ColdSupply;
        }
    }

    /// <summary>
    ///   Gets the aggregated cold supply for all hours.
    /// </summary>
    [Display(Name = nameof(PublicResources.SystemColdSupplyCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Cold)]
    [Visible(false)]
    public EnergyInKiloWattHour GetAggregatedSystemColdSupply()
    {
        // The total is computed once and held in the nullable field. An empty HourlyResults sums
        // to zero, so this method returns 0 kWh rather than null, unlike the extreme-value
        // properties.
        if (!_aggregatedSystemColdSupply.HasValue)
        {
            // Each hour's entry carries its results in Value. Each hour's system cold supply is
            // converted to double and summed, and the sum is multiplied by Tolerance before the
            // cast. For example, three hours of 1000, 2000 and 500 sum to 3500, and the result is
            // 3500 × Tolerance.
            _aggregatedSystemColdSupply = (EnergyInKiloWattHour)(HourlyResults.Sum(res => (double)res.Value.GetSystemColdSupply()) * Tolerance);
        }

        return _aggregatedSystemColdSupply.Value;
    }

    /// <summary>
    /// This is the only finder here that is public. It locates the hour with the highest system
    /// cold supply, ranked by GetSystemColdSupply, and caches it in
    /// _timeWithMaximumSystemColdSupply. TimeWithMaximumSystemColdSupply and
    /// MaximumSystemColdSupply both go through it, so whichever is read first triggers the one
    /// scan, and the other reuses the entry.
    /// </summary>
    public bool
        TryGetTimeWithMaximumSystemColdSupply(out TimedData<HourlyRoomResults> timeWithMaximumColdSupply)
    {
        // Same cache-or-scan order as the private finders. The helper's own boolean result is not
        // used.
        if (!_timeWithMaximumSystemColdSupply.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetSystemColdSupply,
                out timeWithMaximumColdSupply);
            _timeWithMaximumSystemColdSupply.Data = timeWithMaximumColdSupply;
        }
        else
        {
            timeWithMaximumColdSupply = _timeWithMaximumSystemColdSupply.Data;
        }

        // A stored null entry makes this false on every later call too, because the cache check
        // above decides whether to scan again.
        return _timeWithMaximumSystemColdSupply.Data != null;
    }

    [Display(Name = nameof(PublicResources.TimeWithMaximumSystemColdSupplyCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMaximumSystemColdSupply
    {
        get
        {
            // Only the timestamp of the peak hour is exposed here. It is null when the finder
            // stored no entry.
            if (!TryGetTimeWithMaximumSystemColdSupply(out var timeWithMaximumColdSupply))
            {
                return null;
            }

            return timeWithMaximumColdSupply.Time;
        }
    }

    [Display(Name = nameof(PublicResources.MaximumSystemColdSupplyCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Cold)]
    [Visible(false)]
    public EnergyInWattHour? MaximumSystemColdSupply
    {
        get
        {
            // This shares the cached entry with TimeWithMaximumSystemColdSupply, so the shown time
            // and value describe the same hour.
            if (!TryGetTimeWithMaximumSystemColdSupply(out var timeWithMaximumColdSupply))
            {
                return null;
            }

            // The value is recomputed by calling GetSystemColdSupply on the cached hour. This is
            // the same method used for ranking and for the aggregate total, so the peak and the
            // total are on the same basis.
            return timeWithMaximumColdSupply.Data.GetSystemColdSupply();
        }
    }

    /// <summary>
    /// The minimum and maximum of solar gain rank hours with the same GetSolarGain selector but
    /// keep separate cache fields. Each direction therefore scans HourlyResults once, independently
    /// of the other.
    /// </summary>
    private bool
        TryGetTimeWithMinimumSolarGain(out TimedData<HourlyRoomResults> timeWithMinimumSolarGain)
    {
        if (!_timeWithMinimumSolarGain.HasData)
        {
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetSolarGain,
                out timeWithMinimumSolarGain);
            _timeWithMinimumSolarGain.Data = timeWithMinimumSolarGain;
        }
        else
        {
            timeWithMinimumSolarGain = _timeWithMinimumSolarGain.Data;
        }

        return _timeWithMinimumSolarGain.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumSolarGain
    {
        get
        {
            // A missing minimum hour yields null rather than a zero gain.
            if (!TryGetTimeWithMinimumSolarGain(out var timeWithMinimumSolarGain))
            {
                return null;
            }

            // Reads the SolarGain member of the cached hour, while the ranking used GetSolarGain.
            return timeWithMinimumSolarGain.Data.SolarGain;
        }
    }

    /// <summary>
    /// This mirrors the minimum finder above, but it calls the maximum helper and fills
    /// _timeWithMaximumSolarGain.
    /// </summary>
    private bool
        TryGetTimeWithMaximumSolarGain(out TimedData<HourlyRoomResults> timeWithMaximumSolarGain)
    {
        if (!_timeWithMaximumSolarGain.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetSolarGain,
                out timeWithMaximumSolarGain);
            _timeWithMaximumSolarGain.Data = timeWithMaximumSolarGain;
        }
        else
        {
            timeWithMaximumSolarGain = _timeWithMaximumSolarGain.Data;
        }

        return _timeWithMaximumSolarGain.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MaximumSolarGain
    {
        get
        {
            if (!TryGetTimeWithMaximumSolarGain(out var timeWithMaximumSolarGain))
            {
                return null;
            }

            // Reads SolarGain from the hour with the highest GetSolarGain value.
            return timeWithMaximumSolarGain.Data.SolarGain;
        }
    }

    /// <summary>
    /// The total internal heat gain and its persons, devices and lighting parts each have their own
    /// minimum finder and cache. Asking for all four minima therefore scans HourlyResults four
    /// times on first use and never afterwards.
    /// </summary>
    private bool
        TryGetTimeWithMinimumInternalHeatGain(out TimedData<HourlyRoomResults>
                timeWithMinimumInternalHeatGain)
    {
        if (!_timeWithMinimumInternalHeatGain.HasData)
        {
            // Hours are ranked by GetInternalHeatGain. The property below reads the
            // InternalHeatGain member of the chosen hour.
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetInternalHeatGain,
                out timeWithMinimumInternalHeatGain);
            _timeWithMinimumInternalHeatGain.Data = timeWithMinimumInternalHeatGain;
        }
        else
        {
            timeWithMinimumInternalHeatGain = _timeWithMinimumInternalHeatGain.Data;
        }

        return _timeWithMinimumInternalHeatGain.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumInternalHeatGain
    {
        get
        {
            // Null signals that no minimum entry was stored.
            if (!TryGetTimeWithMinimumInternalHeatGain(out var timeWithMinimumInternalHeatGain))
            {
                return null;
            }

            return timeWithMinimumInternalHeatGain.Data.InternalHeatGain;
        }
    }

    /// <summary>
    /// Same pattern for the persons part of the internal heat gain. The hour found here may differ
    /// from the hour of the lowest total gain, because each part is ranked on its own.
    /// </summary>
    private bool
        TryGetTimeWithMinimumInternalHeatGainPersons(out
                TimedData<HourlyRoomResults>
                        timeWithMinimumInternalHeatGainPersons)
    {
        if (!_timeWithMinimumInternalHeatGainPersons.HasData)
        {
            // Ranks hours by GetInternalHeatGainPersons and keeps the entry in
            // _timeWithMinimumInternalHeatGainPersons.
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetInternalHeatGainPersons,
                out timeWithMinimumInternalHeatGainPersons);
            _timeWithMinimumInternalHeatGainPersons.Data = timeWithMinimumInternalHeatGainPersons;
        }
        else
        {
            timeWithMinimumInternalHeatGainPersons = _timeWithMinimumInternalHeatGainPersons.Data;
        }

        return _timeWithMinimumInternalHeatGainPersons.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumInternalHeatGainPersons
    {
        get
        {
            if (!TryGetTimeWithMinimumInternalHeatGainPersons(out var timeWithMinimumInternalHeatGainPersons))
            {
                return null;
            }

            // Returns the persons gain of the hour where that gain alone is lowest.
            return timeWithMinimumInternalHeatGainPersons.Data.InternalHeatGainPersons;
        }
    }

    /// <summary>
    /// Minimum for the devices part, with its own cache field
    /// _timeWithMinimumInternalHeatGainDevices.
    /// </summary>
    private bool
        TryGetTimeWithMinimumInternalHeatGainDevices(out TimedData<HourlyRoomResults>
                timeWithMinimumInternalHeatGainDevices)
    {
        if (!_timeWithMinimumInternalHeatGainDevices.HasData)
        {
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetInternalHeatGainDevices,
                out timeWithMinimumInternalHeatGainDevices);
            _timeWithMinimumInternalHeatGainDevices.Data = timeWithMinimumInternalHeatGainDevices;
        }
        else
        {
            timeWithMinimumInternalHeatGainDevices = _timeWithMinimumInternalHeatGainDevices.Data;
        }

        return _timeWithMinimumInternalHeatGainDevices.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumInternalHeatGainDevices
    {
        get
        {
            if (!TryGetTimeWithMinimumInternalHeatGainDevices(out var timeWithMinimumInternalHeatGainDevices))
            {
                return null;
            }

            // Reads InternalHeatGainDevices from the hour where GetInternalHeatGainDevices was
            // lowest.
            return timeWithMinimumInternalHeatGainDevices.Data.InternalHeatGainDevices;
        }
    }

    /// <summary>
    /// Minimum for the lighting part, cached in _timeWithMinimumInternalHeatGainLighting.
    /// </summary>
    private bool
        TryGetTimeWithMinimumInternalHeatGainLighting(out TimedData<HourlyRoomResults>
                timeWithMinimumInternalHeatGainLighting)
    {
        if (!_timeWithMinimumInternalHeatGainLighting.HasData)
        {
            Helper.TryGetResultWithMinimumValue(HourlyResults,
                GetInternalHeatGainLighting,
                out timeWithMinimumInternalHeatGainLighting);
            _timeWithMinimumInternalHeatGainLighting.Data =
                    timeWithMinimumInternalHeatGainLighting;
        }
        else
        {
            timeWithMinimumInternalHeatGainLighting = _timeWithMinimumInternalHeatGainLighting.Data;
        }

        return _timeWithMinimumInternalHeatGainLighting.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MinimumInternalHeatGainLighting
    {
        get
        {
            if (!TryGetTimeWithMinimumInternalHeatGainLighting(out var timeWithMinimumInternalHeatGainLighting))
            {
                return null;
            }

            // Reads InternalHeatGainLighting from the hour where GetInternalHeatGainLighting was
            // lowest.
            return timeWithMinimumInternalHeatGainLighting.Data.InternalHeatGainLighting;
        }
    }

    /// <summary>
    /// The maximum internal heat gain finders repeat the minimum ones, but call
    /// TryGetResultWithMaximumValue and write to the _timeWithMaximum fields. A minimum and a
    /// maximum of the same quantity never share a cache.
    /// </summary>
    private bool
        TryGetTimeWithMaximumInternalHeatGain(out TimedData<HourlyRoomResults>
                timeWithMaximumInternalHeatGain)
    {
        if (!_timeWithMaximumInternalHeatGain.HasData)
        {
            // Ranks hours by GetInternalHeatGain, the same selector as the minimum finder.
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetInternalHeatGain,
                out timeWithMaximumInternalHeatGain);
            _timeWithMaximumInternalHeatGain.Data = timeWithMaximumInternalHeatGain;
        }
        else
        {
            timeWithMaximumInternalHeatGain = _timeWithMaximumInternalHeatGain.Data;
        }

        return _timeWithMaximumInternalHeatGain.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MaximumInternalHeatGain
    {
        get
        {
            if (!TryGetTimeWithMaximumInternalHeatGain(out var timeWithMaximumInternalHeatGain))
            {
                return null;
            }

            // Returns the total internal heat gain of the peak hour, or null through the check
            // above.
            return timeWithMaximumInternalHeatGain.Data.InternalHeatGain;
        }
    }

    /// <summary>
    /// Maximum for the persons part, cached separately from its minimum.
    /// </summary>
    private bool
        TryGetTimeWithMaximumInternalHeatGainPersons(out
                TimedData<HourlyRoomResults>
                        timeWithMaximumInternalHeatGainPersons)
    {
        if (!_timeWithMaximumInternalHeatGainPersons.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetInternalHeatGainPersons,
                out timeWithMaximumInternalHeatGainPersons);
            _timeWithMaximumInternalHeatGainPersons.Data = timeWithMaximumInternalHeatGainPersons;
        }
        else
        {
            timeWithMaximumInternalHeatGainPersons = _timeWithMaximumInternalHeatGainPersons.Data;
        }

        return _timeWithMaximumInternalHeatGainPersons.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MaximumInternalHeatGainPersons
    {
        get
        {
            if (!TryGetTimeWithMaximumInternalHeatGainPersons(out var timeWithMaximumInternalHeatGainPersons))
            {
                return null;
            }

            // Reads InternalHeatGainPersons from the hour where GetInternalHeatGainPersons was
            // highest.
            return timeWithMaximumInternalHeatGainPersons.Data.InternalHeatGainPersons;
        }
    }

    /// <summary>
    /// Maximum for the devices part, cached in _timeWithMaximumInternalHeatGainDevices.
    /// </summary>
    private bool
        TryGetTimeWithMaximumInternalHeatGainDevices(out TimedData<HourlyRoomResults>
                timeWithMaximumInternalHeatGainDevices)
    {
        if (!_timeWithMaximumInternalHeatGainDevices.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetInternalHeatGainDevices,
                out timeWithMaximumInternalHeatGainDevices);
            _timeWithMaximumInternalHeatGainDevices.Data = timeWithMaximumInternalHeatGainDevices;
        }
        else
        {
            timeWithMaximumInternalHeatGainDevices = _timeWithMaximumInternalHeatGainDevices.Data;
        }

        return _timeWithMaximumInternalHeatGainDevices.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MaximumInternalHeatGainDevices
    {
        get
        {
            if (!TryGetTimeWithMaximumInternalHeatGainDevices(out var timeWithMaximumInternalHeatGainDevices))
            {
                return null;
            }

            // Reads InternalHeatGainDevices from the hour where that part peaked.
            return timeWithMaximumInternalHeatGainDevices.Data.InternalHeatGainDevices;
        }
    }

    /// <summary>
    /// Maximum for the lighting part, cached in _timeWithMaximumInternalHeatGainLighting.
    /// </summary>
    private bool
        TryGetTimeWithMaximumInternalHeatGainLighting(out TimedData<HourlyRoomResults>
                timeWithMaximumInternalHeatGainLighting)
    {
        if (!_timeWithMaximumInternalHeatGainLighting.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults,
                GetInternalHeatGainLighting,
                out timeWithMaximumInternalHeatGainLighting);
            _timeWithMaximumInternalHeatGainLighting.Data =
                    timeWithMaximumInternalHeatGainLighting;
        }
        else
        {
            timeWithMaximumInternalHeatGainLighting = _timeWithMaximumInternalHeatGainLighting.Data;
        }

        return _timeWithMaximumInternalHeatGainLighting.Data != null;
    }

    [Visible(false)]
    public virtual EnergyInWattHour? MaximumInternalHeatGainLighting
    {
        get
        {
            if (!TryGetTimeWithMaximumInternalHeatGainLighting(out var timeWithMaximumInternalHeatGainLighting))
            {
                return null;
            }

            // Reads InternalHeatGainLighting from the hour where that part peaked.
            return timeWithMaximumInternalHeatGainLighting.Data.InternalHeatGainLighting;
        }
    }

    /// <summary>
    /// Finds the hour with the lowest relative air humidity, ranked by GetRelativeAirHumidity.
    /// TimeWithMinimumRelativeAirHumidity and MinimumRelativeAirHumidity both read the entry cached
    /// here, so the shown hour and value come from the same cached entry.
    /// </summary>
    private bool TryGetTimeWithMinimumRelativeAirHumidity(out TimedData<HourlyRoomResults> timeWithMinimumRelativeAirHumidity)
    {
        if (!_timeWithMinimumRelativeAirHumidity.HasData)
        {
            Helper.TryGetResultWithMinimumValue(HourlyResults, GetRelativeAirHumidity, out timeWithMinimumRelativeAirHumidity);
            _timeWithMinimumRelativeAirHumidity.Data = timeWithMinimumRelativeAirHumidity;
        }
        else
        {
            timeWithMinimumRelativeAirHumidity = _timeWithMinimumRelativeAirHumidity.Data;
        }

        return _timeWithMinimumRelativeAirHumidity.Data != null;
    }

    [Display(Name = nameof(PublicResources.TimeWithMinimumRelativeAirHumidityCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    public DateTime? TimeWithMinimumRelativeAirHumidity
    {
        get
        {
            // Exposes only the time of the driest hour, and null when no entry was stored.
            if (!TryGetTimeWithMinimumRelativeAirHumidity(out var timeWithMinimumRelativeAirHumidity))
            {
                return null;
            }

            return timeWithMinimumRelativeAirHumidity.Time;
        }
    }

    [Display(Name = nameof(PublicResources.MinimumRelativeAirHumidityCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "%")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.None)]
    public virtual Percentage? MinimumRelativeAirHumidity
    {
        get
        {
            // Shares the cache with TimeWithMinimumRelativeAirHumidity, so reading both properties
            // costs one scan.
            if (!TryGetTimeWithMinimumRelativeAirHumidity(out var timeWithMinimumRelativeAirHumidity))
            {
                return null;
            }

            // Returned as a Percentage from the cached hour's RelativeAirHumidity member. The
            // attributes above format it with no decimals.
            return timeWithMinimumRelativeAirHumidity.Data.RelativeAirHumidity;
        }
    }

    /// <summary>
    /// This is the same search as the unfiltered humidity minimum, but it passes GetHourIsCounted
    /// to the helper ahead of the selector. It keeps its own cache field, so its result can name a
    /// different hour from TimeWithMinimumRelativeAirHumidity and is never taken from that cache.
    /// </summary>
    private bool TryGetTimeWithMinimumRelativeAirHumidityForCountedHours(out TimedData<HourlyRoomResults> timeWithMinimumRelativeAirHumidity)
    {
        if (!_timeWithMinimumRelativeAirHumidityForCountedHours.HasData)
        {
            // This uses the helper overload that takes GetHourIsCounted as an extra argument. A
            // null outcome is stored like any other and makes both counted-hours properties return
            // null.
            Helper.TryGetResultWithMinimumValue(HourlyResults, GetHourIsCounted, GetRelativeAirHumidity, out timeWithMinimumRelativeAirHumidity);
            _timeWithMinimumRelativeAirHumidityForCountedHours.Data = timeWithMinimumRelativeAirHumidity;
        }
        else
        {
            timeWithMinimumRelativeAirHumidity = _timeWithMinimumRelativeAirHumidityForCountedHours.Data;
        }

        return _timeWithMinimumRelativeAirHumidityForCountedHours.Data != null;
    }

    [Display(Name = nameof(PublicResources.TimeWithMinimumRelativeAirHumidityForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    public DateTime? TimeWithMinimumRelativeAirHumidityForCountedHours
    {
        get
        {
            // Time of the minimum found under GetHourIsCounted. It is null when that search stored
            // nothing.
            if (!TryGetTimeWithMinimumRelativeAirHumidityForCountedHours(out var timeWithMinimumRelativeAirHumidity))
            {
                return null;
            }

            return timeWithMinimumRelativeAirHumidity.Time;
        }
    }

    [Display(Name = nameof(PublicResources.MinimumRelativeAirHumidityForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "%")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.None)]
    public virtual Percentage? MinimumRelativeAirHumidityForCountedHours
    {
        get
        {
            // Value from the same filtered entry as
            // TimeWithMinimumRelativeAirHumidityForCountedHours.
            if (!TryGetTimeWithMinimumRelativeAirHumidityForCountedHours(out var timeWithMinimumRelativeAirHumidity))
            {
                return null;
            }

            // Reads RelativeAirHumidity from the filtered hour, so it can be higher than
            // MinimumRelativeAirHumidity but, when both are found from one set of hours, never
            // selected from outside the hours the filtered search considered.
            return timeWithMinimumRelativeAirHumidity.Data.RelativeAirHumidity;
        }
    }

    /// <summary>
    /// Finds the hour with the highest relative air humidity through the maximum helper, and caches
    /// it apart from both minimum searches.
    /// </summary>
    private bool TryGetTimeWithMaximumRelativeAirHumidity(out TimedData<HourlyRoomResults> timeWithMaximumRelativeAirHumidity)
    {
        if (!_timeWithMaximumRelativeAirHumidity.HasData)
        {
            Helper.TryGetResultWithMaximumValue(HourlyResults, GetRelativeAirHumidity, out timeWithMaximumRelativeAirHumidity);
            _timeWithMaximumRelativeAirHumidity.Data = timeWithMaximumRelativeAirHumidity;
        }
        else
        {
            timeWithMaximumRelativeAirHumidity = _timeWithMaximumRelativeAirHumidity.Data;
        }

        return _timeWithMaximumRelativeAirHumidity.Data != null;
    }

    [Display(Name = nameof(PublicResources.TimeWithMaximumRelativeAirHumidityCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    public DateTime? TimeWithMaximumRelativeAirHumidity
    {
        get
        {
            // Exposes only the time of the most humid hour, and null when no entry was stored.
            if (!TryGetTimeWithMaximumRelativeAirHumidity(out var timeWithMaximumRelativeAirHumidity))
            {
                return null;
            }

            return timeWithMaximumRelativeAirHumidity.Time;
        }
    }

    [Display(Name = nameof(PublicResources.MaximumRelativeAirHumidityCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "%")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.None)]
    public virtual Percentage? MaximumRelativeAirHumidity
    {
        get
        {
            // Shares _timeWithMaximumRelativeAirHumidity with the time property above, so
            // whichever is read first performs the scan.
            if (!TryGetTimeWithMaximumRelativeAirHumidity(out var timeWithMaximumRelativeAirHumidity))
            {
                return null;
            }

            // Returns the humidity of the cached peak hour as a Percentage, or null through the
            // check above.
            return timeWithMaximumRelativeAirHumidity.Data.RelativeAirHumidity;
        }
    }
}
