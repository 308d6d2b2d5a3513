/*
 * Holds the cold storage settings of a cold generator: a ground water flow rate for the
 * CoonCalculation module, a fixed electricity energy carrier and a back-link to the owning
 * generator data. The back-link drives relevance, since every property is hidden when that
 * generator reports no cold storage. Equality compares only the flow rate, within a small absolute
 * tolerance.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class ColdStorageData : Library.DomainObject.DomainObject
    {
        /// <summary>
        /// Absolute tolerance for flow-rate equality: rates 0.000004 apart compare equal, while
        /// rates 0.00002 apart do not.
        /// </summary>
        private const double EqualsTolerance = 0.00001;
        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        public ColdStorageData()
            : this(null) {}

        public ColdStorageData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
        }

        [Persistence(false)]
        public virtual GeneratorDataBase GeneratorData
        {
            get { return _generatorData.Value; }
            set { _generatorData.Value = value; }
        }

        #region CoonCalculationModule
        private readonly DomainProperty<FlowRateInMeter3PerSecond> _groundWaterFlowRate =
            new DomainProperty<FlowRateInMeter3PerSecond>("GroundWaterFlowRate", false, 0);

        [CalculationModuleUsage(CalculationModuleType.CoonCalculation)]
        public virtual FlowRateInMeter3PerSecond GroundWaterFlowRate
        {
            get { return _groundWaterFlowRate.Value; }
            set { _groundWaterFlowRate.Value = value; }
        }
        #endregion

        public virtual EnergyCarrier EnergyCarrier
        {
            get { return EnergyCarrier.Electricity; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Precondition: GeneratorData must be a non-null ColdGeneratorData, or the cast
            // throws. An object built with the parameterless constructor therefore cannot answer
            // relevance until GeneratorData is assigned.
            if (((ColdGeneratorData)GeneratorData).HasColdStorage == false)
            {
                return false;
            }
            return base.IsRelevant(propertyName);
        }

        #region Equals

        public virtual bool Equals(ColdStorageData other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // GeneratorData is not part of equality, so cold storages of different generators
            // compare equal when their flow rates match.
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(ColdStorageData other)
        {
            return Math.Abs(GroundWaterFlowRate - other.GroundWaterFlowRate) < EqualsTolerance;
        }

        #endregion
    }
}
