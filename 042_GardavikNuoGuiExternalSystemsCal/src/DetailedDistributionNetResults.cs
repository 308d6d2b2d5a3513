/*
 * Holds hourly distribution-net results keyed by DateTime and gives the minimum and maximum
 * supply, supply-curve and return water temperatures over them. Each of those extremes is computed
 * on first read and kept in a cache object. The class uses ISerializable: GetObjectData writes a
 * version number plus each field under its field name, and the protected constructor reads the
 * version back. Version-one data goes through a conversion that reads the hourly dictionary under
 * its auto-property name. Because the caches are serialized too, a loaded object can return stored
 * extremes without scanning the hours again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class DetailedDistributionNetResults : ISerializable
    {
        /// <summary>
        /// The deserialization constructor compares the stored number against this value;
        /// GetObjectData always writes this value, so any object saved again is read back through
        /// LoadLatestVersion.
        /// </summary>
        private const int LatestVersion = 2;

        /// <summary>
        /// Set only in the deserialization constructor, where it always ends at LatestVersion; the
        /// default constructor leaves it at zero, and GetObjectData does not read it.
        /// </summary>
        private readonly int _version;
        /// <summary>
        /// Exposed as-is through HourlyResults, so callers can add or remove entries in this very
        /// dictionary.
        /// </summary>
        private Dictionary<DateTime, HourlyDistributionNetResults> _hourlyResults;
        
        /// <summary>
        /// Each cache backs one of the six extreme-value properties below; nothing in this class
        /// clears a cache once it is filled, so entries added to HourlyResults afterwards do not
        /// change a value already computed.
        /// </summary>
        private CachedData<WaterTemperature> _minimumSupplyWaterTemperature;
        private CachedData<WaterTemperature> _maximumSupplyWaterTemperature;
        private CachedData<WaterTemperature> _minimumSupplyWaterTemperatureCurve;
        private CachedData<WaterTemperature> _maximumSupplyWaterTemperatureCurve;
        private CachedData<WaterTemperature> _minimumReturnWaterTemperature;
        private CachedData<WaterTemperature> _maximumReturnWaterTemperature;
        
        protected DetailedDistributionNetResults(SerializationInfo info, StreamingContext context)
        {
            // Data written by version one has no _version entry, so GetInt32 throws
            // SerializationException and the stream is treated as version one.
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // After conversion _version is still one, so the equality check below is false and
            // LoadLatestVersion does not read over the fields just converted.
            if (_version < LatestVersion)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // If any read in this block throws, the fields already read keep their values and
            // every cache not read gets an empty cache object in the catch below.
            try
            {
                // Version one stored the dictionary under the auto-property name HourlyResults
                // rather than the field name _hourlyResults, hence the auto-property lookup helper
                // here instead of the backing-field one.
                _hourlyResults = info.GetAutoPropertyFieldValue<Dictionary<DateTime, HourlyDistributionNetResults>>("HourlyResults");
                _minimumSupplyWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumSupplyWaterTemperature");
                _maximumSupplyWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumSupplyWaterTemperature");
                _minimumSupplyWaterTemperatureCurve = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumSupplyWaterTemperatureCurve");
                _maximumSupplyWaterTemperatureCurve = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumSupplyWaterTemperatureCurve");
                _minimumReturnWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumReturnWaterTemperature");
                _maximumReturnWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumReturnWaterTemperature");
            }
            catch (SerializationException)
            {
                _minimumSupplyWaterTemperature = _minimumSupplyWaterTemperature ?? new CachedData<WaterTemperature>();
                _maximumSupplyWaterTemperature = _maximumSupplyWaterTemperature ?? new CachedData<WaterTemperature>();
                _minimumSupplyWaterTemperatureCurve = _minimumSupplyWaterTemperatureCurve ?? new CachedData<WaterTemperature>();
                _maximumSupplyWaterTemperatureCurve = _maximumSupplyWaterTemperatureCurve ?? new CachedData<WaterTemperature>();
                _minimumReturnWaterTemperature = _minimumReturnWaterTemperature ?? new CachedData<WaterTemperature>();
                _maximumReturnWaterTemperature = _maximumReturnWaterTemperature ?? new CachedData<WaterTemperature>();
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // These keys must match the ones GetObjectData writes exactly; renaming a field means
            // changing the key in both methods.
            _hourlyResults = info.GetBackingFieldValue<Dictionary<DateTime, HourlyDistributionNetResults>>("_hourlyResults");
            _minimumSupplyWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumSupplyWaterTemperature");
            _maximumSupplyWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumSupplyWaterTemperature");
            _minimumSupplyWaterTemperatureCurve = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumSupplyWaterTemperatureCurve");
            _maximumSupplyWaterTemperatureCurve = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumSupplyWaterTemperatureCurve");
            _minimumReturnWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_minimumReturnWaterTemperature");
            _maximumReturnWaterTemperature = info.GetBackingFieldValue<CachedData<WaterTemperature>>("_maximumReturnWaterTemperature");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Written as a plain integer so the constructor can read it with GetInt32 before any
            // other value.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_hourlyResults", _hourlyResults);
            info.AddBackingFieldValue("_minimumSupplyWaterTemperature", _minimumSupplyWaterTemperature);
            info.AddBackingFieldValue("_maximumSupplyWaterTemperature", _maximumSupplyWaterTemperature);
            info.AddBackingFieldValue("_minimumSupplyWaterTemperatureCurve", _minimumSupplyWaterTemperatureCurve);
            info.AddBackingFieldValue("_maximumSupplyWaterTemperatureCurve", _maximumSupplyWaterTemperatureCurve);
            info.AddBackingFieldValue("_minimumReturnWaterTemperature", _minimumReturnWaterTemperature);
            info.AddBackingFieldValue("_maximumReturnWaterTemperature", _maximumReturnWaterTemperature);
        }

        public DetailedDistributionNetResults()
        {
            // Start with an empty dictionary and empty cache objects so each property has a
            // non-null object to work on.
            _hourlyResults = new Dictionary<DateTime, HourlyDistributionNetResults>();
            _minimumSupplyWaterTemperature = new CachedData<WaterTemperature>();
            _maximumSupplyWaterTemperature = new CachedData<WaterTemperature>();
            _minimumSupplyWaterTemperatureCurve = new CachedData<WaterTemperature>();
            _maximumSupplyWaterTemperatureCurve = new CachedData<WaterTemperature>();
            _minimumReturnWaterTemperature = new CachedData<WaterTemperature>();
            _maximumReturnWaterTemperature = new CachedData<WaterTemperature>();
        }

        [Visible(false)]
        public Dictionary<DateTime, HourlyDistributionNetResults> HourlyResults
        {
            get
            {
                return _hourlyResults;
            }
        }

        [Visible(false)]
        public DateTime GetStartDate()
        {
            // Enumerable.Min over DateTime keys throws InvalidOperationException when the
            // dictionary is empty, and Max in GetEndDate does the same.
            return HourlyResults.Keys.Min();
        }

        [Visible(false)]
        public DateTime GetEndDate()
        {
            // Returns the latest stored key itself, so the span from GetStartDate to this value
            // includes both ends, unlike the half-open range of GetHourlyResultsByTimeRange.
            return HourlyResults.Keys.Max();
        }

        /// <summary>
        /// The range is half-open: with startTime 00:00 and endTime 03:00, keys 00:00, 01:00 and
        /// 02:00 are kept and 03:00 is not; a startTime not before endTime gives an empty
        /// dictionary. The result is a new dictionary, so adding or removing entries in it leaves
        /// HourlyResults unchanged.
        /// </summary>
        public Dictionary<DateTime, HourlyDistributionNetResults> GetHourlyResultsByTimeRange(DateTime startTime, DateTime endTime) => HourlyResults
            .Where(res => res.Key >= startTime && res.Key < endTime).ToDictionary(res => res.Key, res => res.Value);

        [Visible(false)]
        public virtual WaterTemperature MinimumSupplyWaterTemperature
        {
            get
            {
                // Scans every hour only when the cache holds nothing, then stores the result so
                // later reads return it without a scan, including reads after deserialization; the
                // five properties below follow the same pattern.
                if (!_minimumSupplyWaterTemperature.HasData)
                {
                    _minimumSupplyWaterTemperature.Data = HourlyResults.Min(x => x.Value.SupplyWaterTemperature);
                }
                return _minimumSupplyWaterTemperature.Data;
            }
        }

        [Visible(false)]
        public virtual WaterTemperature MaximumSupplyWaterTemperature
        {
            get
            {
                if (!_maximumSupplyWaterTemperature.HasData)
                {
                    _maximumSupplyWaterTemperature.Data = HourlyResults.Max(x => x.Value.SupplyWaterTemperature);
                }
                return _maximumSupplyWaterTemperature.Data;
            }
        }
        
        [Visible(false)]
        public virtual WaterTemperature MinimumSupplyWaterTemperatureCurve
        {
            get
            {
                if (!_minimumSupplyWaterTemperatureCurve.HasData)
                {
                    // Reads SupplyWaterTemperatureCurve of each hour rather than
                    // SupplyWaterTemperature, and stores it in its own cache object so the two
                    // minima never overwrite each other.
                    _minimumSupplyWaterTemperatureCurve.Data = HourlyResults.Min(x => x.Value.SupplyWaterTemperatureCurve);
                }
                return _minimumSupplyWaterTemperatureCurve.Data;
            }
        }

        [Visible(false)]
        public virtual WaterTemperature MaximumSupplyWaterTemperatureCurve
        {
            get
            {
                if (!_maximumSupplyWaterTemperatureCurve.HasData)
                {
                    _maximumSupplyWaterTemperatureCurve.Data = HourlyResults.Max(x => x.Value.SupplyWaterTemperatureCurve);
                }

                return _maximumSupplyWaterTemperatureCurve.Data;
            }
        }

        [Visible(false)]
        public virtual WaterTemperature MinimumReturnWaterTemperature
        {
            get
            {
                if (!_minimumReturnWaterTemperature.HasData)
                {
                    // Because these getters are virtual, an override that bypasses the cache
                    // leaves the matching field as it was, and GetObjectData still writes that
                    // field.
                    _minimumReturnWaterTemperature.Data = HourlyResults.Min(x => x.Value.ReturnWaterTemperature);
                }
                return _minimumReturnWaterTemperature.Data;
            }
        }

        [Visible(false)]
        public virtual WaterTemperature MaximumReturnWaterTemperature
        {
            get
            {
                if (!_maximumReturnWaterTemperature.HasData)
                {
                    // Max compares WaterTemperature values with that type's default comparer, so
                    // its ordering decides which hour counts as largest.
                    _maximumReturnWaterTemperature.Data = HourlyResults.Max(x => x.Value.ReturnWaterTemperature);
                }
                return _maximumReturnWaterTemperature.Data;
            }
        }
    }
}
