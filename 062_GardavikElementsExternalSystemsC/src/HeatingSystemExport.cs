/*
 * Builds the XML section that describes one heating system for an EPG calculation export. The
 * constructor reaches the calculation through three levels of parent exports. It caches the
 * system's unique number and whether the current project variant's building is residential,
 * non-residential or existing. GetHeatingSystemSection is the entry point: it writes the system
 * number and individual flag, then appends the supply, distribution and generation sections built
 * from HeatingSystem's Supply, Distribution and Generation. The cached building flags decide which
 * optional child elements appear. Most of the remaining methods are static mappers that turn
 * domain enums into integer codes, and they throw for values that have no code.
 */
using System;
using System.Xml.Linq;

using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
	/// <summary>
	/// After construction every property keeps the value set in the constructor. Each Get...Section
	/// call builds new XElement objects, so two calls to GetHeatingSystemSection return two
	/// independent trees with the same content.
	/// </summary>
	internal class HeatingSystemExport
	{
		/// <summary>
		/// parentExport and the chain parentExport.ParentExport.ParentExport must all be non-null,
		/// or the Calculation lookup throws a NullReferenceException. The building flags are read
		/// once here, so a later change to the project's current variant does not reach an export
		/// built earlier. IsResidential and IsNonResidential come from two separate queries. The
		/// residential-only and non-residential-only nodes below are written independently, so a
		/// building that reports both gets both sets of nodes.
		/// </summary>
		public HeatingSystemExport(BuildingExport parentExport, EpgHeatingSystem heatingSystem)
		{
			ParentExport = parentExport;
			// The calculation is found by walking three parent exports up from the building
			// export, and not from the heating system itself.
			Calculation = ParentExport.ParentExport.ParentExport.Calculation;
			HeatingSystem = heatingSystem;
            // The number comes from the calculation's support object. It is written as the Number
            // element, which identifies this system in the export.
            HeatingSystemNumber = Calculation.Support.GetUniqueEpgHeatingSystemNumber(HeatingSystem);
            IsResidential = Calculation.Support.CalculatedBuilding.IsResidential(Calculation.CurrentProject.CurrentVariant);
            IsNonResidential = Calculation.Support.CalculatedBuilding.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
            IsExistingBuilding = Calculation.Support.CalculatedBuilding.IsExisting(Calculation.CurrentProject.CurrentVariant);
		}

		public BuildingExport ParentExport { get; private set; }
		public EpgCalculation Calculation { get; private set; }
		public EpgHeatingSystem HeatingSystem { get; private set; }
        public int HeatingSystemNumber { get; private set; }
        public bool IsResidential { get; private set; }
        public bool IsNonResidential { get; private set; }
        public bool IsExistingBuilding { get; private set; }

	    /// <summary>
	    /// The order of the Add calls sets the element order in the output: Number,
	    /// IndividueelSysteem, then the supply, distribution and generation sections. Reordering
	    /// the calls reorders the XML. An exception from any mapper below propagates out of this
	    /// method, and no partial element is returned.
	    /// </summary>
	    public XElement GetHeatingSystemSection()
	    {
	        var element = new XElement("HeatingSystem");

            element.Add(new XElement("Number", HeatingSystemNumber));
            // Booleans in this export are written as 1 or 0, not as true or false.
            // InterneLeidingen and the system-level integer codes are the exceptions.
            element.Add(new XElement("IndividueelSysteem", HeatingSystem.IsIndividualSystem ? 1 : 0));

            var supplySection = GetSupplySection();
            element.Add(supplySection);

            var distributionSection = GetDistributionSection();
            element.Add(distributionSection);

            var generationSection = GetGenerationSection();
            element.Add(generationSection);

	        return element;
	    }

        /// <summary>
        /// CheckGeneration runs before anything is read from the generation, so whatever it checks
        /// or sets up happens before the generation is exported.
        /// </summary>
        private XElement GetGenerationSection()
        {
            var generation = HeatingSystem.Generation;
            generation.CheckGeneration();

            var element = new XElement("HeatGeneration");

            // SysteemIndeling is read from the generation's parent system, not from the
            // HeatingSystem property, although both describe the heating system being exported.
            element.Add(new XElement("SysteemIndeling", generation.ParentSystem.IsLowTemperature ? 1 : 2)); // 1 = LagTemperatuur, 2 = HogeTemperatuur;
            var solarSystem = generation.SolarSystem;
            // ZonneEnergieSysteem is always added, even when there is no solar system, in which
            // case it is empty. It holds at most one ZonneEnergieSysteem child, because the
            // generation exposes a single SolarSystem.
            var zonneEnergie = new XElement("ZonneEnergieSystemen");
            if (solarSystem != null)
            {
                    // The solar system number comes from the calculation's support, just like the
                    // heating system number. Only the number is exported here, not the solar
                    // system's data.
                    var solarID = Calculation.Support.GetUniqueEpgSolarSystemNumber(solarSystem);
                    var solarElement = new XElement("ZonneEnergieSysteem");
                    solarElement.Add(new XElement("Number", solarID));
                    zonneEnergie.Add(solarElement);
            }
            element.Add(zonneEnergie);
            element.Add(new XElement("HulpEnergieForfaitair", generation.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate ? 1 : 0));

            // HeatGenerators is attached before it is filled. Children added in the loop still
            // appear, because the parent holds the same XElement object.
            var heatGenerators = new XElement("HeatGenerators");
            element.Add(heatGenerators);

            foreach (var generator in generation.Generators)
            {
                var generatorXml = GetGeneratorSection(generator);
                if (generatorXml != null)
                {
                    heatGenerators.Add(generatorXml);
                }
            }

            return element;
        }

        /// <summary>
        /// Builds one HeatGenerator element. Every branch first checks IsLocalGenerator. Local
        /// generators are read through LocalGenerator, an emission device. Central generators are
        /// read through CentralGenerator, a Generator with typed data blocks. The element order
        /// follows the Add calls, and optional nodes are left out rather than written empty. An
        /// unmapped enum value throws and aborts the whole heating system export.
        /// </summary>
        private XElement GetGeneratorSection(EpgHeatGenerator generator)
        {
            var element = new XElement("HeatGenerator");
            var generatorType = GetGeneratorType(generator);
            element.Add(new XElement("Type", generatorType));
            var generatorEnergyCarrier = GetGeneratorEnergyCarrier(generator.EnergyCarrier);
            element.Add(new XElement("Energiedrager", generatorEnergyCarrier));

            var boilerTypeElement = GetBoilerTypeElement(generator);
            if (boilerTypeElement != null)
            {
                element.Add(boilerTypeElement);
            }

            element.Add(new XElement("PreferenteOpwekker", generator.IsPreferentGenerator ? 1 : 0));
            // NominalPower is a quantity type, so it is cast to double and written as a plain
            // number.
            var nominalPower = (double)generator.NominalPower;
            element.Add(new XElement("NominaalVermogen", nominalPower));

            // Short-circuit evaluation keeps CentralGenerator from being read for local
            // generators. The efficiency override is written for local generators and for every
            // central generator except a CHP. A CHP instead gets its own conversion numbers in
            // DetermineChpNodes.
            if (generator.IsLocalGenerator || !generator.CentralGenerator.IsChpGenerator)
            {
                bool hasUserDefinedEfficiency = generator.HasUserDefinedEfficiency;
                element.Add(new XElement("AfwijkendRendement", hasUserDefinedEfficiency ? 1 : 0));
                if (hasUserDefinedEfficiency)
                {
                    var userDefinedEfficiency = (double) generator.UserDefinedEfficiency;
                    element.Add(new XElement("Rendement", userDefinedEfficiency));
                }
            }

            if (!generator.IsLocalGenerator)
            {
                // HoofdVerwarming takes IsPreferentGenerator from the central generator itself.
                // The PreferenteOpwekker node above takes it from the EpgHeatGenerator wrapper.
                var gen = generator.CentralGenerator;
                // These two nodes are written only for central boilers. Local generators and other
                // central types leave them out.
                if (generator.CentralGenerator.IsBoiler)
                {
                    bool isPreferentGenerator = gen.IsPreferentGenerator;
                    element.Add(new XElement("HoofdVerwarming", isPreferentGenerator ? 1 : 0));

                    bool isInsideEpgCalculation = gen.IsInsideEpgCalculation;
                    element.Add(new XElement("PlaatsingOpwekkerBinnen", isInsideEpgCalculation ? 1 : 0));
                }
            }

            // The pilot flame node and the TypeKetel node are built under identical conditions, so
            // WaakvlamAanwezig appears exactly when TypeKetel does.
            var hasPilotFlameElement = GetHasPilotFlameElement(generator);
            if (hasPilotFlameElement != null)
            {
                element.Add(hasPilotFlameElement);
            }

            // The flue gas exhaust node is written only for local generators that report
            // combustion.
            if (generator.IsLocalGenerator && generator.LocalGenerator.HasCombustion())
            {
                bool hasCombustionGasExhaust = generator.LocalGenerator.HasCombustionGasExhaust;
                element.Add(new XElement("AfvoerVerbrandingsgas", hasCombustionGasExhaust ? 1 : 0));
            }

            // Generator-level auxiliary energy is written only when the generation does not use
            // the flat rate. This complements the generation-level HulpEnergieForfaitair flag,
            // which is 1 in exactly the case where these nodes are left out. Combi devices keep
            // their auxiliary data in CombiHeatGeneratorData, and other central generators keep it
            // in HeatGeneratorData.
            if (!generator.IsLocalGenerator && !generator.CentralGenerator.GenerationData.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate)
            {
                AuxiliaryEnergyForHeating auxiliaryEnergyForHeating = generator.CentralGenerator.IsCombiDevice ? generator.CentralGenerator.CombiHeatGeneratorData.AuxiliaryEnergyForHeating : generator.CentralGenerator.HeatGeneratorData.AuxiliaryEnergyForHeating;
                bool typeIsAppendixC = auxiliaryEnergyForHeating.TypeIsAppendixC;
                element.Add(new XElement("HulpenergieBijlageC", typeIsAppendixC ? 1 : 0));
                // The Appendix C form exports the four constants. The other form exports one
                // electrical auxiliary energy value instead, so the two forms never appear
                // together.
                if (typeIsAppendixC)
                {
                    element.Add(new XElement("ConstanteA", auxiliaryEnergyForHeating.ConstantA.Value));
                    element.Add(new XElement("ConstanteB", auxiliaryEnergyForHeating.ConstantB.Value));
                    element.Add(new XElement("ConstanteC", auxiliaryEnergyForHeating.ConstantC.Value));
                    element.Add(new XElement("Bnom", auxiliaryEnergyForHeating.NominalB.Value));
                }
                else
                {
                    element.Add(new XElement("ElektrischeHulpEnergie", auxiliaryEnergyForHeating.AuxiliaryEnergyUse.Value));
                }
            }

            // Heat pump and CHP nodes are appended after the common nodes, so they follow the
            // auxiliary energy nodes in the element.
            if (!generator.IsLocalGenerator && generator.CentralGenerator.IsHeatPump)
            {
                var gen = generator.CentralGenerator;
                var heatPumpData = gen.HeatPumpData;
                DetermineHeatPumpNodes(element, gen, heatPumpData);
            }

            if (!generator.IsLocalGenerator && generator.CentralGenerator.IsChpGenerator)
            {
                var gen = generator.CentralGenerator;
                var chpData = gen.ChpData;
                DetermineChpNodes(element, chpData);
            }

            // These defaults apply to local generators and to central generators that are neither
            // a plain heat generator nor a combi device. Such generators get
            // ModulerendeVermogensRegeling 0 and no OndergrensModulatie.
            bool hasModulatingPowerControl = false;
            double lowerLimitPowerModulationFraction = (double)HeatGeneratorData.PowerModulationFractionForOnOff;
            // A plain heat generator reads modulation from HeatGeneratorData, and a combi device
            // reads it from CombiHeatGeneratorData. For example, a combi device with modulating
            // control and a fraction of 0.3 writes ModulerendeVermogensRegeling 1 and
            // OndergrensModulatie 0.3.
            if (!generator.IsLocalGenerator && generator.CentralGenerator.Type == GeneratorType.HeatGenerator)
            {
                hasModulatingPowerControl = generator.CentralGenerator.HeatGeneratorData.HasModulatingPowerControl;
                lowerLimitPowerModulationFraction = (double)generator.CentralGenerator.HeatGeneratorData.LowerLimitPowerModulationFraction;
            }
            else if (!generator.IsLocalGenerator && generator.CentralGenerator.IsCombiDevice)
            {
                hasModulatingPowerControl = generator.CentralGenerator.CombiHeatGeneratorData.HasModulatingPowerControl;
                lowerLimitPowerModulationFraction = (double)generator.CentralGenerator.CombiHeatGeneratorData.LowerLimitPowerModulationFraction;
            }

            element.Add(new XElement("ModulerendeVermogensRegeling", hasModulatingPowerControl ? 1 : 0));
            if (hasModulatingPowerControl)
            {
                element.Add(new XElement("OndergrensModulatie", lowerLimitPowerModulationFraction));
            }

            return element;
        }

        /// <summary>
        /// Adds the CHP-specific nodes to an existing generator element instead of returning a new
        /// one. The build year is written only for existing buildings. The thermal and electrical
        /// conversion numbers are written only when the user has overridden them, and they follow
        /// the 1 flag.
        /// </summary>
        private void DetermineChpNodes(XElement generatorElement, ChpData chpData)
        {
            if (IsExistingBuilding)
            {
                var yearOfBuild = chpData.YearOfBuild;
                generatorElement.Add(new XElement("BouwjaarWKK", yearOfBuild));
            }
            var electricalPower = (double) chpData.ElectricalPower;
            generatorElement.Add(new XElement("ElektrischVermogen", electricalPower));
            bool compliesToHrELabel = chpData.CompliesToHreLabel;
            generatorElement.Add(new XElement("HReLabel", compliesToHrELabel ? 1 : 0));
            bool hasUserDefinedConversionNumbers = chpData.HasUserDefinedConversionNumbers;
            generatorElement.Add(new XElement("AfwijkendOmzettingsGetal", hasUserDefinedConversionNumbers ? 1 : 0));
            if (hasUserDefinedConversionNumbers)
            {
                var thermicalConversionNumber = (double)chpData.ThermalConversionNumber;
                generatorElement.Add(new XElement("ThermischOmzettingsGetal", thermicalConversionNumber));
                var electricalConversionNumber = (double)chpData.ElectricalConversionNumber;
                generatorElement.Add(new XElement("ElektrischOmzettingsGetal", electricalConversionNumber));
            }
        }

        /// <summary>
        /// Adds the heat pump nodes to the generator element. The supply temperature is the nominal
        /// value when the pump's power is unlimited, and the actual supply temperature otherwise.
        /// The source is mapped separately for residential and non-residential buildings, because
        /// the two mappings accept different sets of sources.
        /// </summary>
        private void DetermineHeatPumpNodes(XElement generatorElement, Generator heatpump, HeatPumpData heatPumpData)
        {
            var heatPumpType = GetHeatPumpType(heatPumpData.HeatPumpType);
            generatorElement.Add(new XElement("TypeWarmtepomp", heatPumpType));

            var
                temperatureHeatPump = heatpump.Power.PowerIsUnlimited
                                          ? heatpump.Power.NominalSupplyTemperature.Value
                                          : heatpump.Power.SupplyTemperature.Value;
            generatorElement.Add(new XElement("AanvoerTemperatuurWarmtepomp", temperatureHeatPump));

            if (IsResidential)
            {
                // The residential mapping accepts only ground, ground water and outside air. A
                // heat pump using return air or surface water throws here for a residential
                // building.
                var heatPumpSourceResidential = GetHeatPumpSourceResidential(heatPumpData.Source);
                generatorElement.Add(new XElement("BronWarmtepompWoning", heatPumpSourceResidential));

                bool compiesToMinimalCop = heatPumpData.CompliesToMinimumCop;
                generatorElement.Add(new XElement("MinimaleCOPWarmtepomp", compiesToMinimalCop ? 1 : 0));
            }

            if(IsNonResidential)
            {
                var heatPumpSourceNonResidential =
                    GetHeatPumpSourceNonResidential(heatPumpData.Source);
                generatorElement.Add(new XElement("BronWarmtepompUtiliteit", heatPumpSourceNonResidential));
            }

            // The air-water node applies when the source is outside air or the pump uses
            // ventilation exhaust air. EnergieFractie follows only when that node is 1.
            if (heatPumpData.Source == HeatPumpSource.OutsideAir || heatPumpData.UsesVentilationExhaustAir)
            {
                bool isAirWaterHeatPump = heatPumpData.IsAirWaterHeatPump;
                generatorElement.Add(new XElement("LuchtwaterWarmtepomp", isAirWaterHeatPump ? 1 : 0));
                if (isAirWaterHeatPump)
                {
                    var energyFractionRoomHeating = (double)heatPumpData.EnergyFractionRoomHeating;
                    generatorElement.Add(new XElement("EnergieFractie", energyFractionRoomHeating));
                }
            }

            // Gas absorption heat pumps always get OplossingspompInRendement set to the constant
            // 0. No input value is read for it.
            if (heatPumpData.HeatPumpType == HeatPumpType.GasAbsorptionHeatPump)
            {
                generatorElement.Add(new XElement("OplossingspompInRendement", 0));
            }
        }

        /// <summary>
        /// Maps a heat pump source to the residential code: Ground to 1, GroundWater to 2,
        /// OutsideAir to 3. Any other source throws ArgumentOutOfRangeException.
        /// </summary>
        private static int GetHeatPumpSourceResidential(HeatPumpSource heatPumpSource)
        {
            switch (heatPumpSource)
            {
                case HeatPumpSource.Ground:
                    return 1;
                case HeatPumpSource.GroundWater:
                    return 2;
                case HeatPumpSource.OutsideAir:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("heatPumpSource");
            }
        }

        /// <summary>
        /// Uses the same codes as the residential mapping for the first three sources, and adds
        /// ReturnAir as 4 and SurfaceWater as 5.
        /// </summary>
        private static int GetHeatPumpSourceNonResidential(HeatPumpSource heatPumpSource)
        {
            switch (heatPumpSource)
            {
                case HeatPumpSource.Ground:
                    return 1;
                case HeatPumpSource.GroundWater:
                    return 2;
                case HeatPumpSource.OutsideAir:
                    return 3;
                case HeatPumpSource.ReturnAir:
                    return 4;
                case HeatPumpSource.SurfaceWater:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException("heatPumpSource");
            }
        }

        /// <summary>
        /// Maps a heat pump type to the code written as TypeWarmtepomp. An unknown type throws.
        /// </summary>
        private static int GetHeatPumpType(HeatPumpType heatPumpType)
        {
            switch (heatPumpType)
            {
                case HeatPumpType.ElectricalHeatPump:
                    return 1;
                case HeatPumpType.GasHeatPump:
                    return 2;
                case HeatPumpType.GasAbsorptionHeatPump:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("heatPumpType");
            }
        }

        /// <summary>
        /// Returns null unless the generator is a local air heater or a central room-heating
        /// boiler. The caller adds the element only when it is not null. Each of the two cases
        /// reads HasPilotFlame from a different object.
        /// </summary>
        private static XElement GetHasPilotFlameElement(EpgHeatGenerator generator)
        {
            XElement element = null;
            if (generator.IsLocalGenerator && generator.LocalGenerator.GetLocalHeatGeneratorType() == LocalHeatGeneratorType.AirHeater)
            {
                bool hasPilotFlame = generator.LocalGenerator.HasPilotFlame;
                element = new XElement("WaakvlamAanwezig", hasPilotFlame ? 1 : 0);
            }
            else if (!generator.IsLocalGenerator && generator.CentralGenerator.IsRoomHeatingBoiler)
            {
                bool hasPilotFlame = generator.CentralGenerator.BoilerData.HasPilotFlame;
                element = new XElement("WaakvlamAanwezig", hasPilotFlame ? 1 : 0);
            }
            return element;
        }

        /// <summary>
        /// Returns null under the same conditions as GetHasPilotFlameElement. Air heaters and
        /// room-heating boilers map through separate enums, but both mappings produce the same 1 to
        /// 5 codes.
        /// </summary>
        private static XElement GetBoilerTypeElement(EpgHeatGenerator generator)
        {
            XElement element = null;
            if (generator.IsLocalGenerator && generator.LocalGenerator.GetLocalHeatGeneratorType() == LocalHeatGeneratorType.AirHeater)
            {
                int airHeaterType = GetAirHeaterType(generator.LocalGenerator.AirHeaterType);
                element = new XElement("TypeKetel", airHeaterType);
            }
            else if (!generator.IsLocalGenerator && generator.CentralGenerator.IsRoomHeatingBoiler)
            {
                int boilerType = GetBoilerType(generator.CentralGenerator.BoilerData.BoilerType);
                element = new XElement("TypeKetel", boilerType);
            }
            return element;
        }

	    /// <summary>
	    /// Uses the same code order as GetBoilerType, from conventional efficiency as 1 to
	    /// HighEfficiency107 as 5, so an air heater and a boiler of the same efficiency class get
	    /// the same TypeKetel value.
	    /// </summary>
	    private static int GetAirHeaterType(AirHeaterType airHeaterType)
        {
            switch (airHeaterType)
            {
                case AirHeaterType.ConventionalEfficiency:
                    return 1;
                case AirHeaterType.ImprovedEfficiency:
                    return 2;
                case AirHeaterType.HighEfficiency100:
                    return 3;
                case AirHeaterType.HighEfficiency104:
                    return 4;
                case AirHeaterType.HighEfficiency107:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException("airHeaterType");
            }
        }

	    /// <summary>
	    /// This mapper is internal rather than private, so other code in the assembly can produce
	    /// the same boiler codes.
	    /// </summary>
	    internal static int GetBoilerType(BoilerType boilerType)
        {
            switch (boilerType)
            {
                case BoilerType.ConventionalEfficiency:
                    return 1;
                case BoilerType.ImprovedEfficiency:
                    return 2;
                case BoilerType.HighEfficiency100:
                    return 3;
                case BoilerType.HighEfficiency104:
                    return 4;
                case BoilerType.HighEfficiency107:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException("boilerType");
            }
        }

        private static int GetGeneratorType(EpgHeatGenerator generator)
        {
            // Local generators (emission devices) and central generators use separate code tables
            // that share one output range: local uses 1, 3, 5 and 9, central uses 2, 4, 5, 6, 7
            // and 8.
            var result = generator.IsLocalGenerator
                             ? GetGeneratorType(generator.LocalGenerator)
                             : GetGeneratorType(generator.CentralGenerator);
            return result;
        }

        /// <summary>
        /// Only heat generators and combi heat generators are valid here. Domestic hot water and
        /// cold generators throw EpgCalculationException, with a message that embeds the
        /// generator's string form. An unknown type throws ArgumentOutOfRangeException without a
        /// parameter name.
        /// </summary>
        private static int GetGeneratorType(Generator centralGenerator)
        {
            int result;
            switch (centralGenerator.Type)
            {
                case GeneratorType.HeatGenerator:
                    result = GetGeneratorTypeOnlyRoomHeating(centralGenerator);
                    break;
                case GeneratorType.CombiHeatGenerator:
                    result = GetGeneratorTypeCombi(centralGenerator);
                    break;
                case GeneratorType.DomesticHotWaterGenerator:
                case GeneratorType.ColdGenerator:
                    throw new EpgCalculationException(string.Format("Generator '{0}' is geen opwekker voor ruimteverwarming", centralGenerator), null);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        /// <summary>
        /// A CHP is split by IsMicroChp, so a micro CHP gives 7 and any other CHP gives 6. A solar
        /// energy system is rejected with EpgCalculationException because it cannot be a
        /// room-heating generator here.
        /// </summary>
        private static int GetGeneratorTypeOnlyRoomHeating(Generator centralGenerator)
        {
            switch (centralGenerator.HeatGeneratorData.Subtype)
            {
                case HeatGeneratorType.Boiler:
                    return 2;
                case HeatGeneratorType.HeatPump:
                    return 4;
                case HeatGeneratorType.ElectricGenerator:
                    return 5;
                case HeatGeneratorType.CombinedHeatPower:
                    return centralGenerator.HeatGeneratorData.ChpData.IsMicroChp ? 7 : 6;
                case HeatGeneratorType.ExternalHeatSource:
                    return 8;
                case HeatGeneratorType.SolarEnergySystem:
                    throw new EpgCalculationException(string.Format("Zonne-energiesysteem '{0}' is geen opwekker voor ruimteverwarming in de zin van de EPG", centralGenerator), null);
                default:
                    throw new ArgumentOutOfRangeException("centralGenerator");
            }
        }

	    /// <summary>
	    /// Combi generators have separate subtype enums for individual and collective use.
	    /// SystemUse on the generation data picks which one is read.
	    /// </summary>
	    private static int GetGeneratorTypeCombi(Generator centralGenerator)
        {
            int result;
            switch (centralGenerator.GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    result = GetGeneratorTypeCombiIndividual(centralGenerator);
                    break;
                case SystemIntegrationType.Collective:
                    result = GetGeneratorTypeCombiCollective(centralGenerator);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

	    /// <summary>
	    /// Produces the same codes as the room-heating mapping, 2, 4, 6 or 7, and 8. The written
	    /// type therefore does not show whether the generator is a combi device.
	    /// </summary>
	    private static int GetGeneratorTypeCombiCollective(Generator centralGenerator)
        {
            switch (centralGenerator.CombiHeatGeneratorData.SubtypeCollective)
            {
                case CombiHeatGeneratorTypeCollective.GasBoiler:
                    return 2;
                case CombiHeatGeneratorTypeCollective.HeatPump:
                    return 4;
                case CombiHeatGeneratorTypeCollective.CombinedHeatPower:
                    return centralGenerator.CombiHeatGeneratorData.ChpData.IsMicroChp ? 7 : 6;
                case CombiHeatGeneratorTypeCollective.ExternalHeatSource:
                    return 8;
                case CombiHeatGeneratorTypeCollective.SolarSystem:
                    throw new EpgCalculationException(string.Format("Zonne-energiesysteem '{0}' is geen opwekker voor ruimteverwarming in de zin van de EPG", centralGenerator), null);
                default:
                    throw new ArgumentOutOfRangeException("centralGenerator");
            }
        }

	    /// <summary>
	    /// Mirrors the collective mapping code for code. It rejects solar combi systems in the same
	    /// way.
	    /// </summary>
	    private static int GetGeneratorTypeCombiIndividual(Generator centralGenerator)
        {
            switch (centralGenerator.CombiHeatGeneratorData.SubtypeIndividual)
            {
                case CombiHeatGeneratorTypeIndividual.GasCombiBoiler:
                    return 2;
                case CombiHeatGeneratorTypeIndividual.CombiHeatPump:
                    return 4;
                case CombiHeatGeneratorTypeIndividual.CombinedHeatPower:
                    return centralGenerator.CombiHeatGeneratorData.ChpData.IsMicroChp ? 7 : 6;
                case CombiHeatGeneratorTypeIndividual.ExternalHeatSource:
                    return 8;
                case CombiHeatGeneratorTypeIndividual.SolarCombiSystem:
                    throw new EpgCalculationException(string.Format("Zonne-energiesysteem '{0}' is geen opwekker voor ruimteverwarming in de zin van de EPG", centralGenerator), null);
                default:
                    throw new ArgumentOutOfRangeException("centralGenerator");
            }
        }

        /// <summary>
        /// Local generators are classified by the emission device's local heat generator type. For
        /// example, a split unit gives 9 and an air heater gives 3.
        /// </summary>
        private static int GetGeneratorType(EmissionDevice localGenerator)
        {
            switch (localGenerator.GetLocalHeatGeneratorType())
            {
                case LocalHeatGeneratorType.LocalHeater:
                    return 1;
                case LocalHeatGeneratorType.AirHeater:
                    return 3;
                case LocalHeatGeneratorType.ElectricalHeater:
                    return 5;
                case LocalHeatGeneratorType.SplitUnit:
                    return 9;
                default:
                    throw new ArgumentOutOfRangeException("localGenerator");
            }
        }

        /// <summary>
        /// The three biomass carriers collapse to one code, 5, and no carrier maps to 4. This
        /// mapper is internal, so other code in the assembly can reuse the same carrier codes.
        /// </summary>
        internal static int GetGeneratorEnergyCarrier(EnergyCarrier energyCarrier)
        {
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

	    /// <summary>
	    /// Builds the HeatDistribution element. It writes the transport code first, then the
	    /// internal distribution nodes, then the pump nodes, and finally an external distribution
	    /// block that is always marked as absent.
	    /// </summary>
	    private XElement GetDistributionSection()
        {
            var distribution = HeatingSystem.Distribution;

            var element = new XElement("HeatDistribution");

            var distributionTransportType = distribution.TransportType;
            var transportType = GetTransportType(distributionTransportType);
            element.Add(new XElement("WarmteTransport", transportType));

            AddInternalDistributionNodes(element, distribution);

            AddCirculationPumpsNodes(element, distribution);

            element.Add(GetExternalDistributionSection());

            return element;
        }

        /// <summary>
        /// Adds nodes to the distribution element that depend on the building flags.
        /// InterneLeidingen is written for every building, and it uses 1 for insulated and 2 for
        /// uninsulated instead of the usual 1 and 0.
        /// </summary>
        private void AddInternalDistributionNodes(XElement element, EpgHeatingDistribution distribution)
        {
            if (IsResidential)
            {
                // GetStructure is overloaded. This call resolves to the
                // InternalDistributionStructure version, and the air call further down resolves to
                // the AirDistributionStructure version.
                int structure = GetStructure(distribution.InternalDistribution.Structure);
                element.Add(new XElement("WaterDistributieSysteem", structure));
            }

            bool isInsulated = distribution.InternalDistribution.IsInsulated;
            element.Add(new XElement("InterneLeidingen", isInsulated ? 1 : 2));

            if (IsResidential)
            {
                // Air duct nodes are written only for residential buildings whose supply has
                // central air heating. Otherwise AirDistribution is not read at all.
                if (HeatingSystem.Supply.HasCentralAirHeating)
                {
                    int structure = GetStructure(distribution.AirDistribution.Structure);
                    element.Add(new XElement("IndividueelLuchtverwarmingsSysteem", structure));

                    var airDistribution = GetAirDistributionInsulation(distribution.AirDistribution.IsInsulated,
                                                                       distribution.AirDistribution.IsInsideBuilding);
                    element.Add(new XElement("IsolatieKanalen", airDistribution));
                }

                var bufferTankIsInUnheatedSpace = distribution.InternalDistribution.BufferTankIsInUnheatedSpace;
                element.Add(new XElement("BuffervatOnverwarmdeRuimte", bufferTankIsInUnheatedSpace ? 1 : 0));

            }

            if (IsNonResidential)
            {
                // The local control flag is read through the distribution's parent system. The
                // supply section reads it through the HeatingSystem property.
                var hasLocalControl = distribution.ParentSystem.Supply.HasLocalControl;
                element.Add(new XElement("IndividueleRegeling", hasLocalControl ? 1 : 0));

                var hasRefrigerantAsMedium = distribution.InternalDistribution.HasRefrigerantAsMedium;
                element.Add(new XElement("Koelmiddel", hasRefrigerantAsMedium ? 1 : 0));
            }
        }

        /// <summary>
        /// Writes the main pump control flag and the additional pumps flag. The
        /// PompSchakelingAanvullend node appears only when additional pumps exist.
        /// </summary>
        private static void AddCirculationPumpsNodes(XElement element, EpgHeatingDistribution distribution)
        {
            var mainPumpsAreControlled = distribution.CirculationPumps.MainPumpsAreControlled;
            element.Add(new XElement("PompSchakeling", mainPumpsAreControlled ? 1 : 0));
            var hasAdditionalPumps = distribution.CirculationPumps.HasAdditionalPumps;
            element.Add(new XElement("AanvullendeCirculatiepompen", hasAdditionalPumps ? 1 : 0));
            if (hasAdditionalPumps)
            {
                element.Add(new XElement("PompSchakelingAanvullend", mainPumpsAreControlled ? 1 : 0));
            }
        }

        /// <summary>
        /// Always produces an ExterneDistributie element containing Present set to 0. Nothing from
        /// the distribution object is read.
        /// </summary>
        private static XElement GetExternalDistributionSection()
        {
            var element = new XElement("ExterneDistributie");
            element.Add(new XElement("Present", 0));

            return element;
        }

        /// <summary>
        /// Being inside the building takes precedence over insulation. Inside gives 1 whatever the
        /// insulation. Outside and insulated gives 2, and outside and uninsulated gives 3.
        /// </summary>
        private static int GetAirDistributionInsulation(bool isInsulated, bool isInsideBuilding)
	    {
	        return isInsideBuilding ? 1 : (isInsulated ? 2 : 3);
	    }

	    private static int GetStructure(InternalDistributionStructure distributionStructure)
        {
            switch (distributionStructure)
            {
                case InternalDistributionStructure.PipesAlongFacade:
                    return 1;
                case InternalDistributionStructure.InsulatedDistributor:
                    return 2;
                case InternalDistributionStructure.UninsulatedDistributor:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("distributionStructure");
            }
        }

	    /// <summary>
	    /// Tests the transport flags in a fixed order, and the first match wins. Water and air
	    /// together give 4, water alone 2, air alone 3, local alone 1, and anything else 5. For
	    /// example, Water with Local gives 2, because water is tested before local.
	    /// </summary>
	    private static int GetTransportType(EpgHeatingDistribution.DistributionTransportType transportType)
        {
            int result;
            if (transportType.HasFlag(EpgHeatingDistribution.DistributionTransportType.Water) && transportType.HasFlag(EpgHeatingDistribution.DistributionTransportType.Air))
            {
                result = 4;
            }
            else if (transportType.HasFlag(EpgHeatingDistribution.DistributionTransportType.Water))
            {
                result = 2;
            }
            else if (transportType.HasFlag(EpgHeatingDistribution.DistributionTransportType.Air))
            {
                result = 3;
            }
            else if (transportType.HasFlag(EpgHeatingDistribution.DistributionTransportType.Local))
            {
                result = 1;
            }
            else
            {
                result = 5;
            }

            return result;
        }

        private static int GetStructure(AirDistributionStructure airDistributionStructure)
        {
            switch (airDistributionStructure)
            {
                case AirDistributionStructure.CentralSupply:
                    return 1;
                case AirDistributionStructure.SupplyAtFacades:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("airDistributionStructure");
            }
        }

        /// <summary>
        /// Builds the HeatSupply element. IndividueleBemetering is left out only when the building
        /// is not residential and the system is individual. The residential check goes through the
        /// supply's parent system support rather than the cached IsResidential flag.
        /// </summary>
        private XElement GetSupplySection()
        {
            var supply = HeatingSystem.Supply;

            var element = new XElement("HeatSupply");

            if (supply.ParentSystem.CalculationSupport.CalculatedBuilding.IsResidential(supply.ParentSystem.CalculationSupport.Calculation.CurrentProject.CurrentVariant) || !supply.ParentSystem.IsIndividualSystem)
            {
                bool hasIndividualMetering = supply.HasIndividualMetering;
                element.Add(new XElement("IndividueleBemetering", hasIndividualMetering ? 1 : 0));
            }

            bool hasLocalControl = supply.HasLocalControl;
            element.Add(new XElement("RegelingWarmteAfgifte", hasLocalControl ? 1 : 0));

            var supplySystems = new XElement("HeatSupplySystems");
            element.Add(supplySystems);

            // Each supply system becomes one HeatSupplySystem child, in the order the supply lists
            // them.
            foreach (var epgHeatingSupplySystem in supply.SupplySystems)
            {
                var supplySystemElement = GetSupplySystemSection(epgHeatingSupplySystem);
                supplySystems.Add(supplySystemElement);
            }

            return element;
        }

        /// <summary>
        /// Builds one HeatSupplySystem element. The number comes from the heating supply's own
        /// numbering, not from the calculation support. The efficiency override, radiator position
        /// and heated construction nodes each depend on a nullable value. A null value leaves the
        /// node out, except for AfwijkendRendement, which is then written as 0.
        /// </summary>
        private XElement GetSupplySystemSection(EpgHeatingSupplySystem supplySystem)
        {
            var element = new XElement("HeatSupplySystem");
            var supplySystemNumber = HeatingSystem.Supply.GetUniqueEpgHeatingSupplySystemNumber(supplySystem);
            element.Add(new XElement("Number", supplySystemNumber));
            var emissionSystemType = GetSupplySystemType(supplySystem);
            element.Add(new XElement("Type", emissionSystemType));
            bool isLowTemperature = supplySystem.IsLowTemperature;
            element.Add(new XElement("AfgifteLT", isLowTemperature ? 1 : 0));
            Efficiency? userDefinedEmissionEfficiencyHeating = supplySystem.UserDefinedEmissionEfficiencyHeating;
            bool hasUserDefinedEmissionEfficiency = userDefinedEmissionEfficiencyHeating.HasValue;
            element.Add(new XElement("AfwijkendRendement", hasUserDefinedEmissionEfficiency ? 1 : 0));
            if (hasUserDefinedEmissionEfficiency)
            {
                var userDefinedEmissionEfficiency = (double)userDefinedEmissionEfficiencyHeating.Value;
                element.Add(new XElement("Rendement", userDefinedEmissionEfficiency));
            }

            RadiatorLocation? radiatorLocation = supplySystem.RadiatorLocation;
            if (radiatorLocation.HasValue)
            {
                int radiatorPosition = GetRadiatorLocation(radiatorLocation.Value);
                element.Add(new XElement("PositieRadiatoren", radiatorPosition));
            }

            ThermalActiveDeviceLocation? thermalActiveDeviceLocation = supplySystem.ThermalActiveDeviceLocation;
            if (thermalActiveDeviceLocation.HasValue)
            {
                int thermalActiveDeviceLocationType = GetThermalActiveDeviceLocation(thermalActiveDeviceLocation.Value);
                element.Add(new XElement("VerwarmdeConstructie", thermalActiveDeviceLocationType));
            }
            return element;
        }

        /// <summary>
        /// Maps where a thermally active device sits to the VerwarmdeConstructie code. An unknown
        /// location throws.
        /// </summary>
        private static int GetThermalActiveDeviceLocation(ThermalActiveDeviceLocation thermalActiveDeviceLocation)
        {
            switch (thermalActiveDeviceLocation)
            {
                case ThermalActiveDeviceLocation.InEnvelopePartWithLowRc:
                    return 1;
                case ThermalActiveDeviceLocation.InEnvelopePartWithHighRc:
                    return 2;
                case ThermalActiveDeviceLocation.InInternalPart:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("thermalActiveDeviceLocation");
            }
        }

	    /// <summary>
	    /// Maps a radiator location to the PositieRadiatoren code from 1 to 5. The two window cases
	    /// differ only by the radiation shield.
	    /// </summary>
	    private static int GetRadiatorLocation(RadiatorLocation radiatorLocation)
        {
            switch (radiatorLocation)
            {
                case RadiatorLocation.InFrontOfEnvelopePartWithLowRc:
                    return 1;
                case RadiatorLocation.InFrontOfEnvelopePartWithHighRc:
                    return 2;
                case RadiatorLocation.InFrontOfWindowWithRadiationShield:
                    return 3;
                case RadiatorLocation.InFrontOfWindowWithoutRadiationShield:
                    return 4;
                case RadiatorLocation.InFrontOfInternalPart:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException("radiatorLocation");
            }
        }

        /// <summary>
        /// When the supply system uses air distribution, the result is 6 and the emission device is
        /// never read. Otherwise the code depends on the device type and then on the subtype enum
        /// for that type. Several subtypes share a code. For example, FloorHeatingBelow27 gives 3,
        /// the same as FloorHeating.
        /// </summary>
        private static int GetSupplySystemType(EpgHeatingSupplySystem supplySystem)
        {
            int result;
            if (supplySystem.UsesAirDistribution)
            {
                result = 6;
            }
            else
            {
                var emissionDevice = supplySystem.EmissionDevice;

                // The codes are the calculation's emission systems: local 1, radiator 2, floor 3,
                // wall 4, concrete core 5, air 6, single split 7, multi split 8, fan unit 9, four-pipe
                // induction 10, two-pipe induction 11, two-pipe induction with cooling 12, radiant
                // panels 14, radiant tubes 15 and infrared 16.
                switch (emissionDevice.Type)
                {
                    case EmissionDeviceType.Heating:
                        switch (emissionDevice.SubtypeHeating)
                        {
                            case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
                                result = 9;
                                break;
                            case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
                                result = 11;
                                break;
                            case EmissionDeviceTypeHeating.SingleSplitUnit:
                                result = 7;
                                break;
                            case EmissionDeviceTypeHeating.MultiSplitUnit:
                                result = 8;
                                break;
                            case EmissionDeviceTypeHeating.Radiator:
                                result = 2;
                                break;
                            case EmissionDeviceTypeHeating.FloorHeating:
                            case EmissionDeviceTypeHeating.FloorHeatingBelow27:
                                result = 3;
                                break;
                            case EmissionDeviceTypeHeating.WallHeating:
                                result = 4;
                                break;
                            case EmissionDeviceTypeHeating.ThermalActiveFloor:
                            case EmissionDeviceTypeHeating.ThermalActiveCeiling:
                                result = 5;
                                break;
                            case EmissionDeviceTypeHeating.RadiantHeatingPanel:
                            case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
                            case EmissionDeviceTypeHeating.HeatedCeiling:
                                result = 14;
                                break;
                            case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
                            case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
                                result = 16;
                                break;
                            case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
                                // All three radiant heater kinds give 15. The inner switch only
                                // rejects an unknown subtype.
                                switch (supplySystem.EmissionDevice.RadiantHeaterForHighSpacesType)
                                {
                                    case RadiantHeaterForHighSpacesType.RadiantHeatingTube:
                                    case RadiantHeaterForHighSpacesType.OpenRadiantHeater:
                                    case RadiantHeaterForHighSpacesType.IndirectlyHeatedRadiantPanel:
                                        result = 15;
                                        break;
                                    default:
                                        throw new ArgumentOutOfRangeException();
                                }
                                break;
                            case EmissionDeviceTypeHeating.LocalElectricHeating:
                            case EmissionDeviceTypeHeating.LocalAirHeating:
                            case EmissionDeviceTypeHeating.LocalGasHeating:
                            case EmissionDeviceTypeHeating.LocalOilHeating:
                            case EmissionDeviceTypeHeating.LocalBiomassDevice:
                                result = 1;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // With separate heating and cooling, a four-pipe fancoil gets 9, the same code
                    // as a two-pipe heating-only fancoil.
                    case EmissionDeviceType.HeatingAndCoolingSeparated:
                        switch (emissionDevice.SubtypeHeatingAndCoolingSeparated)
                        {
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit:
                                result = 10;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
                                result = 9;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling:
                                result = 14;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    // With combined heating and cooling, split units reuse 7 and 8 and thermally
                    // active parts reuse 5, matching the heating-only subtypes. Only the two-pipe
                    // induction unit gets its own code, 12.
                    case EmissionDeviceType.HeatingAndCoolingCombined:
                        switch (emissionDevice.SubtypeHeatingAndCoolingCombined)
                        {
                            case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
                                result = 12;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                                result = 7;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                                result = 8;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
                                result = 14;
                                break;
                            case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
                            case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
                                result = 5;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return result;
        }
    }
}
