/*
 * Holds the settings of a combined heat and power unit, with each value kept in a named
 * DomainProperty that has a default and is exposed through a virtual property. Which values count
 * as relevant depends on the linked generator data. Nothing is relevant when the generator has no
 * combined heat power. The two conversion numbers are relevant only when they are user-defined,
 * and the label flag only for a micro unit. Equals builds on IsRelevant, so GeneratorData,
 * including its Generator chain, must be non-null before IsRelevant, IsMicroChp or Equals is
 * called.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class ChpData : DomainObject
    {
        private readonly DomainProperty<bool> _compliesToHreLabel = new DomainProperty<bool>("CompliesToHreLabel", false, false);

        private readonly DomainProperty<Efficiency> _electricalConversionNumber 
            = new DomainProperty<Efficiency>("ElectricalConversionNumber", false, (Efficiency)1.0);

        private readonly DomainProperty<PowerInKiloWatt> _electricalPower
            = new DomainProperty<PowerInKiloWatt>("ElectricalPower", false, (PowerInKiloWatt)10.0);

        private readonly DomainProperty<bool> _hasUserDefinedConversionNumbers 
            = new DomainProperty<bool>("HasUserDefinedConversionNumbers", false, false);

        /// <summary>
        /// Unlike the other fields, this one has no inline initialiser, because its starting value
        /// comes from the constructor argument.
        /// </summary>
        private readonly DomainProperty<GeneratorDataBase> _generatorData;

        private readonly DomainProperty<Efficiency> _thermalConversionNumber
            = new DomainProperty<Efficiency>("ThermalConversionNumber", false, (Efficiency)1.0);

        private readonly DomainProperty<int> _yearOfBuild
            = new DomainProperty<int>("YearOfBuild", false, 2000);

        /// <summary>
        /// Chains with null generator data, and every other property keeps its declared default.
        /// </summary>
        public ChpData()
            : this(null)
        {
        }

        public ChpData(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
        }

        [CalculationModuleUsage(CalculationModuleType.SystemSizing)]
        public virtual int YearOfBuild
        {
            get => _yearOfBuild.Value;
            set => _yearOfBuild.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual bool HasUserDefinedConversionNumbers
        {
            get => _hasUserDefinedConversionNumbers.Value;
            set => _hasUserDefinedConversionNumbers.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual Efficiency ThermalConversionNumber
        {
            get => _thermalConversionNumber.Value;
            set => _thermalConversionNumber.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputUnitChp)]
        public virtual Efficiency ElectricalConversionNumber
        {
            get => _electricalConversionNumber.Value;
            set => _electricalConversionNumber.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputUnitChp)]
        public virtual PowerInKiloWatt ElectricalPower
        {
            get => _electricalPower.Value;
            set => _electricalPower.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyOutputUnitChp)]
        public virtual bool CompliesToHreLabel
        {
            get => _compliesToHreLabel.Value;
            set => _compliesToHreLabel.Value = value;
        }

        [Persistence(false)]
        [CalculationModuleUsage(CalculationModuleType.EnergyOutputCooling)]
        public virtual GeneratorDataBase GeneratorData
        {
            get => _generatorData.Value;
            set => _generatorData.Value = value;
        }

        /// <summary>
        /// True only when the generator's system use is Individual and the electrical power is at
        /// most 2.0. With the default power of 10.0 it is false, so CompliesToHreLabel stays
        /// irrelevant until the power is lowered.
        /// </summary>
        public virtual bool IsMicroChp => GeneratorData.Generator.GenerationData.SystemUse == SystemIntegrationType.Individual && ElectricalPower <= 2.0;

        /// <summary>
        /// Fixed to gas for every instance, whatever the generator data says.
        /// </summary>
        public virtual EnergyCarrier EnergyCarrier => EnergyCarrier.Gas;

        /// <summary>
        /// Controls which properties are relevant, based on the generator data, the user-defined
        /// flag and the micro-unit test.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            // This early return overrides every property name, including those the base class
            // would report as relevant.
            if (!GeneratorData.HasCombinedHeatPower)
                return false;

            switch (propertyName)
            {
                case nameof(ThermalConversionNumber):
                case nameof(ElectricalConversionNumber):
                    // The electrical and thermal conversion numbers only matter when the user has
                    // chosen to enter them.
                    return HasUserDefinedConversionNumbers;
                case nameof(CompliesToHreLabel):
                    return IsMicroChp;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        public virtual bool Equals(ChpData other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Two distinct instances are equal when their relevant values match. GeneratorData
            // itself is never compared.
            return HasEqualProperties(other);
        }

        private bool HasEqualProperties(ChpData other)
        {
            // Relevance is judged on this instance only. For example, if
            // HasUserDefinedConversionNumbers is false on both sides, units with thermal numbers
            // 0.5 and 0.8 still compare equal. Because the user-defined flag is compared first,
            // both sides agree on it by the time relevance is checked.
            return YearOfBuild == other.YearOfBuild
                && HasUserDefinedConversionNumbers == other.HasUserDefinedConversionNumbers
                && ElectricalPower == other.ElectricalPower
                && (!IsRelevant(nameof(ThermalConversionNumber)) || ThermalConversionNumber == other.ThermalConversionNumber)
                && (!IsRelevant(nameof(ElectricalConversionNumber)) || ElectricalConversionNumber == other.ElectricalConversionNumber)
                && (!IsRelevant(nameof(CompliesToHreLabel)) || CompliesToHreLabel == other.CompliesToHreLabel);
        }
    }
}
