/*
 * Abstract domain object holding fan settings (fan count, power and air temperature rise), each
 * kept in a named DomainProperty field behind a virtual property. The HasDefaultAirTemperatureRise
 * flag links two members: while it is true, the AirTemperatureRise getter returns the fixed
 * DefaultAirTemperatureRise, and IsReadOnly reports that property as read-only. The stored rise
 * therefore only takes effect once the flag is cleared. The attributes tag each property with the
 * calculation module that reads it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public abstract class Fans : DomainObject
    {
        #region Fields

        /// <summary>
        /// Initial value passed to _numberOfFans, so a new object reports one fan until set.
        /// </summary>
        public const int DefaultNumberOfFans = 1;

        private readonly DomainProperty<AirTemperatureRise> _airTemperatureRise =
            new DomainProperty<AirTemperatureRise>("AirTemperatureRise", false);

        private readonly DomainProperty<bool> _hasDefaultAirTemperatureRise =
            new DomainProperty<bool>("HasDefaultAirTemperatureRise", false, true);

        private readonly DomainProperty<int> _numberOfFans =
            new DomainProperty<int>("NumberOfFans", false, DefaultNumberOfFans);

        private readonly DomainProperty<PowerInKiloWatt> _power =
            new DomainProperty<PowerInKiloWatt>("Power", false);

        public static readonly PowerInKiloWatt MinimumPower = (PowerInKiloWatt)0.001;
        public static readonly PowerInKiloWatt MaximumPower = (PowerInKiloWatt)99.999;
        public static readonly AirTemperatureRise DefaultAirTemperatureRise = (AirTemperatureRise)1.5;
        public const bool DefaultHasDefaultAirTemperatureRise = true;

        #endregion

        #region Properties

        #region Number of fans

        [CalculationModuleUsage(CalculationModuleType.Economizer)]
        public virtual int NumberOfFans
        {
            get => _numberOfFans.Value;
            set => _numberOfFans.Value = value;
        }

        #endregion

        #region Power

        [CalculationModuleUsage(CalculationModuleType.Economizer)]
        public virtual PowerInKiloWatt Power
        {
            get => _power.Value;
            set => _power.Value = value;
        }

        #endregion

        #region HasDefaultAirTemperatureRise

        [CalculationModuleUsage(CalculationModuleType.EmissionFactorPollutant)]
        public virtual bool HasDefaultAirTemperatureRise
        {
            get => _hasDefaultAirTemperatureRise.Value;
            set => _hasDefaultAirTemperatureRise.Value = value;
        }

        #endregion

        #region Air temperature rise

        [CalculationModuleUsage(CalculationModuleType.EmissionFactorPollutant)]
        public virtual AirTemperatureRise AirTemperatureRise
        {
            get
            {
                // The flag overrides the stored value: with the flag true and 3.0 stored, the
                // getter still yields 1.5; only with the flag false is 3.0 returned.
                if (!HasDefaultAirTemperatureRise)
                {
                    return _airTemperatureRise.Value;
                }
                return DefaultAirTemperatureRise;
            }
            // The setter writes whatever the flag says, so a value set while the default is active
            // is kept and becomes visible once the flag turns false.
            set => _airTemperatureRise.Value = value;
        }

        #endregion

        #endregion

        #region DomainObject overrides

        protected override bool IsReadOnly(string propertyName)
        {
            // The literal must match the name given to _airTemperatureRise, so renaming one means
            // renaming the other.
            if (propertyName == "AirTemperatureRise")
            {
                return HasDefaultAirTemperatureRise;
            }
            return base.IsReadOnly(propertyName);
        }

        #endregion
    }
}
