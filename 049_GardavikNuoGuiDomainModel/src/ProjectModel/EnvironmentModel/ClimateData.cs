/*
 * Groups one set of outside climate values: temperature, humidity, wind speed, wind direction and
 * solar data. Each public property only reads and writes its own DomainProperty field, with no
 * defaults, checks or derived values. The type serves both as the constant data of a
 * ClimateStorage and as the per-period data of a ClimatePeriod.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    public class ClimateData : DomainObject
    {
        private readonly DomainProperty<AirTemperature> _outsideTemperature = new DomainProperty<AirTemperature>("OutsideTemperature", false);
        private readonly DomainProperty<Humidity> _outsideHumidity = new DomainProperty<Humidity>("OutsideHumidity", false);
        private readonly DomainProperty<AirSpeed> _windSpeed = new DomainProperty<AirSpeed>("WindSpeed", false);
        private readonly DomainProperty<OrientationAngle> _windOrientation = new DomainProperty<OrientationAngle>("WindOrientation", false);
        /// <summary>
        /// The only field declared as a composite relation, so the SolarData object belongs to this
        /// climate data. The four scalar fields above are given no default value.
        /// </summary>
        private readonly DomainProperty<SolarData> _solarData = new DomainProperty<SolarData>("SolarData", isCompositeRelation: true);

        public virtual AirTemperature OutsideTemperature
        {
            get => _outsideTemperature.Value;
            set => _outsideTemperature.Value = value;
        }

        public virtual Humidity OutsideHumidity
        {
            get => _outsideHumidity.Value;
            set => _outsideHumidity.Value = value;
        }

        public virtual AirSpeed WindSpeed
        {
            get => _windSpeed.Value;
            set => _windSpeed.Value = value;
        }

        public virtual OrientationAngle WindOrientation
        {
            get => _windOrientation.Value;
            set => _windOrientation.Value = value;
        }

        public virtual SolarData SolarData
        {
            get => _solarData.Value;
            set => _solarData.Value = value;
        }
    }
}
