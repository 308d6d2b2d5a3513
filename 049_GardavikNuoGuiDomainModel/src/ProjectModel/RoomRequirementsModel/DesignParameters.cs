/*
 * Holds per-room design options for the heat-loss and cooling-need calculations as three
 * flag-and-value pairs, each flag a bool domain property that switches its paired quantity on or
 * off. The CalculationModuleUsage attribute on each accessor tags it with the calculation module
 * it belongs to. The flags act in two places: IsRelevant reports each paired value as relevant
 * only while its flag is set, and the two summer getters also substitute a fixed value when their
 * flag is off. Every setter stores unconditionally, so values survive while a flag is off.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    
    [Serializable]
    public class DesignParameters : DomainObject
    {
        private readonly DomainProperty<bool> _hasPersonalInfluence =
            new DomainProperty<bool>(nameof(HasPersonalInfluence), false, false);

        /// <summary>
        /// Starts at zero. Its getter returns the stored value whatever HasPersonalInfluence says,
        /// unlike the two summer values below.
        /// </summary>
        private readonly DomainProperty<AirTemperatureRise> _personalInfluenceTemperatureRise =
            new DomainProperty<AirTemperatureRise>(nameof(PersonalInfluenceTemperatureRise), false,
                (AirTemperatureRise) 0.0);

        private readonly DomainProperty<bool> _hasPermittedTemperatureRiseSummer =
            new DomainProperty<bool>(nameof(HasPermittedTemperatureRiseSummer), false, false);

        /// <summary>
        /// The stored default is 2.0, but the getter reports 0.0 until
        /// HasPermittedTemperatureRiseSummer is set.
        /// </summary>
        private readonly DomainProperty<AirTemperature> _permittedTemperatureRiseSummer =
            new DomainProperty<AirTemperature>(nameof(PermittedTemperatureRiseSummer), false,
                (AirTemperature) 2.0);

        private readonly DomainProperty<bool> _hasMoistureSummer =
            new DomainProperty<bool>(nameof(HasMoistureSummer), false, false);

        /// <summary>
        /// The default of 8.0 matches the getter's fallback, so with the flag off callers read 8.0
        /// even after a different value was stored.
        /// </summary>
        private readonly DomainProperty<Humidity> _moistureSummer =
            new DomainProperty<Humidity>(nameof(MoistureSummer), false, (Humidity) 8.0);

        public DesignParameters()
        {
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual bool HasPersonalInfluence
        {
            get { return _hasPersonalInfluence.Value; }
            set { _hasPersonalInfluence.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual AirTemperatureRise PersonalInfluenceTemperatureRise
        {
            get { return _personalInfluenceTemperatureRise.Value; }
            set { _personalInfluenceTemperatureRise.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual bool HasPermittedTemperatureRiseSummer
        {
            get { return _hasPermittedTemperatureRiseSummer.Value; }
            set { _hasPermittedTemperatureRiseSummer.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual AirTemperature PermittedTemperatureRiseSummer
        {
            get
            {
                // With the flag off this returns 0.0, not the stored value. For example, storing
                // 3.0 with the flag false still reads 0.0, and setting the flag afterwards reads
                // 3.0.
                if (!HasPermittedTemperatureRiseSummer)
                {
                    return (AirTemperature) 0.0;
                }
                return _permittedTemperatureRiseSummer.Value;
            }
            set { _permittedTemperatureRiseSummer.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual bool HasMoistureSummer
        {
            get { return _hasMoistureSummer.Value; }
            set { _hasMoistureSummer.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual Humidity MoistureSummer
        {
            get
            {
                // Falls back to the same 8.0 as the stored default whenever HasMoistureSummer is
                // false, hiding any value set through the setter.
                if (!HasMoistureSummer)
                {
                    return (Humidity) 8.0;
                }
                return _moistureSummer.Value;
            }
            set { _moistureSummer.Value = value; }
        }

        /// <summary>
        /// Each paired value is relevant exactly when its flag is true. The flags themselves and
        /// all other names go to the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(PersonalInfluenceTemperatureRise):
                    return HasPersonalInfluence;

                case nameof(MoistureSummer):
                    return HasMoistureSummer;

                case nameof(PermittedTemperatureRiseSummer):
                    return HasPermittedTemperatureRiseSummer;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
