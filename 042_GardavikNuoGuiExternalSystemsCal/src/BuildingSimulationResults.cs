/*
 * Holds hourly simulation results for a distribution net and for a central system, and persists
 * each through ISerializable with a stored version number so that older serialized data can still
 * be read. On write, GetObjectData stores the current version and each backing field under its
 * field name. On read, the protected constructor reads that version and treats a missing entry as
 * version 1. It then routes to a converter that looks values up by property names, or to a loader
 * that uses the field names. The central system class also derives heat and cold totals and a
 * waste figure from its four supply values.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Holds three water temperature values and writes them at version 2.
    /// </summary>
    [Serializable]
    public class HourlyDistributionNetResults : ISerializable
    {
        /// <summary>
        /// Written by GetObjectData; raising it needs a matching branch in the deserialization
        /// constructor, which loads only versions below 2 and exactly 2.
        /// </summary>
        private const int LatestVersion = 2;
        private readonly int _version;

        public HourlyDistributionNetResults()
        {
        }

        protected HourlyDistributionNetResults(SerializationInfo info, StreamingContext context)
        {
            // Data written before a version entry existed has no _version key, and GetInt32 then
            // throws SerializationException, which marks the data as version 1.
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }

            if (_version == 2)
            {
                LoadLatestVersion(info);
            }

            // After loading, the instance reports the current version whatever number was read.
            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // A SerializationException is swallowed here: fields read before the failing key keep
            // their values and the rest keep their defaults.
            try
            {
                _supplyWaterTemperature = SerializationInfoExtensions.GetAutoPropertyFieldValue<WaterTemperature>(info, "SupplyWaterTemperature");
                _supplyWaterTemperatureCurve = SerializationInfoExtensions.GetAutoPropertyFieldValue<WaterTemperature>(info, "SupplyWaterTemperatureCurve");
                _returnWaterTemperature = SerializationInfoExtensions.GetAutoPropertyFieldValue<WaterTemperature>(info, "ReturnWaterTemperature");
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // These key names must match those written in GetObjectData exactly, or the lookup
            // fails.
            _supplyWaterTemperature = SerializationInfoExtensions.GetBackingFieldValue<WaterTemperature>(info, "_supplyWaterTemperature");
            _supplyWaterTemperatureCurve = SerializationInfoExtensions.GetBackingFieldValue<WaterTemperature>(info, "_supplyWaterTemperatureCurve");
            _returnWaterTemperature = SerializationInfoExtensions.GetBackingFieldValue<WaterTemperature>(info, "_returnWaterTemperature");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each object is written in the newest layout, so an older stream that is read and
            // saved again is upgraded.
            info.AddValue("_version", LatestVersion);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_supplyWaterTemperature", _supplyWaterTemperature);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_supplyWaterTemperatureCurve", _supplyWaterTemperatureCurve);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_returnWaterTemperature", _returnWaterTemperature);
        }

        private WaterTemperature _supplyWaterTemperature;

        public virtual WaterTemperature SupplyWaterTemperature
        {
            get
            {
                return _supplyWaterTemperature;
            }
            set
            {
                _supplyWaterTemperature = value;
            }
        }
        private WaterTemperature _supplyWaterTemperatureCurve;

        public virtual WaterTemperature SupplyWaterTemperatureCurve
        {
            get
            {
                return _supplyWaterTemperatureCurve;
            }
            set
            {
                _supplyWaterTemperatureCurve = value;
            }
        }
        private WaterTemperature _returnWaterTemperature;

        public virtual WaterTemperature ReturnWaterTemperature
        {
            get
            {
                return _returnWaterTemperature;
            }
            set
            {
                _returnWaterTemperature = value;
            }
        }
    }

    /// <summary>
    /// Holds one hour of central system values, including local and central heat and cold supply,
    /// and derives totals and waste from them.
    /// </summary>
    [Serializable]
    public class HourlyCentralSystemResults : ISerializable
    {
        /// <summary>
        /// Version 3 added _solarEnergyGenerated; version 2 streams carry only the other backing
        /// fields.
        /// </summary>
        private const int LatestVersion = 3;
        private readonly int _version;

        public HourlyCentralSystemResults()
        {
        }

        protected HourlyCentralSystemResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // Version 1 uses property-name keys; versions 2 and 3 share the field-name loader,
            // which checks _version itself, so _version must still hold the stored number here and
            // is only overwritten afterwards.
            if (_version == 1)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }
            else if (_version <= LatestVersion)
            {
                LoadLatestVersion(info);
            }

            _version = LatestVersion;
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // As in the distribution net class, a missing key ends the conversion silently; solar
            // energy has no version 1 key and stays at its default.
            try
            {
                _outsideAirTemperature = SerializationInfoExtensions.GetAutoPropertyFieldValue<AirTemperature>(info, "OutsideAirTemperature");
                _heatSupplyLocal = SerializationInfoExtensions.GetAutoPropertyFieldValue<EnergyInWattHour>(info, "HeatSupplyLocal");
                _heatSupplyCentral = SerializationInfoExtensions.GetAutoPropertyFieldValue<EnergyInWattHour>(info, "HeatSupplyCentral");
                _coldSupplyLocal = SerializationInfoExtensions.GetAutoPropertyFieldValue<EnergyInWattHour>(info, "ColdSupplyLocal");
                _coldSupplyCentral = SerializationInfoExtensions.GetAutoPropertyFieldValue<EnergyInWattHour>(info, "ColdSupplyCentral");
                _isDuringUse = SerializationInfoExtensions.GetAutoPropertyFieldValue<bool>(info, "IsDuringUse");
                _runningMeanOutsideAirTemperature = SerializationInfoExtensions.GetAutoPropertyFieldValue<AirTemperature?>(info, "RunningMeanOutsideAirTemperature");
            }
            catch (SerializationException)
            {
            }
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // Keys must match the names written in GetObjectData.
            _outsideAirTemperature = SerializationInfoExtensions.GetBackingFieldValue<AirTemperature>(info, "_outsideAirTemperature");
            _heatSupplyLocal = SerializationInfoExtensions.GetBackingFieldValue<EnergyInWattHour>(info, "_heatSupplyLocal");
            _heatSupplyCentral = SerializationInfoExtensions.GetBackingFieldValue<EnergyInWattHour>(info, "_heatSupplyCentral");
            _coldSupplyLocal = SerializationInfoExtensions.GetBackingFieldValue<EnergyInWattHour>(info, "_coldSupplyLocal");
            _coldSupplyCentral = SerializationInfoExtensions.GetBackingFieldValue<EnergyInWattHour>(info, "_coldSupplyCentral");
            _isDuringUse = SerializationInfoExtensions.GetBackingFieldValue<bool>(info, "_isDuringUse");
            _runningMeanOutsideAirTemperature = SerializationInfoExtensions.GetBackingFieldValue<AirTemperature?>(info, "_runningMeanOutsideAirTemperature");

            // A version 2 stream has no _solarEnergyGenerated entry, so reading it would throw;
            // the field keeps its default instead.
            if (_version >= 3)
            {
                _solarEnergyGenerated = SerializationInfoExtensions.GetBackingFieldValue<EnergyInWattHour>(info, "_solarEnergyGenerated");
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writing the version first lets the constructor choose the loader before any field is
            // read.
            info.AddValue("_version", LatestVersion);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_outsideAirTemperature", _outsideAirTemperature);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_heatSupplyLocal", _heatSupplyLocal);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_heatSupplyCentral", _heatSupplyCentral);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_coldSupplyLocal", _coldSupplyLocal);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_coldSupplyCentral", _coldSupplyCentral);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_isDuringUse", _isDuringUse);
            SerializationInfoExtensions.AddBackingFieldValue(info, "_runningMeanOutsideAirTemperature", _runningMeanOutsideAirTemperature);
            // Always written, so every object saved from here on loads through the version 3 path.
            SerializationInfoExtensions.AddBackingFieldValue(info, "_solarEnergyGenerated", _solarEnergyGenerated);
        }

        private AirTemperature _outsideAirTemperature;

        public virtual AirTemperature OutsideAirTemperature
        {
            get
            {
                return _outsideAirTemperature;
            }
            set
            {
                _outsideAirTemperature = value;
            }
        }
        private EnergyInWattHour _heatSupplyLocal;

        public virtual EnergyInWattHour HeatSupplyLocal
        {
            get
            {
                return _heatSupplyLocal;
            }
            set
            {
                _heatSupplyLocal = value;
            }
        }
        private EnergyInWattHour _heatSupplyCentral;

        public virtual EnergyInWattHour HeatSupplyCentral
        {
            get
            {
                return _heatSupplyCentral;
            }
            set
            {
                _heatSupplyCentral = value;
            }
        }

        /// <summary>
        /// Adds local and central supply as doubles; for example, 120 local and 80 central give
        /// 200.
        /// </summary>
        public virtual EnergyInWattHour GetHeatSupplyTotal()
        {
            return (EnergyInWattHour)((double)HeatSupplyLocal + (double)HeatSupplyCentral);
        }
        private EnergyInWattHour _coldSupplyLocal;

        public virtual EnergyInWattHour ColdSupplyLocal
        {
            get
            {
                return _coldSupplyLocal;
            }
            set
            {
                _coldSupplyLocal = value;
            }
        }
        private EnergyInWattHour _coldSupplyCentral;

        public virtual EnergyInWattHour ColdSupplyCentral
        {
            get
            {
                return _coldSupplyCentral;
            }
            set
            {
                _coldSupplyCentral = value;
            }
        }

        /// <summary>
        /// Same sum as the heat total, applied to local and central cold supply.
        /// </summary>
        public virtual EnergyInWattHour GetColdSupplyTotal()
        {
            return (EnergyInWattHour)((double)ColdSupplyLocal + (double)ColdSupplyCentral);
        }

        public virtual EnergyInWattHour GetWaste()
        {
            // Doubles the magnitude of the signed waste; for example, a signed waste of -200 gives
            // 400, and 0 stays 0.
            return (EnergyInWattHour)(2 * Math.Abs((double)GetSignedWaste()));
        }

        /// <summary>
        /// Waste exists only when the heat and cold totals are both nonzero with the same sign. The
        /// overlap is the smaller magnitude, returned as the heat total when heat is smaller and as
        /// the negated cold total otherwise, including on a tie.
        /// </summary>
        public virtual EnergyInWattHour GetSignedWaste()
        {
            EnergyInWattHour heatSupply = GetHeatSupplyTotal();
            EnergyInWattHour coldSupply = GetColdSupplyTotal();
            // A product of zero or below yields 0; that happens when either total is zero or their
            // signs differ.
            bool equalSign = (double)heatSupply * (double)coldSupply > 0;
            // True when the heat magnitude is strictly below the cold magnitude.
            bool heatLarger = Math.Abs((double)heatSupply) < Math.Abs((double)coldSupply);
            // Example: heat 300 and cold 500 give 300; heat 500 and cold 200 give -200; heat 300
            // and cold -100 give 0.
            return (EnergyInWattHour)(equalSign ? (heatLarger ? heatSupply.Value : -coldSupply.Value) : 0);
        }
        private bool _isDuringUse;

        public virtual bool IsDuringUse
        {
            get
            {
                return _isDuringUse;
            }
            set
            {
                _isDuringUse = value;
            }
        }
        private AirTemperature? _runningMeanOutsideAirTemperature;

        /// <summary>
        /// Nullable, so data without a running mean stays distinct from a stored temperature.
        /// </summary>
        public virtual AirTemperature? RunningMeanOutsideAirTemperature
        {
            get
            {
                return _runningMeanOutsideAirTemperature;
            }
            set
            {
                _runningMeanOutsideAirTemperature = value;
            }
        }
        private EnergyInWattHour _solarEnergyGenerated;

        /// <summary>
        /// Loaded only from version 3 data; older data leaves it at its default.
        /// </summary>
        public virtual EnergyInWattHour SolarEnergyGenerated
        {
            get
            {
                return _solarEnergyGenerated;
            }
            set
            {
                _solarEnergyGenerated = value;
            }
        }
    }
}
