/*
 * Supply-side fans belonging to a FansSystem, used in the emission balance calculation. They add
 * relevance rules to the inherited Fans properties. The fan count, power and air temperature rise
 * settings matter only when the system's Ahu has mechanical air supply. The two temperature rise
 * settings are additionally tied to the Ventilation calculation module.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.EmissionBalance)]
    public class SupplyFans : Fans {
        #region Private fields

        private readonly DomainProperty<FansSystem> _fansSystem;

        #endregion Private fields

        #region Constructors

        public SupplyFans()
            : this(null) {
        }

        /// <summary>
        /// The owning system is held in a DomainProperty. The parameterless constructor leaves it
        /// null, so FansSystem and its Ahu must be set before IsRelevant is asked about the fan
        /// properties.
        /// </summary>
        public SupplyFans(FansSystem fansSystem) {
            _fansSystem = new DomainProperty<FansSystem>("FansSystem", false, fansSystem);
        }

        #endregion Constructors

        #region Public properties

        [Persistence(false)]
        public virtual FansSystem FansSystem {
            get { return _fansSystem.Value; }
            set { _fansSystem.Value = value; }
        }

        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName) {
            // For the two temperature rise names, relevance depends only on whether the helper
            // reports Ventilation as relevant to the requested modules. exposedTypes is ignored
            // for these names.
            if ((propertyName == "AirTemperatureRise") || (propertyName == "HasDefaultAirTemperatureRise")) {
                return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.Ventilation);
            }

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }

        protected override bool IsRelevant(string propertyName) {
            // These names depend on FansSystem.Ahu.HasMechanicalAirSupply, which walks from the
            // owning system to its Ahu. Any other name defers to the base rules.
            if ((propertyName == "NumberOfFans") || (propertyName == "Power") || (propertyName == "HasDefaultAirTemperatureRise") || (propertyName == "AirTemperatureRise")) {
                return FansSystem.Ahu.HasMechanicalAirSupply;
            }

            return base.IsRelevant(propertyName);
        }

        #endregion Public properties
    }
}
