/*
 * Holds the boiler type of a domestic hot water gas boiler, reports Gas as its fixed energy
 * carrier and keeps a back-link to the owning generator data. Every property's relevance hinges on
 * the generator reporting a gas boiler. Equality, by contrast, compares only the boiler type and
 * ignores relevance.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class DhwGasBoilerData : Library.DomainObject.DomainObject
    {
        /// <summary>
        /// Starts at DhwBoilerType.None until a type is chosen.
        /// </summary>
        private readonly DomainProperty<DhwBoilerType> _dhwBoilerType = new DomainProperty<DhwBoilerType>("DhwBoilerType", false, DhwBoilerType.None);

        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        public DhwGasBoilerData()
            : this(null) {}

        public DhwGasBoilerData(GeneratorDataBase generatorData)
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
        [CalculationModuleUsage(CalculationModuleType.CoonCalculation)]
        public virtual DhwBoilerType DhwBoilerType
        {
            get { return _dhwBoilerType.Value; }
            set { _dhwBoilerType.Value = value; }
        }
        #endregion


        public virtual EnergyCarrier EnergyCarrier
        {
            get { return EnergyCarrier.Gas; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Reads HasGasBoiler directly on GeneratorDataBase, so no cast is needed, but
            // GeneratorData must be set; the parameterless constructor leaves it null.
            if (GeneratorData.HasGasBoiler == false)
            {
                return false;
            }
            return base.IsRelevant(propertyName);
        }

        #region Equals

        public virtual bool Equals(DhwGasBoilerData other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(DhwGasBoilerData other)
        {
            // Unlike DhwGasBoilerCollectiveDirectData, this class compares its property even when
            // it is irrelevant, and GeneratorData is ignored.
            return DhwBoilerType == other.DhwBoilerType;
        }

        #endregion
    }
}
