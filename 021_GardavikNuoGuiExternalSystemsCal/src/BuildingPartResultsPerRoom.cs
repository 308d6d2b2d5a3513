/*
 * Holds one building part's heat-loss figures for a room and stores them through versioned custom
 * serialization. GetObjectData always writes version 3 with all five fields. The serialization
 * constructor reads the stored version and picks a loader. The loaders chain: version 3 reads the
 * flag, then calls the version 2 loader, which calls the version 1 loader before reading the
 * gradient and correction factor. Fields that a stored version lacks keep their defaults, false or
 * null.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class BuildingPartResultsPerRoom : ISerializable
    {
        #region Fields

        private bool _czValueIsApplied;
        private AirTemperature? _adjacentTemperature;
        private PowerInWatt _transmission;
        private AirTemperatureRise? _temperatureGradient;
        private Factor? _correctionFactor;

        #endregion Fields

        #region Properties

        public bool CzValueIsApplied
        {
            get => _czValueIsApplied;
            set => _czValueIsApplied = value;
        }

        public AirTemperature? AdjacentTemperature
        {
            get => _adjacentTemperature;
            set => _adjacentTemperature = value;
        }

        public PowerInWatt Transmission
        {
            get => _transmission;
            set => _transmission = value;
        }

        public AirTemperatureRise? TemperatureGradient
        {
            get => _temperatureGradient;
            set => _temperatureGradient = value;
        }

        public Factor? CorrectionFactor
        {
            get => _correctionFactor;
            set => _correctionFactor = value;
        }
        #endregion Properties

        #region Constructors

        #region Serialization

        /// <summary>
        /// Adding a field means raising this number, keeping the older cases reading only the keys
        /// those versions wrote, and writing the new key in GetObjectData.
        /// </summary>
        private const int LatestVersion = 3;
        /// <summary>
        /// Only the serialization constructor sets this; an instance made with the public
        /// constructor keeps 0, and GetObjectData writes LatestVersion rather than this field.
        /// </summary>
        private readonly int _version;
        public BuildingPartResultsPerRoom()
        {
        }

        protected BuildingPartResultsPerRoom(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32(nameof(_version));
            // A stored version other than 1, 2 or 3 matches no case, so no field is read and all
            // keep their defaults.
            switch (_version)
            {
                case 1:
                    // Version 1 data leaves the flag false and the gradient and correction factor
                    // null.
                    ConvertFromVersionOneToLatestVersion(info);
                    break;
                case 2:
                    ConvertFromVersionTwoToLatestVersion(info);
                    break;
                case LatestVersion:
                    LoadLatestVersion(info);
                    break;
            }
        }

        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _adjacentTemperature = info.GetBackingFieldValue<AirTemperature?>(nameof(_adjacentTemperature));
            _transmission = info.GetBackingFieldValue<PowerInWatt>(nameof(_transmission));
        }

        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionOneToLatestVersion(info);
            _temperatureGradient = info.GetBackingFieldValue<AirTemperatureRise?>(nameof(_temperatureGradient));
            _correctionFactor = info.GetBackingFieldValue<Factor?>(nameof(_correctionFactor));
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The flag is read first, then the version 2 chain loads the other four fields.
            _czValueIsApplied = info.GetBackingFieldValue<bool>(nameof(_czValueIsApplied));
            ConvertFromVersionTwoToLatestVersion(info);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys come from nameof on the fields, so renaming a field changes the key, and data
            // stored under the old name would no longer be found.
            info.AddValue(nameof(_version), LatestVersion);
            info.AddBackingFieldValue(nameof(_czValueIsApplied), _czValueIsApplied);
            info.AddBackingFieldValue(nameof(_adjacentTemperature), _adjacentTemperature);
            info.AddBackingFieldValue(nameof(_transmission), _transmission);
            info.AddBackingFieldValue(nameof(_temperatureGradient), _temperatureGradient);
            info.AddBackingFieldValue(nameof(_correctionFactor), _correctionFactor);
        }

        #endregion Serialization

        #endregion Constructors
    }
}
