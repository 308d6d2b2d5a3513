/*
 * Holds the thermal properties of one construction material, with MaterialType deciding how those
 * properties behave. Material and PhaseChangeMaterial expose the stored conductivity, specific
 * heat and mass. Cavity reports no conductivity and fixed air-gap density and heat capacity, and a
 * heat resistance becomes the relevant value instead. The IsRelevant and IsReadOnly overrides
 * follow the same type switch, deciding which properties are shown and whether they can be edited.
 * The melting-range and enthalpy values only matter for phase change material.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// Object voor de materiaaleigenschappen.
    /// </summary>
    [Serializable]
    public class MaterialData : DataContainerBase
    {
        #region Properties
        /// <summary>
        /// Maximaal toegestane warmtegeleiding.
        /// </summary>
        public static readonly HeatConductivity MaxHeatConductivity = (HeatConductivity)400;

        /// <summary>
        /// Minimaal toegestane warmteweerstand.
        /// </summary>
        public static readonly HeatResistance MinHeatResistance = (HeatResistance)0.001;

        /// <summary>
        /// Fixed values that the SpecificMass and SpecificHeat getters return for a Cavity, in
        /// place of the stored fields.
        /// </summary>
        public static readonly SpecificMass SpecificMassAirGap = (SpecificMass)1;
        public static readonly SpecificHeat SpecificHeatAirGap = (SpecificHeat)1000;

        private readonly DomainProperty<ConstructionMaterialType> _materialType;
        private readonly DomainProperty<HeatConductivity> _heatConductivity;
        /// <summary>
        /// Starts at MinHeatResistance, 0.001, so a cavity has a nonzero resistance before anything
        /// is entered.
        /// </summary>
        private readonly DomainProperty<HeatResistance> _heatResistance = new DomainProperty<HeatResistance>(nameof(HeatResistance), false, MinHeatResistance);
        private readonly DomainProperty<SpecificHeat> _specificHeat;
        private readonly DomainProperty<SpecificMass> _specificMass;
        private readonly DomainProperty<MaterialSymbol> _materialSymbol = new DomainProperty<MaterialSymbol>(nameof(MaterialSymbol), false);

        private readonly DomainProperty<string> _phaseChangeMaterialType =
            new DomainProperty<string>(nameof(PhaseChangeMaterialType), false);

        /// <summary>
        /// Default enthalpy is 150000; the next two fields give a default melting range from 23 to
        /// 26.
        /// </summary>
        private readonly DomainProperty<double> _enthalpyOfFusion = new DomainProperty<double>(nameof(EnthalpyOfFusion), false, 150000);

        private readonly DomainProperty<double> _minimumTemperatureMeltingRange = new DomainProperty<double>(nameof(MinimumTemperatureMeltingRange), false, 23);

        private readonly DomainProperty<double> _maximumTemperatureMeltingRange = new DomainProperty<double>(nameof(MaximumTemperatureMeltingRange), false, 26);

        /// <summary>
        /// Builds an ordinary Material with MaxHeatConductivity, 400, and zero specific heat and
        /// specific mass.
        /// </summary>
        public MaterialData()
            : this(ConstructionMaterialType.Material, MaxHeatConductivity, (SpecificHeat)0d, (SpecificMass)0d) { }

        /// <summary>
        /// Only these four properties take their starting values from the arguments; the rest use
        /// the defaults in their field initialisers.
        /// </summary>
        public MaterialData(ConstructionMaterialType materialType, HeatConductivity heatConductivity, SpecificHeat specificHeat, SpecificMass specificMass)
        {
            _materialType = new DomainProperty<ConstructionMaterialType>(nameof(MaterialType), false, materialType);
            _heatConductivity = new DomainProperty<HeatConductivity>(nameof(HeatConductivity), false, heatConductivity);
            _specificHeat = new DomainProperty<SpecificHeat>(nameof(SpecificHeat), false, specificHeat);
            _specificMass = new DomainProperty<SpecificMass>(nameof(SpecificMass), false, specificMass);
        }

        public virtual ConstructionMaterialType MaterialType
        {
            get => _materialType.Value;
            set => _materialType.Value = value;
        }

        /// <summary>
        /// Waarde die beschrijft hoe goed een opaak oppervlak warmte geleidt.
        /// </summary>
        public virtual HeatConductivity HeatConductivity
        {
            get => _heatConductivity.Value;
            set => _heatConductivity.Value = value;
        }

        /// <summary>
        /// Waarde die beschrijft hoe goed een opaak oppervlak isoleert.
        /// </summary>
        public virtual HeatResistance HeatResistance
        {
            get => _heatResistance.Value;
            set => _heatResistance.Value = value;
        }

        /// <summary>
        /// Material and PhaseChangeMaterial give true and Cavity gives false. Any other enum value
        /// throws InvalidOperationException, and so does every property or override that calls
        /// this.
        /// </summary>
        public virtual bool HasHeatConductivity
        {
            get
            {
                switch (MaterialType)
                {
                    case ConstructionMaterialType.Material:
                    case ConstructionMaterialType.PhaseChangeMaterial:
                        return true;
                    case ConstructionMaterialType.Cavity:
                        return false;
                    default:
                        throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, MaterialType));
                }
            }
        }

        /// <summary>
        /// Het soortelijk gewicht van een materiaal. Het soortelijk gewicht is het gewicht van eenheid van volume.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.CoolingLoad | CalculationModuleType.TemperatureExceedance)]
        public virtual SpecificMass SpecificMass
        {
            // For a Cavity the stored value is ignored and SpecificMassAirGap, 1, is returned.
            get
            {
                switch (MaterialType)
                {
                    case ConstructionMaterialType.Material:
                    case ConstructionMaterialType.PhaseChangeMaterial:
                        return _specificMass.Value;
                    case ConstructionMaterialType.Cavity:
                        return SpecificMassAirGap;
                    default:
                        throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, MaterialType));
                }
            }
            // The setter always writes the stored field, even for a Cavity, so a value entered
            // then is hidden until the type changes back.
            set => _specificMass.Value = value;
        }

        /// <summary>
        /// De energie die nodig is om 1 kg stof 1 °C te verwarmen.
        /// De dimensie van de soortelijke warmtecapaciteit is Joule per kilogram graden Celsius [J/kg.°C]
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.CoolingLoad | CalculationModuleType.TemperatureExceedance)]
        public virtual SpecificHeat SpecificHeat
        {
            // Follows the same switch as SpecificMass: a Cavity returns SpecificHeatAirGap, 1000,
            // instead of the stored value.
            get
            {
                switch (MaterialType)
                {
                    case ConstructionMaterialType.Material:
                    case ConstructionMaterialType.PhaseChangeMaterial:
                        return _specificHeat.Value;
                    case ConstructionMaterialType.Cavity:
                        return SpecificHeatAirGap;
                    default:
                        throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, MaterialType));
                }
            }
            // As with SpecificMass, a value set while the type is Cavity is stored but not
            // returned.
            set => _specificHeat.Value = value;
        }

        /// <summary>
        /// Het type standaardmateriaal.
        /// </summary>
        public virtual MaterialSymbol MaterialSymbol
        {
            get => _materialSymbol.Value;
            set => _materialSymbol.Value = value;
        }

        /// <summary>
        /// Het type faseveranderingsmateriaal.
        /// </summary>
        public virtual string PhaseChangeMaterialType
        {
            get => _phaseChangeMaterialType.Value;
            set => _phaseChangeMaterialType.Value = value;
        }

        /// <summary>
        /// De standaardwaarde die aangeeft hoeveel energie een stof opneemt bij smelten of vrijgeeft bij stollen.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.TemperatureExceedance)]
        public virtual double EnthalpyOfFusion
        {
            get => _enthalpyOfFusion.Value;
            set => _enthalpyOfFusion.Value = value;
        }

        /// <summary>
        /// Het minimum van het temperatuursbereik waarbij het faseveranderingsmateriaal smelt en stolt.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.TemperatureExceedance)]
        public virtual double MinimumTemperatureMeltingRange
        {
            get => _minimumTemperatureMeltingRange.Value;
            set => _minimumTemperatureMeltingRange.Value = value;
        }

        /// <summary>
        /// Het maximum van het temperatuursbereik waarbij het faseveranderingsmateriaal smelt en stolt.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.TemperatureExceedance)]
        public virtual double MaximumTemperatureMeltingRange
        {
            get => _maximumTemperatureMeltingRange.Value;
            set => _maximumTemperatureMeltingRange.Value = value;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Conductivity, specific heat and specific mass are shown only for types with a
        /// conductivity, and heat resistance only for Cavity. For example, switching a Material to
        /// Cavity hides HeatConductivity and shows HeatResistance.
        /// </summary>
        protected override bool IsRelevant([NotNull] [LocalizationRequired(false)] string propertyName)
        {
            switch (propertyName)
            {
                case nameof(HeatConductivity): return HasHeatConductivity;
                case nameof(HeatResistance): return !HasHeatConductivity;
                case nameof(SpecificHeat): return HasHeatConductivity;
                case nameof(SpecificMass): return HasHeatConductivity;
                // The four phase-change fields share one rule and are relevant only when
                // MaterialType is PhaseChangeMaterial.
                case nameof(EnthalpyOfFusion):
                case nameof(PhaseChangeMaterialType):
                case nameof(MinimumTemperatureMeltingRange):
                case nameof(MaximumTemperatureMeltingRange):
                    return MaterialType == ConstructionMaterialType.PhaseChangeMaterial;

                default: return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// For phase change material the four thermal properties become read-only, while Material
        /// and Cavity leave them editable.
        /// </summary>
        protected override bool IsReadOnly([NotNull] [LocalizationRequired(false)] string propertyName)
        {
            switch (propertyName)
            {
                case nameof(HeatConductivity):
                case nameof(HeatResistance):
                case nameof(SpecificHeat):
                case nameof(SpecificMass): return MaterialType == ConstructionMaterialType.PhaseChangeMaterial;

                default: return base.IsReadOnly(propertyName);
            }
        }

        #endregion
    }
}
