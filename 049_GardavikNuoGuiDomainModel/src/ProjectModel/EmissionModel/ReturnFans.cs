/*
 * Holds return-fan data tied to an owning FansSystem. Four fan properties count as relevant only
 * while that system's air handling unit has mechanical air exhaust, and every other property falls
 * back to the relevance rules inherited from Fans.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.EnergyPerformance | CalculationModuleType.QKlima)]
    public class ReturnFans : Fans
    {
        private readonly DomainProperty<FansSystem> _fansSystem;
        
        /// <summary>
        /// The parameterless constructor passes a null system, so FansSystem and its Ahu must be
        /// set before IsRelevant is asked about NumberOfFans, Power, HasDefaultAirTemperatureRise
        /// or AirTemperatureRise.
        /// </summary>
        public ReturnFans()
          : this(null)
        {
        }

        public ReturnFans(FansSystem fansSystem)
        {
            _fansSystem = new DomainProperty<FansSystem>("FansSystem", false, fansSystem);
        }

        [Persistence(false)]
        public virtual FansSystem FansSystem
        {
            get => _fansSystem.Value;
            set => _fansSystem.Value = value;
        }

        protected override bool IsRelevant(string propertyName)
        {
            if (propertyName == "NumberOfFans" || propertyName == "Power" || propertyName == "HasDefaultAirTemperatureRise" || propertyName == "AirTemperatureRise")
                return FansSystem.Ahu.HasMechanicalAirExhaust;
            return base.IsRelevant(propertyName);
        }
    }
}
