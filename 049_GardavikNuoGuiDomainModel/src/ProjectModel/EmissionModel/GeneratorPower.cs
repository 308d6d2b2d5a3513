/*
 * Holds the power and efficiency settings of one generator as named domain properties, each with a
 * default, and decides which settings apply to a given calculation module. The public properties
 * read and write the backing DomainProperty fields, except that the Power getter returns a fixed
 * ceiling while the unlimited flag is set. Relevance has two layers: IsRelevant checks generator
 * kind and the user-defined flag, and IsRelevantForModule checks the base class and then
 * per-module rules. The two Get methods combine both layers with the stored value. Most rules
 * dereference the Generator back-reference, so it must be set before relevance is queried.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class GeneratorPower : DomainObject
    {
        /// <summary>
        /// Unlike the other fields, this one is created in the constructor, because its initial
        /// value is the generator passed in.
        /// </summary>
        private readonly DomainProperty<Generator> _generator;

        /// <summary>
        /// Defaults to PartLoad, so GetHasPartLoadEfficiency is true for a new object whenever the
        /// property is relevant.
        /// </summary>
        private readonly DomainProperty<EfficiencyType> _efficiencyTypeBuildingSimulation = new DomainProperty<EfficiencyType>("EfficiencyTypeBuildingSimulation", false, EfficiencyType.PartLoad);

        private readonly DomainProperty<bool> _hasUserDefinedEfficiency = new DomainProperty<bool>("HasUserDefinedEfficiency", false, false);

        private readonly DomainProperty<Efficiency> _nominalEfficiency = new DomainProperty<Efficiency>("NominalEfficiency", false, DefaultNominalEfficiency);

        private readonly DomainProperty<WaterTemperature> _nominalSourceTemperature = new DomainProperty<WaterTemperature>("NominalSourceTemperature", false, DefaultNominalSourceTemperature);

        /// <summary>
        /// The stored name is "NominalSupplyTemperature", separate from _supplyTemperature below.
        /// </summary>
        private readonly DomainProperty<WaterTemperature> _nominalSupplyTemperature = new DomainProperty<WaterTemperature>("NominalSupplyTemperature", false, DefaultNominalSupplyTemperature);

        /// <summary>
        /// Power defaults to the unlimited ceiling, and PowerIsUnlimited defaults to true, so a new
        /// object reports unlimited power until both are changed.
        /// </summary>
        private readonly DomainProperty<PowerInKiloWatt> _power = new DomainProperty<PowerInKiloWatt>("Power", false, UnlimitedPower);
        private readonly DomainProperty<bool> _powerIsUnlimited = new DomainProperty<bool>("PowerIsUnlimited", false, true);

        private readonly DomainProperty<WaterTemperature> _referenceSourceTemperature = new DomainProperty<WaterTemperature>("ReferenceSourceTemperature", false, DefaultReferenceSourceTemperature);

        private readonly DomainProperty<WaterTemperature> _supplyTemperature = new DomainProperty<WaterTemperature>("SupplyTemperature", false, DefaultSupplyTemperature);

        private readonly DomainProperty<Efficiency> _userDefinedBuildingCoolingEfficiency = new DomainProperty<Efficiency>("UserDefinedBuildingCoolingEfficiency", false, DefaultUserDefinedBuildingCoolingEfficiency);

        private readonly DomainProperty<Efficiency> _userDefinedDhwEfficiency = new DomainProperty<Efficiency>("UserDefinedDhwEfficiency", false, DefaultUserDefinedDhwEfficiency);

        private readonly DomainProperty<Efficiency> _userDefinedEfficiency = new DomainProperty<Efficiency>("UserDefinedEfficiency", false, DefaultUserDefinedEfficiency);
        /// <summary>
        /// The instance field initializers above use these static defaults. The statics are
        /// initialized when the type is initialized, before any instance is built, so declaring
        /// them later in the file is harmless.
        /// </summary>
        private static readonly PowerInKiloWatt UnlimitedPower = (PowerInKiloWatt) 9999.9d;
        private static readonly WaterTemperature DefaultSupplyTemperature = (WaterTemperature) 35d;
        private static readonly WaterTemperature DefaultNominalSupplyTemperature = (WaterTemperature) 35d;
        private static readonly WaterTemperature DefaultNominalSourceTemperature = (WaterTemperature) 7d;
        private static readonly WaterTemperature DefaultReferenceSourceTemperature = (WaterTemperature) 7d;
        /// <summary>
        /// The nominal efficiency defaults to 3 and the building cooling efficiency to 2, while the
        /// general and DHW user-defined efficiencies default to 1.
        /// </summary>
        private static readonly Efficiency DefaultNominalEfficiency = (Efficiency) 3d;
        private static readonly Efficiency DefaultUserDefinedEfficiency = (Efficiency) 1d;
        private static readonly Efficiency DefaultUserDefinedDhwEfficiency = (Efficiency) 1d;
        private static readonly Efficiency DefaultUserDefinedBuildingCoolingEfficiency = (Efficiency) 2d;

        #region Constructors and Destructor

        /// <summary>
        /// Chains to the other constructor with a null generator, so Generator must be assigned
        /// before any relevance check runs.
        /// </summary>
        public GeneratorPower()
            : this(null)
        {
        }

        public GeneratorPower(Generator generator)
        {
            _generator = new DomainProperty<Generator>("Generator", false, generator);
        }

        #endregion

        #region Public Properties

        public virtual bool PowerIsUnlimited
        {
            get { return _powerIsUnlimited.Value; }
            set { _powerIsUnlimited.Value = value; }
        }

        /// <summary>
        /// Setting Power always stores the value, but the getter only returns it while
        /// PowerIsUnlimited is false. For example, after setting Power to 50 the getter returns
        /// 9999.9 until the flag is cleared, and then it returns 50.
        /// </summary>
        public virtual PowerInKiloWatt Power
        {
            get
            {
                if (!PowerIsUnlimited)
                {
                    return _power.Value;
                }
                return UnlimitedPower;
            }
            set { _power.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual EfficiencyType EfficiencyTypeBuildingSimulation
        {
            get { return _efficiencyTypeBuildingSimulation.Value; }
            set { _efficiencyTypeBuildingSimulation.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CalculationEngine)]
        public virtual WaterTemperature SupplyTemperature
        {
            get { return _supplyTemperature.Value; }
            set { _supplyTemperature.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual WaterTemperature NominalSupplyTemperature
        {
            get { return _nominalSupplyTemperature.Value; }
            set { _nominalSupplyTemperature.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual WaterTemperature NominalSourceTemperature
        {
            get { return _nominalSourceTemperature.Value; }
            set { _nominalSourceTemperature.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual WaterTemperature ReferenceSourceTemperature
        {
            get { return _referenceSourceTemperature.Value; }
            set { _referenceSourceTemperature.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual Efficiency NominalEfficiency
        {
            get { return _nominalEfficiency.Value; }
            set { _nominalEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CalculationEngine | CalculationModuleType.BuildingSimulation)]
        public virtual bool HasUserDefinedEfficiency
        {
            get { return _hasUserDefinedEfficiency.Value; }
            set { _hasUserDefinedEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CalculationEngine | CalculationModuleType.BuildingSimulation)]
        public virtual Efficiency UserDefinedEfficiency
        {
            get { return _userDefinedEfficiency.Value; }
            set { _userDefinedEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CalculationEngine)]
        public virtual Efficiency UserDefinedDhwEfficiency
        {
            get { return _userDefinedDhwEfficiency.Value; }
            set { _userDefinedDhwEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CalculationEngine)]
        public virtual Efficiency UserDefinedBuildingCoolingEfficiency
        {
            get { return _userDefinedBuildingCoolingEfficiency.Value; }
            set { _userDefinedBuildingCoolingEfficiency.Value = value; }
        }

        /// <summary>
        /// The back-reference carries Persistence(false), unlike the settings above.
        /// </summary>
        [Persistence(false)]
        public virtual Generator Generator
        {
            get { return _generator.Value; }
            set { _generator.Value = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only if the flag is set, the property is relevant in general (the generator
        /// is not CHP), and the property is relevant for the module. The module checks are
        /// evaluated first and short-circuit before the stored flag is read.
        /// </summary>
        public virtual bool GetHasUserDefinedEfficiency(CalculationModuleType module)
        {
            return IsRelevantForModule(module, ExposedDataType.None, "HasUserDefinedEfficiency") && IsRelevant("HasUserDefinedEfficiency") && HasUserDefinedEfficiency;
        }

        /// <summary>
        /// Unlike the method above, this ignores the user-defined flag: the result depends only on
        /// relevance and on the stored type being PartLoad. IsRelevantForModule calls it itself for
        /// several BuildingSimulation properties.
        /// </summary>
        public virtual bool GetHasPartLoadEfficiency(CalculationModuleType module)
        {
            return IsRelevantForModule(module, ExposedDataType.None, "EfficiencyTypeBuildingSimulation") && IsRelevant("EfficiencyTypeBuildingSimulation") && EfficiencyTypeBuildingSimulation == EfficiencyType.PartLoad;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Module-independent relevance. The three user-defined efficiency values each require that
        /// HasUserDefinedEfficiency is relevant and set, and then a generator capability specific
        /// to each value.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "HasUserDefinedEfficiency":
                    // A CHP generator makes HasUserDefinedEfficiency irrelevant, and through the
                    // cases below it also makes all three user-defined efficiency values
                    // irrelevant.
                    return !Generator.IsChpGenerator;

                case "UserDefinedEfficiency":
                    // The general user-defined efficiency applies only to room heating or cooling
                    // devices.
                    return IsRelevant("HasUserDefinedEfficiency")
                           && HasUserDefinedEfficiency
                           //voor andere generators dan CHP zou deze regel niet hoeven. Als voor die generator userdefined true was dan zou de HasUserDefinedEfficiecny:PropertyIsRelevant self al false zijn
                           && (Generator.IsRoomHeatingDevice || Generator.IsCoolingDevice);

                case "UserDefinedDhwEfficiency":
                    return IsRelevant("HasUserDefinedEfficiency")
                           && HasUserDefinedEfficiency
                           //voor andere generators dan CHP zou deze regel niet hoeven. Als voor die generator userdefined true was dan zou de HasUserDefinedEfficiecny:PropertyIsRelevant self al false zijn
                           && Generator.IsDomesticHotWaterDevice;

                // The building cooling value needs the combined DHW booster heat pump, boiler
                // heating and building cooling configuration.
                case "UserDefinedBuildingCoolingEfficiency":
                    return IsRelevant("HasUserDefinedEfficiency")
                           && HasUserDefinedEfficiency
                           //voor andere generators dan CHP zou deze regel niet hoeven. Als voor die generator userdefined true was dan zou de HasUserDefinedEfficiecny:PropertyIsRelevant self al false zijn
                           && Generator.IsDhwBoosterHeatPumpBoilerHeatingSystemAndBuildingCooling;
                default:
                    // Any other property name falls back to the base class rules.
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// The base result acts as a gate: if it is false, the method returns false without
        /// applying any rule here.
        /// </summary>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            bool isRelevant = base.IsRelevantForModule(modules, exposedTypes, propertyName);
            if (isRelevant)
            {
                // The result is reset, so a property not named in a switch is irrelevant even when
                // the base allowed it.
                isRelevant = false;
                // CalculationEngine rules are checked first, and a positive result returns at
                // once. A negative result falls through to the BuildingSimulation rules, so when
                // both modules are requested, either one can make a property relevant.
                if (modules.IsRelevant(CalculationModuleType.CalculationEngine))
                {
                    switch (propertyName)
                    {
                        case "PowerIsUnlimited":
                            isRelevant = true;
                            break;
                        case "Power":
                            isRelevant = !PowerIsUnlimited;
                            break;
                        case "SupplyTemperature":
                            isRelevant = Generator.IsRoomHeatingHeatPump;
                            break;
                        case "HasUserDefinedEfficiency":
                        case "UserDefinedEfficiency":
                                isRelevant = !Generator.IsGasMotorDriven; //Bug [14949] userdefinedefficiency is niet relevant voor gas motor driven heat pump
                            break;
                        case "UserDefinedDhwEfficiency":
                        case "UserDefinedBuildingCoolingEfficiency":
                            isRelevant = true;
                            break;
                    }

                    // For example, with both modules requested, Power with PowerIsUnlimited false
                    // returns true here. With the flag true, both branches yield false.
                    if (isRelevant)
                    {
                        return true;
                    }
                }
                // Property names missing from this switch keep whatever the CalculationEngine
                // branch left, which is false at this point.
                if (modules.IsRelevant(CalculationModuleType.BuildingSimulation))
                {
                    switch (propertyName)
                    {
                        case "PowerIsUnlimited":
                            // DHW generators never expose the unlimited flag or a power value in
                            // the building simulation.
                            isRelevant = !(Generator.Type == GeneratorType.DomesticHotWaterGenerator);
                            break;
                        case "Power":
                            isRelevant = (Generator.Type != GeneratorType.DomesticHotWaterGenerator && !PowerIsUnlimited);
                            break;
                        case "EfficiencyTypeBuildingSimulation":
                            // Returns directly rather than through isRelevant. The efficiency type
                            // only matters for boilers, heat pumps and chillers with a finite
                            // power.
                            return (Generator.IsRoomHeatingBoiler || Generator.IsRoomHeatingHeatPump || Generator.IsChiller) && !PowerIsUnlimited;
                        case "NominalSupplyTemperature":
                        case "NominalSourceTemperature":
                        case "NominalEfficiency":
                            // The nominal temperature and efficiency values apply only to heat
                            // pumps and chillers whose efficiency type is PartLoad. That check
                            // re-enters this method under BuildingSimulation for the efficiency
                            // type.
                            isRelevant = (Generator.IsRoomHeatingHeatPump || Generator.IsChiller)
                                         && GetHasPartLoadEfficiency(CalculationModuleType.BuildingSimulation);
                            break;
                        case "ReferenceSourceTemperature":
                            // The reference source temperature is excluded for air-water units,
                            // which are read from HeatPumpData for heat pumps and from
                            // ColdGeneratorData for chillers.
                            isRelevant = ((Generator.IsRoomHeatingHeatPump && !Generator.HeatPumpData.IsAirWaterHeatPump)
                                          || (Generator.IsChiller && !Generator.ColdGeneratorData.IsAirWaterHeatPump))
                                         && GetHasPartLoadEfficiency(CalculationModuleType.BuildingSimulation);
                            break;
                        case "HasUserDefinedEfficiency":
                        case "UserDefinedEfficiency":
                            // External heat and cold sources never take a user-defined efficiency
                            // here, and part-load efficiency excludes it. The part-load check
                            // receives the full module set, but its property only matches in the
                            // BuildingSimulation branch, so the call cannot recurse further.
                            isRelevant = (!Generator.IsExternalHeatSource && !Generator.IsExternalColdSource)
                                         && !GetHasPartLoadEfficiency(modules);
                            break;
                    }
                }
            }
            // Reached after the BuildingSimulation branch, or when the base result was false.
            return isRelevant;
        }
        #endregion
    }
}
