/*
 * Builds the XML CoolingSystem element for one cooling system of a building, for the EPG
 * calculation engine. The constructor resolves the calculation through three ParentExport levels
 * and fetches the system's unique number. It also stores whether the building is residential,
 * non-residential or existing, and those flags decide which optional nodes are written.
 * GetCoolingSystemSection is the entry point: it appends Number, then the supply, distribution and
 * generation sections in that order, each built from the matching part of the EpgCoolingSystem.
 * Switch-based helpers convert domain enums to the engine's integer codes, and a value without a
 * code throws ArgumentOutOfRangeException, which aborts the export.
 */
using System;
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// One instance is created per cooling system under a BuildingExport. Every property has a
    /// private setter and is assigned only in the constructor.
    /// </summary>
    internal class CoolingSystemExport
    {
        /// <summary>
        /// Calculation must be assigned before CoolingSystemNumber and the three building flags,
        /// because all of them go through Calculation.Support. The flags are read from the current
        /// project's current variant at construction time, so a variant switched afterwards is not
        /// reflected by this instance.
        /// </summary>
        public CoolingSystemExport(BuildingExport parentExport, EpgCoolingSystem coolingSystem)
        {
            ParentExport = parentExport;
            // The calculation sits three parent levels up from this export; a null at any of those
            // levels throws here.
            Calculation = ParentExport.ParentExport.ParentExport.Calculation;
            CoolingSystem = coolingSystem;
            // The number comes from Calculation.Support rather than from the cooling system
            // itself, and is written as the section's Number node.
            CoolingSystemNumber = Calculation.Support.GetUniqueEpgCoolingSystemNumber(CoolingSystem);

            IsResidential = Calculation.Support.CalculatedBuilding.IsResidential(Calculation.CurrentProject.CurrentVariant);
            // IsNonResidential decides whether the distribution section gets a Koelmiddel node.
            IsNonResidential = Calculation.Support.CalculatedBuilding.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
            // IsExistingBuilding decides whether gas-motor compression chillers get a
            // BouwjaarGasmotor node.
            IsExistingBuilding = Calculation.Support.CalculatedBuilding.IsExisting(Calculation.CurrentProject.CurrentVariant);
        }

        public BuildingExport ParentExport { get; private set; }
        public EpgCalculation Calculation { get; private set; }

        public EpgCoolingSystem CoolingSystem { get; private set; }
        public int CoolingSystemNumber { get; private set; }

        public bool IsResidential { get; private set; }
        public bool IsNonResidential { get; private set; }
        public bool IsExistingBuilding { get; private set; }

        #region Cooling system export

        /// <summary>
        /// Children are appended in the fixed order Number, CoolingSupply, CoolingDistribution,
        /// CoolingGeneration, and the output follows the call order. An exception from any section
        /// propagates out, so no partial element is returned.
        /// </summary>
        public XElement GetCoolingSystemSection()
        {
            var coolingSystemElement = new XElement("CoolingSystem");

            coolingSystemElement.Add(new XElement("Number", CoolingSystemNumber));

            // Add supply section
            XElement supply = GetSupplySection();
            coolingSystemElement.Add(supply);

            // Add distribution section
            XElement distribution = GetDistributionSection();
            coolingSystemElement.Add(distribution);

            // Add generation section
            XElement generation = GetGenerationSection();
            coolingSystemElement.Add(generation);

            return coolingSystemElement;
        }

        #region Generation

        /// <summary>
        /// Writes ToerenRegeling from the generation's DistributionHasFrequencyControl flag, then
        /// one CoolingGenerator child per entry in Generators, in enumeration order. With no
        /// generators, an empty CoolingGenerators element is still written.
        /// </summary>
        private XElement GetGenerationSection()
        {
            EpgCoolingGeneration generation = CoolingSystem.Generation;
            // CheckGeneration runs before any generation property is read below, so it must stay
            // first.
            generation.CheckGeneration();

            var generationElement = new XElement("CoolingGeneration");

            bool hasFrequencyControl = generation.DistributionHasFrequencyControl;
            generationElement.Add(new XElement("ToerenRegeling", hasFrequencyControl ? 1 : 0));

            var coolingGenerators = new XElement("CoolingGenerators");
            // The container is attached before it is filled. It has no parent yet, so LINQ to XML
            // attaches this same instance, and generators added to it later still appear in the
            // output.
            generationElement.Add(coolingGenerators);

            foreach (EpgColdGenerator coldGenerator in generation.Generators)
            {
                XElement coldGeneratorElement = GetGeneratorSection(coldGenerator);
                // GetGeneratorSection reports an unsupported generator by throwing, not by
                // returning null, so such a generator stops the export instead of being left out.
                if (coldGeneratorElement != null)
                    coolingGenerators.Add(coldGeneratorElement);
            }

            return generationElement;
        }

        /// <summary>
        /// Writes the generator nodes in a fixed order: Type, Energiedrager, PreferenteOpwekker,
        /// AfwijkendRendement and its dependent nodes, the subtype-specific nodes, then Koeltoren
        /// and optionally GeslotenCircuit. IsLocalGenerator decides between the split-unit branch
        /// and the central subtype switch.
        /// </summary>
        private XElement GetGeneratorSection(EpgColdGenerator generator)
        {
            var generatorElement = new XElement("CoolingGenerator");

            // The type is resolved first, so an unsupported local or central generator throws
            // before any further node is built.
            int type = GetGeneratorType(generator);
            generatorElement.Add(new XElement("Type", type));

            // Electricity, for example, is written as 1, while all three biomass carriers share 5.
            int energyCarrier = GetGeneratorEnergyCarrier(generator.EnergyCarrier);
            generatorElement.Add(new XElement("Energiedrager", energyCarrier));

            bool isPreferentGenerator = generator.IsPreferentGenerator;
            generatorElement.Add(new XElement("PreferenteOpwekker", isPreferentGenerator ? 1 : 0));

            bool hasUserDefinedEfficiency = generator.HasUserDefinedEfficiency;
            generatorElement.Add(new XElement("AfwijkendRendement", hasUserDefinedEfficiency ? 1 : 0));

            // With a user-defined efficiency, Rendement carries that value and
            // HulpenergieInRendement is fixed to 0. Otherwise ElektronicaInRendement 0 is written,
            // but only for a central generator that is not an external cold source; local
            // generators and external cold sources get neither node. Because of short-circuiting,
            // the else-if reads CentralGenerator only after IsLocalGenerator is false.
            if (hasUserDefinedEfficiency)
            {
                double userDefinedEfficiency = generator.UserDefinedEfficiency;
                generatorElement.Add(new XElement("Rendement", userDefinedEfficiency));
                generatorElement.Add(new XElement("HulpenergieInRendement", 0));
            }
            else if (generator.IsLocalGenerator == false && generator.CentralGenerator.IsExternalColdSource == false)
            {
                generatorElement.Add(new XElement("ElektronicaInRendement", 0));
            }

            // Because of short-circuiting, LocalGenerator is read only for local generators. A
            // local generator that is not a split unit gets no extra nodes here.
            if (generator.IsLocalGenerator && generator.LocalGenerator.IsSplitUnit)
            {
                DetermineSplitUnitNodes(generatorElement, generator);
            }

            if (generator.IsLocalGenerator == false)
            {
                Generator coldGenerator = generator.CentralGenerator;
                // Every subtype that GetGeneratorType accepts must also be listed here, otherwise
                // export throws. ExternalColdSource is deliberately listed with no extra nodes so that it
                // does not fall into the default.
                switch (coldGenerator.ColdGeneratorData.Subtype)
                {
                    case ColdGeneratorType.ExternalColdSource:
                        // Do nothing.
                        break;
                    // Each Determine method appends its nodes after the efficiency nodes and
                    // before Koeltoren, so this switch's position among the surrounding Adds fixes
                    // the output order.
                    case ColdGeneratorType.CompressionChiller:
                        DetermineCompressionChillerNodes(generatorElement, generator);
                        break;
                    case ColdGeneratorType.AbsorptionChiller:
                        DetermineAbsorptionChillerNodes(generatorElement, generator);
                        break;
                    case ColdGeneratorType.ColdStorage:
                        DetermineColdStorageNodes(generatorElement, generator);
                        break;
                    case ColdGeneratorType.DewPointCooling:
                        DetermineDewPointCoolingNodes(generatorElement, generator);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            
            // Koeltoren is written for every generator, local or central. GeslotenCircuit follows
            // only when Koeltoren is 1.
            bool hasCoolingTowerOrCondensor = generator.HasCoolingTowerOrCondenser;
            generatorElement.Add(new XElement("Koeltoren", hasCoolingTowerOrCondensor ? 1 : 0));

            if (hasCoolingTowerOrCondensor)
            {
                bool hasClosedCoolingWaterCircuit = generator.HasClosedCoolingWaterCircuit;
                generatorElement.Add(new XElement("GeslotenCircuit", hasClosedCoolingWaterCircuit ? 1 : 0));
            }

            return generatorElement;
        }

        /// <summary>
        /// Writes only the nominal power, taken from NominalPowerCentralGenerator on the wrapper
        /// rather than from ColdGeneratorData.
        /// </summary>
        private static void DetermineDewPointCoolingNodes(XElement generatorElement, EpgColdGenerator dewPointCooling)
        {
            double thermalPower = dewPointCooling.NominalPowerCentralGenerator;
            generatorElement.Add(new XElement("NominaalVermogen", thermalPower));
        }

        /// <summary>
        /// Writes only the ground-water flow rate from the cold storage data, as WaterDebiet.
        /// </summary>
        private static void DetermineColdStorageNodes(XElement generatorElement, EpgColdGenerator coldStorage)
        {
            ColdStorageData coldStorageData = coldStorage.CentralGenerator.ColdGeneratorData.ColdStorageData;
            double debiet = coldStorageData.GroundWaterFlowRate;
            generatorElement.Add(new XElement("WaterDebiet", debiet));
        }

        /// <summary>
        /// Every absorption chiller gets TypeAbsorptie and ThermischVermogen. CHP-driven chillers
        /// also get data from ChpAsHeatSourceForAbsorptionChiller: the build year, the user-defined
        /// flag and, if the flag is set, both conversion numbers. A gas-driven chiller, for
        /// example, yields TypeAbsorptie 1 and the power, nothing more.
        /// </summary>
        private static void DetermineAbsorptionChillerNodes(XElement generatorElement, EpgColdGenerator absorptionChiller)
        {
            AbsorptionChillerData absorptionChillerData = absorptionChiller.CentralGenerator.ColdGeneratorData.AbsorptionChillerData;

            DrivingSourceAbsorptionChiller drivingSource = absorptionChillerData.DrivingSource;
            int drivingSourceValue = GetAbsorptionChillerDrivingSource(drivingSource);
            generatorElement.Add(new XElement("TypeAbsorptie", drivingSourceValue));

            double thermalPower = absorptionChiller.NominalPowerCentralGenerator;
            generatorElement.Add(new XElement("ThermischVermogen", thermalPower));

            // The branch compares the enum, not the mapped code 3, so it does not depend on the
            // code table.
            if (drivingSource == DrivingSourceAbsorptionChiller.CombinedHeatPower)
            {
                // ChpAsHeatSourceForAbsorptionChiller is dereferenced only in this branch, never
                // for gas or external-heat chillers.
                ChpData chpData = absorptionChiller.ChpAsHeatSourceForAbsorptionChiller.ChpData;
                int productionYear = chpData.YearOfBuild;
                generatorElement.Add(new XElement("BouwjaarGasmotor", productionYear));

                bool hasUserDefinedConversionNumbers = chpData.HasUserDefinedConversionNumbers;
                generatorElement.Add(new XElement("AfwijkendOmzettingsGetal", hasUserDefinedConversionNumbers ? 1 : 0));
                if (hasUserDefinedConversionNumbers)
                {
                    double thermalConversionNumber = chpData.ThermalConversionNumber;
                    generatorElement.Add(new XElement("ThermischOmzettingsGetal", thermalConversionNumber));

                    double electricalConversionNumber = chpData.ElectricalConversionNumber;
                    generatorElement.Add(new XElement("ElektrischOmzettingsGetal", electricalConversionNumber));
                }
            }
        }

        /// <summary>
        /// Maps the driving source to its code: gas 1, external heat 2, CHP 3. Any other value
        /// throws with the parameter name.
        /// </summary>
        private static int GetAbsorptionChillerDrivingSource(DrivingSourceAbsorptionChiller drivingSourceAbsorptionChiller)
        {
            switch (drivingSourceAbsorptionChiller)
            {
                case DrivingSourceAbsorptionChiller.Gas:
                    return 1;
                case DrivingSourceAbsorptionChiller.ExternalHeat:
                    return 2;
                case DrivingSourceAbsorptionChiller.CombinedHeatPower:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("drivingSourceAbsorptionChiller");
            }
        }

        /// <summary>
        /// Every compression chiller gets TypeCompressie, SpecificatieCompressie, AsVermogen and
        /// LuchtwaterWarmtepomp. Gas-motor chillers add a build year (existing buildings only) and
        /// the conversion-number nodes. This is an instance method because it reads
        /// IsExistingBuilding.
        /// </summary>
        private void DetermineCompressionChillerNodes(XElement generatorElement,
            EpgColdGenerator compressionChiller)
        {
            CompressionChillerData compressionChillerData = compressionChiller.CentralGenerator.ColdGeneratorData.CompressionChillerData;
            DrivingSourceCompressionChiller drivingSource = compressionChillerData.DrivingSource;
            int drivingSourceValue = GetCompressionChillerDrivingSource(drivingSource);
            generatorElement.Add(new XElement("TypeCompressie", drivingSourceValue));

            // The low-temperature flag comes from the whole cooling system through
            // ParentGeneration.ParentSystem, not from the chiller data, and it shifts the
            // cold-source code.
            bool isLowTemperature = compressionChiller.ParentGeneration.ParentSystem.IsLowTemperature;
            // A cooling tower, for example, becomes 3 on a low-temperature system and 2 otherwise.
            int coldSource = GetCompressionChillerColdSource(compressionChillerData.ColdSource, isLowTemperature);
            generatorElement.Add(new XElement("SpecificatieCompressie", coldSource));

            var power = (double) compressionChillerData.ShaftPower;
            generatorElement.Add(new XElement("AsVermogen", power));

            bool isAirWaterHeatPump = compressionChillerData.IsAirWaterHeatPump;
            generatorElement.Add(new XElement("LuchtwaterWarmtepomp", isAirWaterHeatPump ? 1 : 0));

            // The branch compares the enum, so it applies exactly when TypeCompressie was written
            // as 2.
            if (drivingSource == DrivingSourceCompressionChiller.GasMotor)
            {
                // The build year is left out for buildings that are not existing. The absorption
                // chiller's CHP branch, by contrast, writes its build year regardless of
                // IsExistingBuilding.
                if (IsExistingBuilding)
                {
                    int productionYear = compressionChillerData.YearOfBuild;
                    generatorElement.Add(new XElement("BouwjaarGasmotor", productionYear));
                }

                // AfwijkendOmzettingsGetal is written for every gas motor; the single conversion
                // number follows only when that flag is set.
                bool hasUserDefinedThermalConversionNumber = compressionChillerData.HasUserDefinedThermalConversionNumber;
                generatorElement.Add(new XElement("AfwijkendOmzettingsGetal", hasUserDefinedThermalConversionNumber ? 1 : 0));
                if (hasUserDefinedThermalConversionNumber)
                {
                    double thermalConversionNumber = compressionChillerData.ThermalConversionNumber;
                    generatorElement.Add(new XElement("ElektrischOmzettingsGetal", thermalConversionNumber));
                }
            }
        }

        /// <summary>
        /// Each pair of cold sources shares a base code, and a low-temperature system adds 1: not
        /// specified or dry cooler gives 0/1, evaporation condenser or cooling tower 2/3, and
        /// low-temperature cold source 4/5.
        /// </summary>
        private static int GetCompressionChillerColdSource(ChillerColdSource chillerColdSource, bool isLowTemperature)
        {
            switch (chillerColdSource)
            {
                case ChillerColdSource.NotSpecified:
                case ChillerColdSource.DryCooler:
                    return isLowTemperature ? 1 : 0;
                case ChillerColdSource.EvaporationCondensor:
                case ChillerColdSource.CoolingTower:
                    return isLowTemperature ? 3 : 2;
                case ChillerColdSource.LowTemperatureColdSource:
                    return isLowTemperature ? 5 : 4;
                default:
                    throw new ArgumentOutOfRangeException("chillerColdSource");
            }
        }

        /// <summary>
        /// Electricity maps to 1 and gas motor to 2; any other value throws. The result is assigned
        /// in the switch and returned after it, which behaves the same as returning from each case.
        /// </summary>
        private static int GetCompressionChillerDrivingSource(DrivingSourceCompressionChiller drivingSourceCompressionChiller)
        {
            int drivingSourceValue;
            switch (drivingSourceCompressionChiller)
            {
                case DrivingSourceCompressionChiller.GasMotor:
                    drivingSourceValue = 2;
                    break;
                case DrivingSourceCompressionChiller.Electricity:
                    drivingSourceValue = 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("drivingSourceCompressionChiller");
            }
            return drivingSourceValue;
        }

        /// <summary>
        /// Split units contribute only AsVermogen, read from ShaftPower.Value of the local emission
        /// device.
        /// </summary>
        private void DetermineSplitUnitNodes(XElement generatorElement, EpgColdGenerator splitUnit)
        {
            EmissionDevice localGenerator = splitUnit.LocalGenerator;

            generatorElement.Add(new XElement("AsVermogen", localGenerator.ShaftPower.Value));
        }

        /// <summary>
        /// Dispatches on IsLocalGenerator to one of two overloads: a local generator is typed from
        /// its emission device, a central one from its Generator.
        /// </summary>
        private static int GetGeneratorType(EpgColdGenerator generator)
        {
            int type = generator.IsLocalGenerator 
                ? GetGeneratorType(generator.LocalGenerator)
                : GetGeneratorType(generator.CentralGenerator);
            return type;
        }

        /// <summary>
        /// Only cold generators have codes: compression 1, absorption 2, cold storage 3, dew point
        /// 4, external cold source 6. Code 5 is produced by the local overload for split units.
        /// Heat generators, combi heat generators and any unknown type throw.
        /// </summary>
        private static int GetGeneratorType(Generator centralGenerator)
        {
            int type;

            switch (centralGenerator.Type)
            {
                case GeneratorType.ColdGenerator:
                    switch (centralGenerator.ColdGeneratorData.Subtype)
                    {
                        case ColdGeneratorType.CompressionChiller:
                            type = 1;
                            break;
                        case ColdGeneratorType.AbsorptionChiller:
                            type = 2;
                            break;
                        case ColdGeneratorType.ColdStorage:
                            type = 3;
                            break;
                        case ColdGeneratorType.DewPointCooling:
                            type = 4;
                            break;
                        case ColdGeneratorType.ExternalColdSource:
                            type = 6;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case GeneratorType.HeatGenerator:
                case GeneratorType.CombiHeatGenerator:
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return type;
        }

        /// <summary>
        /// A local generator is accepted only when GetColdGeneratorType reports SplitUnit, which
        /// gives 5; every other local type throws.
        /// </summary>
        private static int GetGeneratorType(EmissionDevice localGenerator)
        {
            int type;
            LocalColdGeneratorType localGeneratorType = localGenerator.GetColdGeneratorType();
            if (localGeneratorType == LocalColdGeneratorType.SplitUnit)
                type = 5;
            else
                throw new ArgumentOutOfRangeException();

            return type;
        }

        /// <summary>
        /// Shared mapping from energy carrier to engine code (1 to 7). Solar and wind have no code
        /// and throw.
        /// </summary>
        internal static int GetGeneratorEnergyCarrier(EnergyCarrier energyCarrier)
        {
            // The three biomass variants collapse to the single code 5, so the output does not
            // distinguish them, and no carrier is mapped to 4.
            switch (energyCarrier)
            {
                case EnergyCarrier.Electricity:
                    return 1;
                case EnergyCarrier.Gas:
                    return 2;
                case EnergyCarrier.Oil:
                    return 3;
                case EnergyCarrier.BiomassActivityDecree:
                case EnergyCarrier.BiomassAnnexO:
                case EnergyCarrier.BiomassOther:
                    return 5;
                case EnergyCarrier.Heat:
                    return 6;
                case EnergyCarrier.Cold:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException("energyCarrier");
            }
        }
        #endregion

        #region Distribution

        /// <summary>
        /// Builds CoolingDistribution from the system's Distribution: Koelmiddel comes first, only
        /// for non-residential buildings, then PompMetToerenregeling for every building.
        /// </summary>
        private XElement GetDistributionSection()
        {
            EpgCoolingDistribution distribution = CoolingSystem.Distribution;

            var heatDistributionElement = new XElement("CoolingDistribution");

            AddInternalDistributionNodes(heatDistributionElement, distribution);
            AddCirculationPumpsNodes(heatDistributionElement, distribution);

            return heatDistributionElement;
        }

        /// <summary>
        /// Buildings that are not non-residential get no Koelmiddel node, and for them
        /// InternalDistribution is not read at all.
        /// </summary>
        private void AddInternalDistributionNodes(XElement element, EpgCoolingDistribution distribution)
        {
            if (IsNonResidential)
            {
                bool hasRefrigerantAsMedium = distribution.InternalDistribution.HasRefrigerantAsMedium;
                element.Add(new XElement("Koelmiddel", hasRefrigerantAsMedium ? 1 : 0));
            }
        }

        private static void AddCirculationPumpsNodes(XElement element, EpgCoolingDistribution distribution)
        {
            // This flag comes from MainPumpsAreControlled on the distribution's circulation pumps.
            // It is separate from the generation's DistributionHasFrequencyControl, which is
            // written as ToerenRegeling.
            bool hasFrequencyControl = distribution.CirculationPumps.MainPumpsAreControlled;
            element.Add(new XElement("PompMetToerenregeling", hasFrequencyControl ? 1 : 0));
        }

        #endregion

        #region Supply systems

        /// <summary>
        /// Writes one CoolingSupplySystem child per entry in Supply.SupplySystems, in enumeration
        /// order. An empty list still yields CoolingSupply with an empty CoolingSupplySystems.
        /// </summary>
        private XElement GetSupplySection()
        {
            EpgCoolingSupply supply = CoolingSystem.Supply;

            var supplyElement = new XElement("CoolingSupply");
            var supplySystems = new XElement("CoolingSupplySystems");
            supplyElement.Add(supplySystems);

            foreach (EpgCoolingSupplySystem heatSupplySystem in supply.SupplySystems)
            {
                XElement supplySystem = GetSupplySystemSection(heatSupplySystem);
                // There is no null check here, unlike the generator loop, because
                // GetSupplySystemSection always returns a new element.
                supplySystems.Add(supplySystem);
            }

            return supplyElement;
        }

        private XElement GetSupplySystemSection(EpgCoolingSupplySystem supplySystem)
        {
            var supplySystemElement = new XElement("CoolingSupplySystem");

            // The number is asked of the owning supply, not of Calculation.Support as the system
            // number is.
            int number = CoolingSystem.Supply.GetUniqueEpgCoolingSupplySystemNumber(supplySystem);
            supplySystemElement.Add(new XElement("Number", number));

            int type = GetSupplySystemType(supplySystem);
            supplySystemElement.Add(new XElement("Type", type));

            return supplySystemElement;
        }

        /// <summary>
        /// Air distribution returns 6 without reading EmissionDevice. Otherwise the code is chosen
        /// by the device Type and then by the matching subtype property, for example a Cooling
        /// device with subtype MultiSplitUnit gives 3.
        /// </summary>
        private static int GetSupplySystemType(EpgCoolingSupplySystem supplySystem)
        {
            int type;

            if (supplySystem.UsesAirDistribution)
            {
                type = 6;
            }
            else
            {
                EmissionDevice emissionDevice = supplySystem.EmissionDevice;

                // The codes are the calculation's cooling emission systems: fan unit 1, single split
                // 2, multi split 3, floor 4, concrete core 5, air 6, four-pipe induction 7, two-pipe
                // induction 8, two-pipe induction with heating 9 and chilled ceiling 10.
                // Heating-only device types throw.
                switch (emissionDevice.Type)
                {
                    case EmissionDeviceType.Cooling:
                        switch (emissionDevice.SubtypeCooling)
                        {
                            case EmissionDeviceTypeCooling.TwoPipeFancoilUnit:
                                type = 1;
                                break;
                            // DX cooling and single split share 2, and both thermally active
                            // variants share 5.
                            case EmissionDeviceTypeCooling.DxCooling:
                            case EmissionDeviceTypeCooling.SingleSplitUnit:
                                type = 2;
                                break;
                            case EmissionDeviceTypeCooling.MultiSplitUnit:
                                type = 3;
                                break;
                            case EmissionDeviceTypeCooling.FloorCooling:
                                type = 4;
                                break;
                            case EmissionDeviceTypeCooling.ThermalActiveCeiling:
                            case EmissionDeviceTypeCooling.ThermalActiveFloor:
                                type = 5;
                                break;
                            case EmissionDeviceTypeCooling.TwoPipeInductionUnit:
                                type = 8;
                                break;
                            case EmissionDeviceTypeCooling.ChilledCeiling:
                                type = 10;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // Only four-pipe devices are accepted here. A four-pipe fan coil gets the same
                    // 1 as a two-pipe one, and a four-pipe climate ceiling the same 10 as a
                    // chilled ceiling.
                    case EmissionDeviceType.HeatingAndCoolingSeparated:
                        switch (emissionDevice.SubtypeHeatingAndCoolingSeparated)
                        {
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
                                type = 1;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit:
                                type = 7;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling:
                                type = 10;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // Combined devices reuse the split and thermally active codes, but a two-pipe
                    // induction unit here gets 9 rather than the cooling-only 8.
                    case EmissionDeviceType.HeatingAndCoolingCombined:
                        switch (emissionDevice.SubtypeHeatingAndCoolingCombined)
                        {
                            case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                                type = 2;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                                type = 3;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
                            case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
                                type = 5;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
                                type = 9;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
                                type = 10;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // Heating and variable air volume devices have no code here and throw, as
                    // unknown types do.
                    case EmissionDeviceType.Heating:
                    case EmissionDeviceType.VariableAirVolume:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return type;
        }

        #endregion

        #endregion
    }
}
