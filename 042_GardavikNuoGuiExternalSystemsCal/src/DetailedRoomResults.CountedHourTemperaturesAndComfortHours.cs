/*
 * Derives per-room extremes and comfort totals from the hourly simulation results in
 * HourlyResults, using either the hours that GetHourIsCounted accepts or the hours that each
 * hourly result flags itself. Each extreme is found by one search, either through Helper or
 * through a DetailedCentralSystemResults, and the resulting TimedData record is stored in a cache
 * field of its own. The public properties only project the time or the temperature out of that
 * cached record, so the time and the value for one extreme share a single cache and a single
 * search. The RGD and PMV totals follow the same compute-once pattern with nullable fields. The
 * outside air properties never search themselves and stay null until their TryGet method has been
 * called with the central system results.
 */
#region Namespaces.

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

#endregion

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
  /// <summary>Detailed results per room.</summary>
  public partial class DetailedRoomResults : ResultsWithHelperBase, ISerializable {
    #region Air temperature.

    #region MinimumIndoorAirTemperature
    /// <summary>The minimum indoor air temperature.</summary>
    [Display(
        Name = nameof(PublicResources.MinimumIndoorAirTemperatureCaption), ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public virtual AirTemperature? MinimumIndoorAirTemperature {
      // Returns null when the minimum-temperature lookup fails, and otherwise the indoor air
      // temperature of the hour it picked. Unlike the properties below, this goes through
      // TryGetTimeWithMinimumIndoorAirTemperature, so it is not limited to counted hours.
      get {
        if (!TryGetTimeWithMinimumIndoorAirTemperature(out var timedData)) {
          return null;
        }
        return timedData.Data.IndoorAirTemperature;
      }
    }
    #endregion

    #region TimeWithMaximumComfortTemperatureForCountedHours
    /// <summary>Try to get the time with the maximum comfort air temperature for counted hours.</summary>
    /// <param name="timeWithMaximumComfortAirTemperature">The time with the maximum comfort air temperature.</param>
    public bool TryGetTimeWithMaximumComfortTemperatureForCountedHours(
      out TimedData<HourlyRoomResults> timeWithMaximumComfortAirTemperature) {
      // When the cache reports no data, the search runs over HourlyResults, keeps only hours for
      // which GetHourIsCounted holds and ranks them by GetComfortTemperature. Otherwise the stored
      // record is handed back without searching again.
      if (!_timeWithMaximumComfortTemperatureForCountedHours.HasData) {
        // The helper's own bool result is discarded. Success is judged below from the stored
        // record instead, so a search that yields a null record is reported as false.
        Helper.TryGetResultWithMaximumValue(
            HourlyResults, GetHourIsCounted, GetComfortTemperature, out timeWithMaximumComfortAirTemperature);
        // The out value is stored even when it is null, so the cache holds exactly what the search
        // produced.
        _timeWithMaximumComfortTemperatureForCountedHours.Data = timeWithMaximumComfortAirTemperature;
      }
      else {
        // The out parameter must be assigned on every path, so the cached record is copied into it
        // here.
        timeWithMaximumComfortAirTemperature = _timeWithMaximumComfortTemperatureForCountedHours.Data;
      }
      // True only when a record is held. Callers should read the time or hourly data from the out
      // value only when this returns true.
      return _timeWithMaximumComfortTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the maximum comfort temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMaximumComfortTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMaximumComfortTemperatureForCountedHours {
      get {
        // Shares its cache with MaximumComfortTemperatureForCountedHours, so whichever of the two
        // is read first triggers the search and the other reuses the result.
        if (!TryGetTimeWithMaximumComfortTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        return timedData.Time;
      }
    }
    #endregion

    #region MaximumComfortTemperatureForCountedHours
    /// <summary>The maximum comfort temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MaximumComfortTemperatureForCountedHoursCaption),
        ShortName = nameof(PublicResources.MaximumComfortTemperatureForCountedHoursShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MaximumComfortTemperatureForCountedHours {
      get {
        if (!TryGetTimeWithMaximumComfortTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        // Takes ComfortTemperature from the same cached record whose Time the matching time
        // property reports, so the time and the value always describe one hour.
        return timedData.Data.ComfortTemperature;
      }
    }
    #endregion

    #region TimeWithMinimumComfortTemperatureForCountedHours
    /// <summary>Try to get the time with the minimum comfort air temperature for counted hours.</summary>
    /// <param name="timeWithMinimumComfortAirTemperature">The time with the minimum comfort air temperature.</param>
    public bool TryGetTimeWithMinimumComfortTemperatureForCountedHours(
      out TimedData<HourlyRoomResults> timeWithMinimumComfortAirTemperature) {
      // Uses the same cache-then-search pattern as the maximum variant, but the helper picks the
      // lowest comfort temperature among counted hours. It has its own cache field, so minimum and
      // maximum are searched independently, each at most once while its cache holds data.
      if (!_timeWithMinimumComfortTemperatureForCountedHours.HasData) {
        Helper.TryGetResultWithMinimumValue(
            HourlyResults, GetHourIsCounted, GetComfortTemperature, out timeWithMinimumComfortAirTemperature);
        _timeWithMinimumComfortTemperatureForCountedHours.Data = timeWithMinimumComfortAirTemperature;
      }
      else {
        timeWithMinimumComfortAirTemperature = _timeWithMinimumComfortTemperatureForCountedHours.Data;
      }
      // As in the maximum variant, only a non-null stored record counts as success.
      return _timeWithMinimumComfortTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the minimum comfort temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMinimumComfortTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMinimumComfortTemperatureForCountedHours {
      get {
        // Returns null whenever the stored record is null; the search is shared with
        // MinimumComfortTemperatureForCountedHours.
        if (!TryGetTimeWithMinimumComfortTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        return timedData.Time;
      }
    }
    #endregion

    #region MinimumComfortTemperatureForCountedHours
    /// <summary>The minimum comfort temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MinimumComfortTemperatureForCountedHoursCaption),
        ShortName = nameof(PublicResources.MinimumComfortTemperatureForCountedHoursShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MinimumComfortTemperatureForCountedHours {
      get {
        if (!TryGetTimeWithMinimumComfortTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        // Read from the same cached hour as TimeWithMinimumComfortTemperatureForCountedHours.
        return timedData.Data.ComfortTemperature;
      }
    }
    #endregion

    #region TimeWithMaximumIndoorAirTemperatureForCountedHours
    /// <summary>Try to get the time with the maximum indoor air temperature for counted hours.</summary>
    /// <param name="timeWithMaximumIndoorAirTemperature">The time with the maximum indoor air temperature.</param>
    public bool TryGetTimeWithMaximumIndoorAirTemperatureForCountedHours(
      out TimedData<HourlyRoomResults> timeWithMaximumIndoorAirTemperature) {
      // Ranks counted hours by GetIndoorAirTemperature instead of by comfort temperature. The
      // filter, the caching and the null-means-false rule are the same as in the comfort searches.
      if (!_timeWithMaximumIndoorAirTemperatureForCountedHours.HasData) {
        Helper.TryGetResultWithMaximumValue(
            HourlyResults, GetHourIsCounted, GetIndoorAirTemperature, out timeWithMaximumIndoorAirTemperature);
        // A null result is cached as well, so a failed search is not repeated while HasData stays
        // set.
        _timeWithMaximumIndoorAirTemperatureForCountedHours.Data = timeWithMaximumIndoorAirTemperature;
      }
      else {
        timeWithMaximumIndoorAirTemperature = _timeWithMaximumIndoorAirTemperatureForCountedHours.Data;
      }
      return _timeWithMaximumIndoorAirTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the maximum indoor air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMaximumIndoorAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMaximumIndoorAirTemperatureForCountedHours {
      get {
        // Shares its search and cache with MaximumIndoorAirTemperatureForCountedHours.
        if (!TryGetTimeWithMaximumIndoorAirTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        return timedData.Time;
      }
    }
    #endregion

    #region MaximumIndoorAirTemperatureForCountedHours
    /// <summary>The maximum indoor air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MaximumIndoorAirTemperatureForCountedHoursCaption),
        ShortName = nameof(PublicResources.MaximumIndoorAirTemperatureForCountedHoursShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MaximumIndoorAirTemperatureForCountedHours {
      get {
        if (!TryGetTimeWithMaximumIndoorAirTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        // Indoor air temperature of the same hour whose time the matching time property reports.
        return timedData.Data.IndoorAirTemperature;
      }
    }
    #endregion

    #region TimeWithMinimumIndoorAirTemperatureForCountedHours
    /// <summary>Try to get the time with the minimum indoor air temperature for counted hours.</summary>
    /// <param name="timeWithMinimumIndoorAirTemperature">The time with the minimum indoor air temperature.</param>
    public bool TryGetTimeWithMinimumIndoorAirTemperatureForCountedHours(
      out TimedData<HourlyRoomResults> timeWithMinimumIndoorAirTemperature) {
      // Lowest indoor air temperature among counted hours, with its own cache separate from the
      // maximum search.
      if (!_timeWithMinimumIndoorAirTemperatureForCountedHours.HasData) {
        Helper.TryGetResultWithMinimumValue(
            HourlyResults, GetHourIsCounted, GetIndoorAirTemperature, out timeWithMinimumIndoorAirTemperature);
        _timeWithMinimumIndoorAirTemperatureForCountedHours.Data = timeWithMinimumIndoorAirTemperature;
      }
      else {
        timeWithMinimumIndoorAirTemperature = _timeWithMinimumIndoorAirTemperatureForCountedHours.Data;
      }
      return _timeWithMinimumIndoorAirTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the minimum indoor air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMinimumIndoorAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMinimumIndoorAirTemperatureForCountedHours {
      get {
        // Returns null when no record is stored; otherwise the time of the coldest counted hour
        // found by the search.
        if (!TryGetTimeWithMinimumIndoorAirTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        return timedData.Time;
      }
    }
    #endregion

    #region MinimumIndoorAirTemperatureForCountedHours
    /// <summary>The minimum indoor air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MinimumIndoorAirTemperatureForCountedHoursCaption),
        ShortName = nameof(PublicResources.MinimumIndoorAirTemperatureForCountedHoursShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MinimumIndoorAirTemperatureForCountedHours {
      get {
        if (!TryGetTimeWithMinimumIndoorAirTemperatureForCountedHours(out var timedData)) {
          return null;
        }
        // Taken from the same record as TimeWithMinimumIndoorAirTemperatureForCountedHours, so
        // both describe one hour.
        return timedData.Data.IndoorAirTemperature;
      }
    }
    #endregion

    #region TimeWithMaximumOutsideAirTemperatureForCountedHours
    /// <summary>Calculates and returns the time with maximum outside air temperature for counted hours.</summary>
    public bool TryGetTimeWithMaximumOutsideAirTemperatureForCountedHours(
      DetailedCentralSystemResults detailedCentralSystemResults,
      out TimedData<HourlyCentralSystemResults> timeWithMaximumOutsideAirTemperature) {
      // The search is delegated to the central system results, which receive this room's
      // HourlyResults and GetHourIsCounted, so the outside extreme is taken only over hours
      // counted for this room. The record type is TimedData of HourlyCentralSystemResults, not of
      // room results.
      if (!_timeWithMaximumOutsideAirTemperatureForCountedHours.HasData) {
        // The detailedCentralSystemResults argument is used only when the cache reports no data.
        // Once the cache holds data, later calls return the stored record whatever central system
        // results they pass.
        detailedCentralSystemResults.TryGetTimeWithMaximumOutsideAirTemperature(
            HourlyResults, GetHourIsCounted, out timeWithMaximumOutsideAirTemperature);
        // Storing the record here is what makes the two outside-air maximum properties below
        // return anything.
        _timeWithMaximumOutsideAirTemperatureForCountedHours.Data = timeWithMaximumOutsideAirTemperature;
      }
      else {
        timeWithMaximumOutsideAirTemperature = _timeWithMaximumOutsideAirTemperatureForCountedHours.Data;
      }
      // Success again means a non-null record is cached.
      return _timeWithMaximumOutsideAirTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the maximum outside air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMaximumOutsideAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMaximumOutsideAirTemperatureForCountedHours {
      // Reads the cache directly and never searches, because the search needs a
      // DetailedCentralSystemResults that a getter cannot supply. Until
      // TryGetTimeWithMaximumOutsideAirTemperatureForCountedHours has run, this returns null.
      get {
        // Both checks are needed, because a filled cache can still hold a null record when the
        // search found no hour.
        if (!_timeWithMaximumOutsideAirTemperatureForCountedHours.HasData ||
            _timeWithMaximumOutsideAirTemperatureForCountedHours.Data == null) {
          return null;
        }
        return _timeWithMaximumOutsideAirTemperatureForCountedHours.Data.Time;
      }
    }
    #endregion

    #region MaximumOutsideAirTemperatureForCountedHours
    /// <summary>The maximum outside air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MaximumOutsideAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MaximumOutsideAirTemperatureForCountedHours {
      // Depends on the same prior TryGet call as the time property above and returns null until it
      // has run.
      get {
        if (!_timeWithMaximumOutsideAirTemperatureForCountedHours.HasData ||
            _timeWithMaximumOutsideAirTemperatureForCountedHours.Data == null) {
          return null;
        }
        // Data.Data goes from the cached TimedData record to its HourlyCentralSystemResults, whose
        // OutsideAirTemperature is returned.
        return _timeWithMaximumOutsideAirTemperatureForCountedHours.Data.Data.OutsideAirTemperature;
      }
    }
    #endregion

    #region TimeWithMinimumOutsideAirTemperatureForCountedHours
    /// <summary>Calculates and returns the time with minimum outside air temperature for counted hours.</summary>
    public bool TryGetTimeWithMinimumOutsideAirTemperatureForCountedHours(
      DetailedCentralSystemResults detailedCentralSystemResults,
      out TimedData<HourlyCentralSystemResults> timeWithMinimumOutsideAirTemperature) {
      // Mirrors the maximum outside-air search with its own cache field, so calling the maximum
      // method does not fill this one. Each must be called once before its properties yield
      // values.
      if (!_timeWithMinimumOutsideAirTemperatureForCountedHours.HasData) {
        detailedCentralSystemResults.TryGetTimeWithMinimumOutsideAirTemperature(
            HourlyResults, GetHourIsCounted, out timeWithMinimumOutsideAirTemperature);
        // A null record is cached too, so the properties below then keep returning null.
        _timeWithMinimumOutsideAirTemperatureForCountedHours.Data = timeWithMinimumOutsideAirTemperature;
      }
      else {
        timeWithMinimumOutsideAirTemperature = _timeWithMinimumOutsideAirTemperatureForCountedHours.Data;
      }
      return _timeWithMinimumOutsideAirTemperatureForCountedHours.Data != null;
    }

    /// <summary>The time with the minimum outside air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.TimeWithMinimumOutsideAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [MemberDisplayFormat(DataFormatString = "g", NullDisplayText = NullDisplayText)]
    [Visible(false)]
    public DateTime? TimeWithMinimumOutsideAirTemperatureForCountedHours {
      get {
        // Reads only the cache filled by
        // TryGetTimeWithMinimumOutsideAirTemperatureForCountedHours, with the same two-part guard
        // as the maximum variant.
        if (!_timeWithMinimumOutsideAirTemperatureForCountedHours.HasData ||
            _timeWithMinimumOutsideAirTemperatureForCountedHours.Data == null) {
          return null;
        }
        return _timeWithMinimumOutsideAirTemperatureForCountedHours.Data.Time;
      }
    }
    #endregion

    #region MinimumOutsideAirTemperatureForCountedHours
    /// <summary>The minimum outside air temperature for counted hours.</summary>
    [Display(
        Name = nameof(PublicResources.MinimumOutsideAirTemperatureForCountedHoursCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "°C")]
    [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.IndoorAirTemperature)]
    [Visible(false)]
    public AirTemperature? MinimumOutsideAirTemperatureForCountedHours {
      get {
        // The outside air temperature of the cached coldest counted hour, or null before the
        // search or when it found nothing.
        if (!_timeWithMinimumOutsideAirTemperatureForCountedHours.HasData ||
            _timeWithMinimumOutsideAirTemperatureForCountedHours.Data == null) {
          return null;
        }
        return _timeWithMinimumOutsideAirTemperatureForCountedHours.Data.Data.OutsideAirTemperature;
      }
    }
    #endregion

    #endregion

    #region RgdWeighed-data.

    #region RgdWeighedHoursAboveThreshold
    /// <summary>Hours in which the room was above the RGD-norm.</summary>
    [Display(
        Name = nameof(PublicResources.RgdWeighedHoursAboveThresholdCaption),
        ShortName = nameof(PublicResources.RgdWeighedHoursAboveThresholdShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Comfort)]
    [Visible(false)]
    public double GetRgdWeighedHoursAboveThreshold() {
      // Computed once into a nullable field, and the stored total is returned on later calls.
      if (!_rgdWeighedHoursAboveThreshold.HasValue) {
        // Only hours whose result reports IsUsedForRgdWeighedHoursAboveThreshold contribute, and
        // GetHourIsCounted is not applied here. Each hour adds its GetRgdWeighedPmv weight rather
        // than 1, so the total can be fractional: three qualifying hours weighted 0.5, 1.0 and 1.5
        // give 3.0. With no qualifying hour, Sum over an empty sequence gives 0. AsParallel
        // spreads the filter and the sum over threads.
        _rgdWeighedHoursAboveThreshold =
            HourlyResults.AsParallel()
                         .Where(res => res.Value.IsUsedForRgdWeighedHoursAboveThreshold())
                         .Sum(res => res.Value.GetRgdWeighedPmv());
      }
      // Always has a value here, because the branch above assigns one whenever the field was
      // empty.
      return _rgdWeighedHoursAboveThreshold.Value;
    }
    #endregion

    #region RgdWeighedHoursBelowThreshold
    /// <summary>Hours in which the room was below the RGD-norm.</summary>
    [Display(
        Name = nameof(PublicResources.RgdWeighedHoursBelowThresholdCaption),
        ShortName = nameof(PublicResources.RgdWeighedHoursBelowThresholdShortCaption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Comfort)]
    [Visible(false)]
    public double GetRgdWeighedHoursBelowThreshold() {
      if (!_rgdWeighedHoursBelowThreshold.HasValue) {
        // Uses the same weighted sum as the above-threshold total, but filtered by
        // IsUsedForRgdWeighedHoursBelowThreshold. The weight still comes from GetRgdWeighedPmv,
        // and the result goes into its own cache, so the two totals are computed independently.
        _rgdWeighedHoursBelowThreshold =
            HourlyResults.AsParallel()
                         .Where(res => res.Value.IsUsedForRgdWeighedHoursBelowThreshold())
                         .Sum(res => res.Value.GetRgdWeighedPmv());
      }
      // Returns 0 when no hour qualifies, as the above-threshold total does.
      return _rgdWeighedHoursBelowThreshold.Value;
    }
    #endregion

    #region NumberOfHoursWithPmvAbove02.
    /// <summary>The number of hours during which the pmv index was above 0.2.</summary>
    [Display(
        Name = nameof(PublicResources.NumberOfHoursWithPmvAbove02Caption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Comfort)]
    [Visible(false)]
    public int GetNumberOfHoursWithPmvAbove02() {
      // Counts counted hours only, compares each hour's GetPmv against 0.2 cast to PmvIndex, and
      // caches the count in a nullable int so the pass runs once.
      if (!_numberOfHoursWithPmvAbove02.HasValue) {
        // The comparison rule at the threshold is left to Helper.GetNumberOfHoursAboveValue; this
        // method only supplies the filter, the selector and the limit.
        _numberOfHoursWithPmvAbove02 =
            Helper.GetNumberOfHoursAboveValue(HourlyResults, GetHourIsCounted, GetPmv, (PmvIndex)0.2);
      }
      return _numberOfHoursWithPmvAbove02.Value;
    }
    #endregion

    #region NumberOfHoursWithPmvAbove05.
    /// <summary>The number of hours during which the pmv index was above 0.5.</summary>
    [Display(
        Name = nameof(PublicResources.NumberOfHoursWithPmvAbove05Caption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Comfort)]
    [Visible(false)]
    public int GetNumberOfHoursWithPmvAbove05() {
      // Same count with the limit set to 0.5. It has a separate cache and its own pass over
      // HourlyResults, independent of the 0.2 and 0.7 counts.
      if (!_numberOfHoursWithPmvAbove05.HasValue) {
        _numberOfHoursWithPmvAbove05 =
            Helper.GetNumberOfHoursAboveValue(HourlyResults, GetHourIsCounted, GetPmv, (PmvIndex)0.5);
      }
      return _numberOfHoursWithPmvAbove05.Value;
    }
    #endregion

    #region NumberOfHoursWithPmvAbove07.
    /// <summary>The number of hours during which the pmv index was above 0.7.</summary>
    [Display(
        Name = nameof(PublicResources.NumberOfHoursWithPmvAbove07Caption),
        ResourceType = typeof(PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "h")]
    [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
    [ColorScheme(ColorScheme = ColorScheme.Comfort)]
    [Visible(false)]
    public int GetNumberOfHoursWithPmvAbove07() {
      // Same count with the limit set to 0.7 and its own cache, so reading all three PMV counts
      // costs three passes the first time and none afterwards.
      if (!_numberOfHoursWithPmvAbove07.HasValue) {
        _numberOfHoursWithPmvAbove07 =
            Helper.GetNumberOfHoursAboveValue(HourlyResults, GetHourIsCounted, GetPmv, (PmvIndex)0.7);
      }
      return _numberOfHoursWithPmvAbove07.Value;
    }
    #endregion

    #endregion
  }
}
