/*
 * Holds the per-room results for one building part: a Cz value, an equivalent U value, the
 * adjacent temperature, transmission power, the temperature gradient and a correction factor. Each
 * is nullable, so an unset result stays distinct from zero. Custom ISerializable support writes
 * every field under its own name key along with a version stamp, and the deserialization
 * constructor reads them back under the same keys.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]  // ISerializable
    public class BuildingPartResultsPerRoom2023 : ISerializable
    {
        #region Serialization

        /// <summary>
        /// Written as the stamp on every save, whatever version the instance was loaded with.
        /// </summary>
        private const int LatestVersion = 1;

        private readonly int _version; //unused

        private double? _czValue;

        private HeatConduction? _uEquivalentValue;

        private AirTemperature? _adjacentTemperature;

        private PowerInWatt? _transmission;

        private AirTemperatureRise? _temperatureGradient;

        private Factor? _correctionFactor;

        /// <summary>
        /// Leaves every result null. Declaring the protected constructor removes the implicit
        /// parameterless one, so this constructor is needed for normal creation.
        /// </summary>
        public BuildingPartResultsPerRoom2023()
        {
        }

        /// <summary>
        /// Called by the formatter on load. The stored version is read, but the six-key layout is
        /// always assumed, whatever number was stored.
        /// </summary>
        protected BuildingPartResultsPerRoom2023(SerializationInfo info, StreamingContext context)
        {            
            _version = info.GetInt32("_version");
            LoadLatestVersion(info);
        }

        private void LoadLatestVersion(SerializationInfo info)
        {            
            _czValue                 = info.GetBackingFieldValue<double?>("_czValue");
            _uEquivalentValue        = info.GetBackingFieldValue<HeatConduction?>("_uEquivalentValue");
            _adjacentTemperature     = info.GetBackingFieldValue<AirTemperature?>("_adjacentTemperature");
            _transmission            = info.GetBackingFieldValue<PowerInWatt?>("_transmission");
            _temperatureGradient     = info.GetBackingFieldValue<AirTemperatureRise?>("_temperatureGradient");
            _correctionFactor        = info.GetBackingFieldValue<Factor?>("_correctionFactor");
        }

        /// <summary>
        /// These key strings must match those read in LoadLatestVersion. Renaming one here would
        /// break loading of data saved under the old key.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_czValue"                , _czValue);
            info.AddBackingFieldValue("_uEquivalentValue"       , _uEquivalentValue);
            info.AddBackingFieldValue("_adjacentTemperature"    , _adjacentTemperature);
            info.AddBackingFieldValue("_transmission"           , _transmission);
            info.AddBackingFieldValue("_temperatureGradient"    , _temperatureGradient);
            info.AddBackingFieldValue("_correctionFactor"       , _correctionFactor);
        }

        #endregion

        public double? CzValue
        {
            get { return _czValue; }
            set { _czValue = value; }
        }

        public HeatConduction? UEquivalentValue
        {
            get { return _uEquivalentValue; }
            set { _uEquivalentValue = value; }
        }

        public AirTemperature? AdjacentTemperature
        {
            get { return _adjacentTemperature; }
            set { _adjacentTemperature = value; }
        }

        public PowerInWatt? Transmission
        {
            get { return _transmission; }
            set { _transmission = value; }
        }

        public AirTemperatureRise? TemperatureGradient
        {
            get { return _temperatureGradient; }
            set { _temperatureGradient = value; }
        }

        public Factor? CorrectionFactor
        {
            get { return _correctionFactor; }
            set { _correctionFactor = value; }
        }
    }
}
