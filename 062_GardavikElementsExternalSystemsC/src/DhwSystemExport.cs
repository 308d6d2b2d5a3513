/*
 * Builds the XML input for one domestic hot water system of an EPG calculation: a TapwaterSysteem
 * element that holds the system number, an individual/collective flag, and then the supply,
 * distribution and generation sections, in that order. The constructor climbs the parent export
 * chain to reach the shared calculation, then caches the system number and the building
 * classification flags. GetDhwSystemSection is the public entry point; it calls one private
 * builder per section. Each builder reads the domain model and turns enum values into integer
 * codes through small switch mappers. Values the calculation cannot represent stop the export with
 * ArgumentOutOfRangeException or EpgCalculationException, while ambiguous but usable input only
 * writes a warning to the class logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// Exports one EpgDhwSystem. All properties are set only in the constructor, so the instance
    /// keeps no changing state of its own, and each call to GetDhwSystemSection builds a new
    /// XElement tree from the current domain model.
    /// </summary>
    internal class DhwSystemExport
    {
        #region Constructors

        public DhwSystemExport(BuildingExport parentExport, EpgDhwSystem dhwSystem)
        {
            ParentExport = parentExport;
            // The calculation sits three parent levels above this export, so every export in that
            // chain must already be set up when this constructor runs; a missing link throws here,
            // before any XML is built.
            Calculation = ParentExport.ParentExport.ParentExport.Calculation;
            DhwSystem = dhwSystem;
            // The number is fetched once, at construction, and later written as the Number child
            // of TapwaterSysteem.
            DhwSystemNumber = Calculation.Support.GetUniqueEpgDhwSystemNumber(DhwSystem);
            // These flags are evaluated against the project's current variant at construction time
            // and are not refreshed afterwards. Residential and non-residential are asked for
            // separately, so the code here does not treat them as mutually exclusive.
            IsResidential = Calculation.Support.CalculatedBuilding.IsResidential(Calculation.CurrentProject.CurrentVariant);
            IsNonResidential = Calculation.Support.CalculatedBuilding.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
            IsExistingBuilding = Calculation.Support.CalculatedBuilding.IsExisting(Calculation.CurrentProject.CurrentVariant);
        }

        #endregion

        #region Public methods and properties

        public BuildingExport ParentExport { get; private set; }
        public EpgCalculation Calculation { get; private set; }
        public EpgDhwSystem DhwSystem { get; private set; }
        public int DhwSystemNumber { get; private set; }
        public bool IsResidential { get; private set; }
        public bool IsNonResidential { get; private set; }
        public bool IsExistingBuilding { get; private set; }
        /// <summary>
        /// Child order is Number, IndividueelSysteem, TapwaterAfgifte, TapwaterDistributie,
        /// TapwaterOpwekking. The distribution and generation builders run their model checks
        /// before reading any data, so if a check or a mapper throws, no partial TapwaterSysteem is
        /// returned.
        /// </summary>
        public XElement GetDhwSystemSection()
        {
            var result = new XElement("TapwaterSysteem");

            result.Add(new XElement("Number", DhwSystemNumber));
            // Booleans are written as the integers 1 and 0 throughout this export, not as
            // true/false text.
            result.Add(new XElement("IndividueelSysteem", DhwSystem.IsIndividualSystem ? 1 : 0));

            var supplySection = GetSupplySection();
            result.Add(supplySection);
            var distributionSection = GetDistributionSection();
            result.Add(distributionSection);
            var generationSection = GetGenerationSection();
            result.Add(generationSection);

            return result;
        }

        #endregion

        #region Private methods and fields

        /// <summary>
        /// Writes the generation section in this order: a type code, then elements that depend on
        /// the type (delivery set, heating-system link, solar systems, indirect collective data),
        /// then one TapwaterOpwekker for each generator that is not a heat exchanger. Whether the
        /// system is individual or collective is decided only by which output of
        /// DetermineDhwSystemTypes is non-null.
        /// </summary>
        private XElement GetGenerationSection()
        {
            var dhwGeneration = DhwSystem.Generation;
            // CheckGeneration runs before any generation data is read, so its validation applies
            // to everything exported below.
            dhwGeneration.CheckGeneration();
            var result = new XElement("TapwaterOpwekking");

            var dhwSystemType = dhwGeneration.SystemType;
            int? typeIndividual, typeCollective;
            bool? hasDeliverySet;
            // The three out values drive every later branch: a type code picks the individual or
            // collective path, and hasDeliverySet decides whether Afleverset is written at all.
            DetermineDhwSystemTypes(dhwSystemType, out typeIndividual, out typeCollective, out hasDeliverySet);
            if (typeIndividual != null)
            {
                result.Add(new XElement("TypeIndividueel", typeIndividual.Value));
                // Of the individual types, only the solar-based assembled type writes a solar
                // reference. It always writes exactly one ZonneEnergieSysteem entry, which refers
                // to the generation's solar system by its calculation-wide number.
                if (dhwSystemType == DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem)
                {
                    var solarSystem = dhwGeneration.SolarSystem;
                    var solarSystems = new XElement("ZonneEnergieSystemen");
                    var solarSystemElement = new XElement("ZonneEnergieSysteem");
                    var solarSystemNumber = Calculation.Support.GetUniqueEpgSolarSystemNumber(solarSystem);
                    solarSystemElement.Add(new XElement("Number", solarSystemNumber));
                    solarSystems.Add(solarSystemElement);
                    result.Add(solarSystems);
                }
            }
            else if (typeCollective != null)
            {
                result.Add(new XElement("TypeCollectief", typeCollective.Value));
                // Afleverset is written only for the system types that DetermineDhwSystemTypes
                // gives a value: false for collective indirect with storage and external heat, true
                // for collective indirect without storage, and omitted for collective direct.
                if (hasDeliverySet != null)
                {
                    result.Add(new XElement("Afleverset", hasDeliverySet.Value ? 1 : 0));
                }
                // For collective indirect without storage an empty ZonneEnergieSystemen element is
                // always written, even when there is no solar system; the other solar branches
                // omit the element entirely in that case.
                if (dhwSystemType == DhwSystemType.CollectiveIndirectWithoutStorage)
                {
                    // Collective indirect without storage is tied to a space-heating system by
                    // number; GetHeatingSystemNumber chooses which one when more than one is
                    // associated.
                    var verwarmingsSysteemNummer = GetHeatingSystemNumber(dhwGeneration);
                    result.Add(new XElement("VerwarmingsSysteemNummer", verwarmingsSysteemNummer));
                    var solarSystem = dhwGeneration.SolarSystem;
                    var solarSystems = new XElement("ZonneEnergieSystemen");
                    if (solarSystem != null)
                    {
                        var solarSystemElement = new XElement("ZonneEnergieSysteem");
                        var solarSystemNumber = Calculation.Support.GetUniqueEpgSolarSystemNumber(solarSystem);
                        solarSystemElement.Add(new XElement("Number", solarSystemNumber));
                        solarSystems.Add(solarSystemElement);
                    }
                    result.Add(solarSystems);
                }
                else if (dhwSystemType == DhwSystemType.CollectiveIndirectWithStorage)
                {
                    // For collective indirect with storage, the heat exchanger's loss settings are
                    // exported here. Heat exchangers are left out of the generator list below, so
                    // this element is where their data appears.
                    result.Add(GetCollectiveIndirectSection(dhwGeneration.HeatExchanger));
                }

                // This check runs after the type-specific branch above, so a collective indirect
                // system with storage can get both a CollectiefSysteemIndirect section and a
                // ZonneEnergieSystemen section.
                if (dhwSystemType == DhwSystemType.CollectiveDirect || dhwSystemType == DhwSystemType.CollectiveIndirectWithStorage)
                {
                    // Only generators flagged as collective DHW solar generators count. If there
                    // are none, no ZonneEnergieSystemen element is written for these two types,
                    // even when the generation has a SolarSystem.
                    var containsCollectiveSolarGenetor = dhwGeneration.GetSolarGenerators().Any(gen => gen.IsDhwSolarGeneratorCollective);
                    if (containsCollectiveSolarGenetor)
                    {
                        var solarSystems = new XElement("ZonneEnergieSystemen");
                        var solarSystemElement = new XElement("ZonneEnergieSysteem");
                        var solarSystem = dhwGeneration.SolarSystem;
                        var solarSystemNumber = Calculation.Support.GetUniqueEpgSolarSystemNumber(solarSystem);
                        solarSystemElement.Add(new XElement("Number", solarSystemNumber));
                        solarSystems.Add(solarSystemElement);
                        result.Add(solarSystems);
                    }
                }

            }
            else
            {
                // Reached only if the type mapping sets neither code; the switch shown sets one
                // code for every enum value it handles and throws for any other value.
                throw new EpgCalculationException("Tapwateropwekking is individueel noch collectief", this);
            }

            // The TapwaterOpwekkers element is attached to result before it is filled. XElement
            // children are live, so generators added afterwards still appear inside result, and an
            // empty TapwaterOpwekkers is written when no generators remain.
            var generatorsElement = new XElement("TapwaterOpwekkers");
            result.Add(generatorsElement);
            // Heat exchangers are excluded here because GetGeneratorType rejects both collective
            // heat exchanger subtypes with an EpgCalculationException; letting one through would
            // abort the whole export.
            var heatGenerators = dhwGeneration.Generators.Where(gen => !gen.Generator.IsDhwHeatExchanger);
            foreach (var heatGenerator in heatGenerators)
            {
                var tapwaterOpwekker = GetGeneratorSection(heatGenerator);
                if (tapwaterOpwekker != null)
                {
                    generatorsElement.Add(tapwaterOpwekker);
                }
            }

            return result;
        }

        /// <summary>
        /// First() throws InvalidOperationException when no heating system is associated, so a
        /// collective indirect system without storage needs at least one. With several, the first
        /// one wins and a warning is logged: for associated systems A and B, the number of A is
        /// exported and the warning names A.
        /// </summary>
        private static int GetHeatingSystemNumber(EpgDhwGeneration dhwGeneration)
        {
            var associatedHeatingSystems = dhwGeneration.AssociatedHeatingSystemsForCollectiveIndirect;
            var associatedHeatingSystem = associatedHeatingSystems.First();
            if (associatedHeatingSystems.Count > 1)
            {
                Logger.WarnFormat("{0} is niet eenduidig m.b.t. de koppeling aan een ruimteverwarmingssysteem; de berekening neemt {1}",
                                  dhwGeneration, associatedHeatingSystem);
            }
            // The method is static and cannot reach the instance Calculation, so it takes the
            // support object from the generation's parent system.
            return dhwGeneration.ParentSystem.CalculationSupport.GetUniqueEpgHeatingSystemNumber(associatedHeatingSystem);
        }

        /// <summary>
        /// VerliezenForfaitair says whether losses are based on a flat rate. IsolatieDikte, using
        /// the same three-step code as the circulation pipes (0, 1 or 2), is written only in the
        /// flat-rate case; otherwise the section contains only the flag.
        /// </summary>
        private static XElement GetCollectiveIndirectSection(Generator heatExchanger)
        {
            var result = new XElement("CollectiefSysteemIndirect");
            var indirectCollective = heatExchanger.DomesticHotWaterGeneratorData.IndirectCollectiveDhwSystem;
            var forfaitairRendement = indirectCollective.EfficiencyBasedOnFlatRate;
            result.Add(new XElement("VerliezenForfaitair", forfaitairRendement ? 1 : 0));
            if (forfaitairRendement)
            {
                var isolatieDikte = GetInsulationThickness(indirectCollective.SystemInsulationThickness);
                result.Add(new XElement("IsolatieDikte", isolatieDikte));
            }

            return result;
        }

        /// <summary>
        /// Maps the DHW system type to the codes the calculation expects. Exactly one of
        /// typeIndividual and typeCollective gets a value; hasDeliverySet stays null where the
        /// calculation does not use it. The codes do not follow the order of the enum: collective
        /// external heat is 4 and collective indirect without storage is 3.
        /// </summary>
        private static void DetermineDhwSystemTypes(
            DhwSystemType dhwSystemType, out int? typeIndividual, out int? typeCollective, out bool? hasDeliverySet)
        {
            // All three outputs start as null, so any output a case leaves unset reads as null to
            // the caller, and the C# rule that out parameters must be assigned holds on every
            // path.
            typeIndividual = null;
            typeCollective = null;
            hasDeliverySet = null;

            // Example: CollectiveExternalHeat gives typeCollective 4 and hasDeliverySet false. The
            // generation section then writes TypeCollectief 4 and Afleverset 0, and no solar,
            // heating-link or indirect element, because none of the later type checks matches that
            // type.
            switch (dhwSystemType)
            {
                case DhwSystemType.IndividualComplete:
                    typeIndividual = 1;
                    break;
                case DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem:
                    typeIndividual = 2;
                    break;
                case DhwSystemType.IndividualAssembledBasedOnHeatPump:
                    typeIndividual = 3;
                    break;
                case DhwSystemType.CollectiveDirect:
                    typeCollective = 1;
                    break;
                case DhwSystemType.CollectiveIndirectWithStorage:
                    typeCollective = 2;
                    hasDeliverySet = false;
                    break;
                case DhwSystemType.CollectiveExternalHeat:
                    typeCollective = 4;
                    hasDeliverySet = false;
                    break;
                case DhwSystemType.CollectiveIndirectWithoutStorage:
                    typeCollective = 3;
                    hasDeliverySet = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("dhwSystemType");
            }
        }

        /// <summary>
        /// Builds one TapwaterOpwekker. Element order follows the order of the Add calls: Type,
        /// boiler details, heat pump details, Energiedrager, PreferenteOpwekker, NominaalVermogen,
        /// CHP details, CWKlasse, efficiency, ToestelZonderHulpenergie and VatVolume. Most elements
        /// are conditional on the generator kind, on whether the parent generation is individual,
        /// or on the DHW system type.
        /// </summary>
        private XElement GetGeneratorSection(EpgDhwGenerator generator)
        {
            var result = new XElement("TapwaterOpwekker");

            var generatorSource = generator.Generator;
            // GetGeneratorType throws for heat and cold generators and for solar subtypes, so one
            // such generator in the list aborts the whole system export.
            var generatorType = GetGeneratorType(generatorSource);
            result.Add(new XElement("Type", generatorType));
            if (generatorSource.IsBoiler)
            {
                // The individual/collective choice here comes from the generator's parent
                // generation, while the conditions inside compare against DhwSystem.SystemType.
                if (generator.ParentGeneration.IsIndividualSystem)
                {
                    var isCombiCallBoiler = generatorSource.IsCombiDevice;
                    result.Add(new XElement("CombiKetel", isCombiCallBoiler ? 1 : 0));

                    // GetGasBoilerType throws unless the generator is an individual DHW gas
                    // boiler. Any boiler reaching this branch in an individual system must
                    // therefore be one, or the export stops.
                    var gasBoilerType = GetGasBoilerType(generator);
                    result.Add(new XElement("GaskeurLabel", gasBoilerType));

                    // && binds tighter than ||, so this reads as (solar-based system with an
                    // integrated gas solar generator) or (heat-pump-based system with an external
                    // boiler in parallel); only those two cases write TypeKetel.
                    if ((DhwSystem.SystemType == DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem &&
                            generator.ParentGeneration.HasDhwSolarGeneratorIntegratedGas) ||
                        DhwSystem.SystemType == DhwSystemType.IndividualAssembledBasedOnHeatPump &&
                            generator.ParentGeneration.HasDhwHeatPumpExternalBoilerParallel)
                    {
                        var heatingOrDhwBoilerData = generatorSource.BoilerData;
                        var boilerType = heatingOrDhwBoilerData.BoilerType;
                        var typeKetel = HeatingSystemExport.GetBoilerType(boilerType);
                        result.Add(new XElement("TypeKetel", typeKetel));
                    }
                }
                else
                {
                    // In a collective system, boiler type and pilot flame are written only for the
                    // two collective indirect types; a collective direct boiler gets only the
                    // placement flag below.
                    if (DhwSystem.SystemType == DhwSystemType.CollectiveIndirectWithStorage ||
                        DhwSystem.SystemType == DhwSystemType.CollectiveIndirectWithoutStorage)
                    {
                        var heatingOrDhwBoilerData = generatorSource.BoilerData;
                        var boilerType = heatingOrDhwBoilerData.BoilerType;
                        var typeKetel = HeatingSystemExport.GetBoilerType(boilerType);
                        result.Add(new XElement("TypeKetel", typeKetel));
                        var hasPilotFlame = heatingOrDhwBoilerData != null && heatingOrDhwBoilerData.HasPilotFlame;
                        result.Add(new XElement("WaakvlamAanwezig", hasPilotFlame ? 1 : 0));
                    }
                }
                // The placement flag is written for every boiler, individual or collective.
                var inBuilding = generatorSource.IsInsideEpgCalculation;
                result.Add(new XElement("PlaatsingOpwekkerBinnen", inBuilding ? 1 : 0));
            }

            if (generator.Generator.IsHeatPump)
            {
                var heatPumpData = generator.Generator.HeatPumpData;
                // Individual complete and solar-based systems describe the heat pump by its kind.
                // Collective indirect systems describe its source and sorption, and
                // heat-pump-based assembled systems describe how reheating is connected.
                if (DhwSystem.SystemType == DhwSystemType.IndividualComplete ||
                    DhwSystem.SystemType == DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem)
                {
                    var typeWarmtepomp = GetHeatPumpType(generator.Generator.IsDhwHeatPumpBoiler, heatPumpData.CompliesToMinimumCop);
                    result.Add(new XElement("TypeWarmtepomp", typeWarmtepomp));
                    if (heatPumpData.UsesVentilationExhaustAir)
                    {
                        var thermalPower = generator.NominalPower;
                        // A power of exactly zero counts as "not given". Example: power 0 and no
                        // minimum airflow writes WarmtepompOpgaveFabrikant 0 and nothing more.
                        // Power 2.5 without an airflow writes flag 1, ThermischVermogen 2.5 and
                        // MinimaleLuchtvolumestroom 0.
                        var hasPower = thermalPower != 0.0;
                        var hasMinimumAirflow = heatPumpData.HasMinimumAirFlow;
                        var hasManufacturerData = hasPower || hasMinimumAirflow;
                        result.Add(new XElement("WarmtepompOpgaveFabrikant", hasManufacturerData ? 1 : 0));
                        if (hasManufacturerData)
                        {
                            result.Add(new XElement("ThermischVermogen", (double)thermalPower));
                            // MinimumAirFlow.Value is read only when HasMinimumAirFlow is true;
                            // otherwise 0 is written.
                            var minimumAirFlow = hasMinimumAirflow ? heatPumpData.MinimumAirFlow.Value : 0;
                            result.Add(new XElement("MinimaleLuchtvolumestroom", minimumAirFlow));
                        }
                    }
                }
                else
                {
                    if (DhwSystem.SystemType == DhwSystemType.CollectiveIndirectWithStorage ||
                        DhwSystem.SystemType == DhwSystemType.CollectiveIndirectWithoutStorage)
                    {
                        var isAirWaterHeatPump = heatPumpData.IsAirWaterHeatPump;
                        result.Add(new XElement("LuchtwaterWarmtepomp", isAirWaterHeatPump ? 1 : 0));
                        // BronpompInRendement is always written as 0, and
                        // OplossingspompInRendement is also fixed at 0 when it appears.
                        result.Add(new XElement("BronpompInRendement", 0));
                        // Only the gas absorption heat pump type counts as a sorption heat pump;
                        // every other type writes SorptieWarmtepomp 0.
                        var isSorptionHeatPump = heatPumpData.HeatPumpType == HeatPumpType.GasAbsorptionHeatPump;
                        result.Add(new XElement("SorptieWarmtepomp", isSorptionHeatPump ? 1 : 0));
                        if (isSorptionHeatPump)
                        {
                            result.Add(new XElement("OplossingspompInRendement", 0));
                        }
                    }
                    else if (DhwSystem.SystemType == DhwSystemType.IndividualAssembledBasedOnHeatPump)
                    {
                        // Internal reheating types throw in GetHeatPumpReheatingType, so a
                        // heat-pump-based assembled system needs an external boiler, serial or
                        // parallel.
                        var typeBivalenteWarmtepomp = GetHeatPumpReheatingType(heatPumpData.ReheatingType);
                        result.Add(new XElement("TypeBivalenteWarmtepomp", typeBivalenteWarmtepomp));
                    }
                }
            }
            // The energy carrier code comes from the heating export's mapper, so DHW and
            // space-heating generators share one code table.
            var energiedrager = HeatingSystemExport.GetGeneratorEnergyCarrier(generator.EnergyCarrier);
            result.Add(new XElement("Energiedrager", energiedrager));
            // A collective direct system gets no PreferenteOpwekker element.
            if (DhwSystem.SystemType != DhwSystemType.CollectiveDirect)
            {
                var isPreferential = generator.IsPreferentGenerator;
                result.Add(new XElement("PreferenteOpwekker", isPreferential ? 1 : 0));
            }
            // NominaalVermogen is written for every generator, converted to double; it is a
            // separate read from the thermal power used in the exhaust-air branch above.
            var nominalPower = (double)generator.NominalPower;
            result.Add(new XElement("NominaalVermogen", nominalPower));

            // CHP generators get their electrical and conversion data here and skip the
            // AfwijkendRendement block below, because CHP efficiency is described by the
            // conversion numbers instead.
            if (generatorSource.IsChpGenerator)
            {
                // Reads generator.Generator again, the same property generatorSource was taken
                // from.
                var generatorSource1 = generator.Generator;
                var chpData = generatorSource1.ChpData;
                DetermineChpNodes(result, chpData);
            }

            // Only individual systems carry a comfort class; an unmapped class throws in
            // GetComfortClass.
            if (generator.ParentGeneration.IsIndividualSystem)
            {
                var comfortClass = GetComfortClass(generator.Generator.DhwComfortClass);
                result.Add(new XElement("CWKlasse", comfortClass));
            }
            if (!generatorSource.IsChpGenerator)
            {
                // For a non-CHP generator, Rendement appears only together with AfwijkendRendement
                // 1. Example: an efficiency of 0.9 writes AfwijkendRendement 1 and Rendement 0.9,
                // plus EnergieFractie when the generator is an individually assembled heat pump.
                var hasUserDefinedEfficiency = generator.HasUserDefinedEfficiency;
                result.Add(new XElement("AfwijkendRendement", hasUserDefinedEfficiency ? 1 : 0));
                if (hasUserDefinedEfficiency)
                {
                    var userDefinedEfficiency = (double)generator.UserDefinedEfficiency;
                    result.Add(new XElement("Rendement", userDefinedEfficiency));
                    if (generator.Generator.IsHeatPump && generator.Generator.HeatPumpData.IsIndividualAssembled)
                    {
                        var energyFraction = (double)generator.Generator.HeatPumpData.EnergyFractionDhw;
                        result.Add(new XElement("EnergieFractie", energyFraction));
                    }
                }
                else if (generator.Generator.IsHeatPump && generator.Generator.HeatPumpData.IsIndividualAssembled)
                {
                    throw new EpgCalculationException(
                        string.Format(
                            "Het rendemant van een bivalente warmtepomp '{0}' kan volgens NEN 7120 bijlage A alleen worden bepaald via een kwaliteitsverklaring. Voer het afwijkend rendement in onder 'Hulpmiddelen > Opwekking'",
                            generator), this);
                }
            }
            // Non-individual generators always carry ToestelZonderHulpenergie 0; individual ones
            // never get the element.
            if (!generator.ParentGeneration.IsIndividualSystem)
            {
                result.Add(new XElement("ToestelZonderHulpenergie", 0));
            }
            // A collective direct gas boiler also exports its storage tank volume, converted to
            // double.
            if (generator.Generator.IsDhwBoilerCollectiveDirect)
            {
                var dhwGasBoilerData = generator.Generator.DhwGasBoilerCollectiveDirectData;
                var vatVolume = (double)dhwGasBoilerData.StorageTankVolume;
                result.Add(new XElement("VatVolume", vatVolume));
            }
            return result;
        }

        /// <summary>
        /// Maps comfort class CW1, CW1Star and CW2 to CW6 onto the codes 1 to 7 in the same order.
        /// </summary>
        private static int GetComfortClass(DhwComfortClass comfortClass)
        {
            int result;
            switch (comfortClass)
            {
                case DhwComfortClass.CW1:
                    result = 1;
                    break;
                case DhwComfortClass.CW1Star:
                    result = 2;
                    break;
                case DhwComfortClass.CW2:
                    result = 3;
                    break;
                case DhwComfortClass.CW3:
                    result = 4;
                    break;
                case DhwComfortClass.CW4:
                    result = 5;
                    break;
                case DhwComfortClass.CW5:
                    result = 6;
                    break;
                case DhwComfortClass.CW6:
                    result = 7;
                    break;
                default:
                    // Any comfort class outside CW1 to CW6 stops the export.
                    throw new ArgumentOutOfRangeException("comfortClass");
            }
            return result;
        }

        /// <summary>
        /// Appends CHP elements straight into the generator element that is passed in, so it must
        /// be called after NominaalVermogen and before CWKlasse to keep that order. The build year
        /// is written only for existing buildings, using the flag cached in the constructor. The
        /// thermal and electrical conversion numbers appear only together with
        /// AfwijkendOmzettingsGetal 1.
        /// </summary>
        private void DetermineChpNodes(XElement generatorElement, ChpData chpData)
        {
            if (IsExistingBuilding)
            {
                var yearOfBuild = chpData.YearOfBuild;
                generatorElement.Add(new XElement("BouwjaarWKK", yearOfBuild));
            }
            var electricPower = (double)chpData.ElectricalPower;
            generatorElement.Add(new XElement("ElektrischVermogen", electricPower));
            var compliesToHreLabel = chpData.CompliesToHreLabel;
            generatorElement.Add(new XElement("HReLabel", compliesToHreLabel ? 1 : 0));
            var hasUserDefinedValues = chpData.HasUserDefinedConversionNumbers;
            generatorElement.Add(new XElement("AfwijkendOmzettingsGetal", hasUserDefinedValues ? 1 : 0));
            if (hasUserDefinedValues)
            {
                var thermalConversionNumber = (double)chpData.ThermalConversionNumber;
                generatorElement.Add(new XElement("ThermischOmzettingsGetal", thermalConversionNumber));
                var electricalConversionNumber = (double)chpData.ElectricalConversionNumber;
                generatorElement.Add(new XElement("ElektrischOmzettingsGetal", electricalConversionNumber));
            }
        }

        /// <summary>
        /// Internal reheating is treated as invalid, because this is reached only for bivalent heat
        /// pumps, which always have an external boiler. Serial maps to 1 and parallel to 2.
        /// </summary>
        private static int GetHeatPumpReheatingType(HeatPumpReheatingType heatPumpReheatingType)
        {
            int result;
            switch (heatPumpReheatingType)
            {
                case HeatPumpReheatingType.InternalElectrical:
                case HeatPumpReheatingType.InternalBoiler:
                    // The method is static and has no export instance to pass, so the exception
                    // gets null as its context.
                    throw new EpgCalculationException("Onverwachte fout: Een bivalente warmtepomp kan geen geïntegreerde naverwarmer hebben", null);
                case HeatPumpReheatingType.ExternalBoilerSerial:
                    result = 1;
                    break;
                case HeatPumpReheatingType.ExternalBoilerParallel:
                    result = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("heatPumpReheatingType");
            }
            return result;
        }

        /// <summary>
        /// Example: a heat pump boiler that meets the minimum COP gives 2, one that does not gives
        /// 1, and any other heat pump gives 3, whatever its COP.
        /// </summary>
        private static int GetHeatPumpType(bool isHeatPumpBoiler, bool compliesToMinimumCop)
        {
            if (isHeatPumpBoiler)
            {
                return compliesToMinimumCop ? 2 : 1;
            }
            return 3;
        }

        /// <summary>
        /// Works out whether the boiler also serves high-efficiency room heating; the value stays
        /// null when the generator is not a room heating boiler. Example: a ComfortHotWater boiler
        /// that is a room heating boiler with IsHighEfficiency true gives 3; the same boiler
        /// without room heating gives 2.
        /// </summary>
        private static int GetGasBoilerType(EpgDhwGenerator generator)
        {
            int result;
            if (generator.Generator.IsDhwGasBoilerIndividual)
            {
                bool? usedForHighEfficientRoomHeating = null;
                if (generator.Generator.IsRoomHeatingBoiler)
                {
                    usedForHighEfficientRoomHeating = generator.Generator.CombiHeatGeneratorData.BoilerData.IsHighEfficiency;
                }
                result = GetGasBoilerType(generator.Generator.DhwGasBoilerDataIndividual.DhwBoilerType, usedForHighEfficientRoomHeating);
            }
            else
            {
                throw new EpgCalculationException("Generator is not a DHW boiler", null);
            }
            return result;
        }

        /// <summary>
        /// A null usedForHighEfficientRoomHeating is treated like false, and the flag affects only
        /// ComfortHotWater; None always gives 1 and HighEfficiencyHotWater always gives 4.
        /// </summary>
        private static int GetGasBoilerType(DhwBoilerType dhwBoilerType, bool? usedForHighEfficientRoomHeating)
        {
            int result;
            switch (dhwBoilerType)
            {
                case DhwBoilerType.None:
                    result = 1;
                    break;
                case DhwBoilerType.ComfortHotWater:
                    result = usedForHighEfficientRoomHeating.HasValue && usedForHighEfficientRoomHeating.Value ? 3 : 2;
                    break;
                case DhwBoilerType.HighEfficiencyHotWater:
                    result = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("dhwBoilerType");
            }
            return result;
        }

        /// <summary>
        /// Dispatches in three steps: generator type (DHW-only or combi), then individual or
        /// collective use, then subtype. Codes are shared across branches, for example 9 for any
        /// external heat source and 5 or 6 for CHP. A gas boiler is 3 as a combi device but 7 as a
        /// DHW-only device.
        /// </summary>
        private static int GetGeneratorType(Generator generator)
        {
            int result;
            switch (generator.Type)
            {
                case GeneratorType.DomesticHotWaterGenerator:
                    result = GetGeneratorTypeOnlyDhw(generator);
                    break;
                case GeneratorType.CombiHeatGenerator:
                    result = GetGeneratorTypeCombi(generator);
                    break;
                case GeneratorType.HeatGenerator:
                case GeneratorType.ColdGenerator:
                    throw new EpgCalculationException(string.Format("Opwekker '{0}' is geen opwekker voor warmtapwater", generator), null);
                default:
                    // Unknown generator types throw without a parameter name, as do the other
                    // generator-type mappers below.
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeCombi(Generator generator)
        {
            int result;
            switch (generator.GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    result = GetGeneratorTypeCombiIndividual(generator);
                    break;
                case SystemIntegrationType.Collective:
                    result = GetGeneratorTypeCombiCollective(generator);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeCombiCollective(Generator generator)
        {
            int result;
            switch (generator.CombiHeatGeneratorData.SubtypeCollective)
            {
                case CombiHeatGeneratorTypeCollective.GasBoiler:
                    result = 3;
                    break;
                case CombiHeatGeneratorTypeCollective.HeatPump:
                    result = 4;
                    break;
                case CombiHeatGeneratorTypeCollective.CombinedHeatPower:
                    // Example: a collective combi CHP unit flagged as micro CHP gives 6; otherwise
                    // 5. The individual and DHW-only mappers use the same rule.
                    result = generator.CombiHeatGeneratorData.ChpData.IsMicroChp ? 6 : 5;
                    break;
                case CombiHeatGeneratorTypeCollective.ExternalHeatSource:
                    result = 9;
                    break;
                case CombiHeatGeneratorTypeCollective.SolarSystem:
                    throw new EpgCalculationException(string.Format("Zonne-energiesysteem '{0}' is geen opwekker voor warmtapwater in de zin van de EPG", generator), null);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeCombiIndividual(Generator generator)
        {
            int result;
            switch (generator.CombiHeatGeneratorData.SubtypeIndividual)
            {
                case CombiHeatGeneratorTypeIndividual.GasCombiBoiler:
                    result = 3;
                    break;
                case CombiHeatGeneratorTypeIndividual.CombiHeatPump:
                    result = 4;
                    break;
                case CombiHeatGeneratorTypeIndividual.CombinedHeatPower:
                    result = generator.CombiHeatGeneratorData.ChpData.IsMicroChp ? 6 : 5;
                    break;
                case CombiHeatGeneratorTypeIndividual.ExternalHeatSource:
                    result = 9;
                    break;
                case CombiHeatGeneratorTypeIndividual.SolarCombiSystem:
                    throw new EpgCalculationException(string.Format("Zonnecombiboiler '{0}' is geen opwekker voor warmtapwater in de zin van de EPG", generator), null);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeOnlyDhw(Generator generator)
        {
            int result;
            switch (generator.GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    result = GetGeneratorTypeOnlyDhwIndividual(generator);
                    break;
                case SystemIntegrationType.Collective:
                    result = GetGeneratorTypeOnlyDhwCollective(generator);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeOnlyDhwCollective(Generator generator)
        {
            int result;
            switch (generator.DomesticHotWaterGeneratorData.SubtypeCollective)
            {
                // DHW-only collective gas boilers share code 7 with individual DHW-only gas
                // boilers, not code 3 as used for combi gas boilers.
                case DomesticHotWaterGeneratorTypeCollective.GasBoiler:
                    result = 7;
                    break;
                case DomesticHotWaterGeneratorTypeCollective.ElectricalBoiler:
                    result = 2;
                    break;
                case DomesticHotWaterGeneratorTypeCollective.Boiler:
                    result = 3;
                    break;
                case DomesticHotWaterGeneratorTypeCollective.HeatPump:
                    result = 4;
                    break;
                // Heat exchangers are filtered out before GetGeneratorSection is called, so
                // reaching this case means the input is inconsistent.
                case DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage:
                case DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithoutStorage:
                    throw new EpgCalculationException(string.Format("Warmtewisselaar/afleverset '{0}' is geen opwekker voor warmtapwater in de zin van de EPG", generator), null);
                case DomesticHotWaterGeneratorTypeCollective.CombinedHeatPower:
                    result = generator.DomesticHotWaterGeneratorData.ChpData.IsMicroChp ? 6 : 5;
                    break;
                case DomesticHotWaterGeneratorTypeCollective.ExternalHeatSource:
                    result = 9;
                    break;
                case DomesticHotWaterGeneratorTypeCollective.SolarSystem:
                    throw new EpgCalculationException(string.Format("Zonneboiler '{0}' is geen opwekker voor warmtapwater in de zin van de EPG", generator), null);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private static int GetGeneratorTypeOnlyDhwIndividual(Generator generator)
        {
            int result;
            switch (generator.DomesticHotWaterGeneratorData.SubtypeIndividual)
            {
                case DomesticHotWaterGeneratorTypeIndividual.KitchenGeyser:
                    result = 1;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.ElectricalBoiler:
                    result = 2;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.BiomassDevice:
                    result = 3;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.HeatPump:
                // Ordinary and booster heat pumps both map to 4; nothing here separates them in
                // the export.
                case DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump:
                    result = 4;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.GasBoiler:
                    result = 7;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.CombinedHeatPower:
                    result = generator.DomesticHotWaterGeneratorData.ChpData.IsMicroChp ? 6 : 5;
                    break;
                case DomesticHotWaterGeneratorTypeIndividual.SolarBoiler:
                    throw new EpgCalculationException(string.Format("Zonneboiler '{0}' is geen opwekker voor warmtapwater in de zin van de EPG", generator), null);
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        /// <summary>
        /// CheckDistribution runs before the section is built; the distribution section holds only
        /// the circulation system element.
        /// </summary>
        private XElement GetDistributionSection()
        {
            var dhwDistribution = DhwSystem.Distribution;
            dhwDistribution.CheckDistribution();
            var result = new XElement("TapwaterDistributie");
            result.Add(GetCirculationSystemSection(dhwDistribution));
            return result;
        }

        /// <summary>
        /// With no circulation line, only Aanwezig 0 is written. Otherwise the flat-rate flag
        /// splits the insulation data: a flat rate writes one IsolatieLeidingenForfaitair code, and
        /// no flat rate writes GegevensIsolatieBekend plus the per-pipe Leidingen list. The two
        /// forms never appear together.
        /// </summary>
        private static XElement GetCirculationSystemSection(EpgDhwDistribution distribution)
        {
            var result = new XElement("CirculatieSysteem");

            var hasCirculationLine = distribution.HasCirculationLine;
            result.Add(new XElement("Aanwezig", hasCirculationLine ? 1 : 0));
            if (hasCirculationLine)
            {
                var efficiencyBasedOnFlatRate = distribution.EfficiencyBasedOnFlatRate;
                result.Add(new XElement("ForfaitairRendement", efficiencyBasedOnFlatRate ? 1 : 0));
                if (efficiencyBasedOnFlatRate)
                {
                    var insulationThickness = GetInsulationThickness(distribution.InsulationThickness);
                    result.Add(new XElement("IsolatieLeidingenForfaitair", insulationThickness));
                }
                var circulationIsAlwaysOperational = distribution.CirculationIsAlwaysOperational;
                result.Add(new XElement("PermanentInBedrijf", circulationIsAlwaysOperational ? 1 : 0));
                if (!circulationIsAlwaysOperational)
                {
                    // The stored operating period is a percentage turned into a fraction; the cast
                    // to double comes before the division, so 75 becomes 0.75.
                    var circulationOperationalPeriod = (double)distribution.CirculationOperationalPeriod / 100;
                    result.Add(new XElement("Aantijd", circulationOperationalPeriod));
                }
                result.Add(GetCirculationPumpSection(distribution));
                if (!efficiencyBasedOnFlatRate)
                {
                    var detailedInsulationDataIsAvailable = distribution.DetailedInsulationDataIsAvailable;
                    result.Add(new XElement("GegevensIsolatieBekend", detailedInsulationDataIsAvailable ? 1 : 0));
                    result.Add(GetDistributionDhwPipes(distribution.DetailedInsulationData,
                                                       detailedInsulationDataIsAvailable));
                }
            }
            return result;
        }

        private static XElement GetCirculationPumpSection(EpgDhwDistribution distribution)
        {
            var result = new XElement("CirculatiePomp");
            // Pump power and pump head are written only as a pair, and only when the power is
            // user-defined; otherwise the pump element holds just VermogenBekend 0.
            var isVermogenBekend = distribution.HasUserDefinedPower;
            result.Add(new XElement("VermogenBekend", isVermogenBekend ? 1 : 0));

            if (isVermogenBekend)
            {
                var userDefinedPower = (double) distribution.UserDefinedPower;
                result.Add(new XElement("Vermogen", userDefinedPower));
                var pumpPressure = (double) distribution.PumpPressure;
                result.Add(new XElement("OpvoerHoogte", pumpPressure));
            }
            return result;
        }

        /// <summary>
        /// Writes one Leiding for each pipe, in enumeration order; an empty collection gives an
        /// empty Leidingen element. The availability flag picks both the element name and which
        /// thickness field is read: the detailed five-step code (0 to 4) when known, otherwise the
        /// simple three-step code (0 to 2).
        /// </summary>
        private static XElement GetDistributionDhwPipes(IEnumerable<DistributionDhwPipe> detailedInsulationData, bool detailedInsulationDataIsAvailable)
        {
            var result = new XElement("Leidingen");
            foreach (var pipe in detailedInsulationData)
            {
                var leidingElement = new XElement("Leiding");
                leidingElement.Add(new XElement("Lengte", pipe.Length.Value));
                leidingElement.Add(new XElement("Aantal", pipe.Number));
                leidingElement.Add(
                    detailedInsulationDataIsAvailable ?
                    new XElement("IsolatieDikteBekend", GetInsulationThicknessDetailed(pipe.InsulationThicknessDetailed)) :
                    new XElement("IsolatieDikteOnbekend", GetInsulationThicknessSimple(pipe.InsulationThicknessSimple)));
                leidingElement.Add(new XElement("MiddellijnUitwendig", GetExternalDiameter(pipe.ExternalDiameter)));
                leidingElement.Add(new XElement("Materiaal", GetMaterial(pipe.Material)));
                result.Add(leidingElement);
            }

            return result;
        }

        /// <summary>
        /// Small, medium and large map to 0, 1 and 2. This code is used for both the collective
        /// indirect system insulation and the flat-rate circulation pipe insulation.
        /// </summary>
        private static int GetInsulationThickness(DistributionDhwInsulationThickness insulationThickness)
        {
            switch (insulationThickness)
            {
                case DistributionDhwInsulationThickness.SmallInsulationThickness:
                    return 0;
                case DistributionDhwInsulationThickness.MediumInsulationThickness:
                    return 1;
                case DistributionDhwInsulationThickness.LargeInsulationThickness:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("insulationThickness");
            }
        }

        /// <summary>
        /// Same 0 to 2 scale as GetInsulationThickness, but for the per-pipe simple thickness enum.
        /// </summary>
        private static int GetInsulationThicknessSimple(DistributionDhwInsulationThicknessSimple insulationThickness)
        {
            switch (insulationThickness)
            {
                case DistributionDhwInsulationThicknessSimple.SmallInsulationThickness:
                    return 0;
                case DistributionDhwInsulationThicknessSimple.MediumInsulationThickness:
                    return 1;
                case DistributionDhwInsulationThicknessSimple.LargeInsulationThickness:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("insulationThickness");
            }
        }

        /// <summary>
        /// Example: a pipe with 20 mm insulation gives 3, and an uninsulated pipe gives 0.
        /// </summary>
        private static int GetInsulationThicknessDetailed(DistributionDhwInsulationThicknessDetailed insulationThickness)
        {
            switch (insulationThickness)
            {
                case DistributionDhwInsulationThicknessDetailed.Uninsulated:
                    return 0;
                case DistributionDhwInsulationThicknessDetailed.Insulation10Mm:
                    return 1;
                case DistributionDhwInsulationThicknessDetailed.Insulation15Mm:
                    return 2;
                case DistributionDhwInsulationThicknessDetailed.Insulation20Mm:
                    return 3;
                case DistributionDhwInsulationThicknessDetailed.Insulation25Mm:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException("insulationThickness");
            }
        }

        /// <summary>
        /// The ten external diameters, from 10 mm to 80 mm, map to codes 1 to 10 in ascending
        /// order; for example, 22 mm gives 4.
        /// </summary>
        private static int GetExternalDiameter(ExternalDiameterType externalDiameterType)
        {
            switch (externalDiameterType)
            {
                case ExternalDiameterType.Diameter10Mm:
                    return 1;
                case ExternalDiameterType.Diameter12Mm:
                    return 2;
                case ExternalDiameterType.Diameter15Mm:
                    return 3;
                case ExternalDiameterType.Diameter22Mm:
                    return 4;
                case ExternalDiameterType.Diameter28Mm:
                    return 5;
                case ExternalDiameterType.Diameter35Mm:
                    return 6;
                case ExternalDiameterType.Diameter42Mm:
                    return 7;
                case ExternalDiameterType.Diameter54Mm:
                    return 8;
                case ExternalDiameterType.Diameter67Mm:
                    return 9;
                case ExternalDiameterType.Diameter80Mm:
                    return 10;
                default:
                    throw new ArgumentOutOfRangeException("externalDiameterType");
            }
        }

        /// <summary>
        /// Copper is 1 and the six plastic or composite materials follow as 2 to 7; an unknown
        /// material throws.
        /// </summary>
        private static int GetMaterial(MaterialType materialType)
        {
            switch (materialType)
            {
                case MaterialType.Copper:
                    return 1;
                case MaterialType.Pe:
                    return 2;
                case MaterialType.Pex:
                    return 3;
                case MaterialType.PexAl:
                    return 4;
                case MaterialType.PvcC:
                    return 5;
                case MaterialType.Ppr:
                    return 6;
                case MaterialType.Pb:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException("materialType");
            }
        }

        /// <summary>
        /// Residential and non-residential elements are decided by two separate checks through the
        /// supply's own parent system, not through the flags cached in the constructor. A building
        /// classed as both gets both sets, and one classed as neither gets only the DWTW element.
        /// </summary>
        private XElement GetSupplySection()
        {
            var dhwSupply = DhwSystem.Supply;
            var result = new XElement("TapwaterAfgifte");
            if (dhwSupply.ParentSystem.CalculationSupport.CalculatedBuilding.IsResidential(dhwSupply.ParentSystem.CalculationSupport.Calculation.CurrentProject.CurrentVariant))
            {
                var efficiencyMethod = dhwSupply.EmissionEfficiencyMethodResidential;
                result.Add(new XElement("MethodeRendement", GetDhwEmissionEfficiencyMethodResidential(efficiencyMethod)));
                var toepassingWoning = GetDhwApplication(dhwSupply.UsedForBathroom, dhwSupply.UsedForKitchen);
                result.Add(new XElement("ToepassingWoning", toepassingWoning));
                // The tap pipe diameter is written only when the kitchen is served. Pipe lengths
                // are written only with the Simple efficiency method: kitchen length when the
                // kitchen is served, bathroom length when the bathroom is served.
                if (dhwSupply.UsedForKitchen)
                {
                    var internalDiameter = GetEmissionPipesInternalDiameter(dhwSupply.EmissionPipesInternalDiameter);
                    result.Add(new XElement("MiddellijnUittapLeiding", internalDiameter));

                    if (efficiencyMethod == DhwEmissionEfficiencyMethodResidential.Simple)
                    {
                        var lengteUittapleidingAanrecht = dhwSupply.EmissionPipesLengthKitchen;
                        result.Add(new XElement("LengteUittapleidingAanrecht", lengteUittapleidingAanrecht.Value));
                    }
                }
                if (dhwSupply.UsedForBathroom && efficiencyMethod == DhwEmissionEfficiencyMethodResidential.Simple)
                {
                    var lengteUittapleidingBadruimte = dhwSupply.EmissionPipesLengthBathroom;
                    result.Add(new XElement("LengteUittapleidingBadruimte", lengteUittapleidingBadruimte.Value));
                }
            }
            if (dhwSupply.ParentSystem.CalculationSupport.CalculatedBuilding.IsNonResidential(dhwSupply.ParentSystem.CalculationSupport.Calculation.CurrentProject.CurrentVariant))
            {
                var maxEmissionPipesLengthIsSmallNonResidential = dhwSupply.MaxEmissionPipesLengthIsSmallNonResidential;
                // A maximum tap pipe length flagged as small writes 1; anything else writes 2.
                result.Add(new XElement("LengteUittapLeidingen", maxEmissionPipesLengthIsSmallNonResidential ? 1 : 2));
            }

            var dwtw = GetShowerHeatRecoveryElement(dhwSupply);
            result.Add(dwtw);

            return result;
        }

        /// <summary>
        /// DWTW is always written. A null ShowerHeatRecovery gives only Aanwezig 0; otherwise the
        /// connection type is always added, and ThermischRendement only when the efficiency is
        /// user-defined.
        /// </summary>
        private static XElement GetShowerHeatRecoveryElement(EpgDhwSupply supply)
        {
            var result = new XElement("DWTW");
            var shr = supply.ShowerHeatRecovery;
            var isPresent = shr != null;
            result.Add(new XElement("Aanwezig", isPresent ? 1 : 0));
            if (isPresent)
            {
                var isUserDefinedEfficiency = shr.HasUserDefinedEfficiency;
                result.Add(new XElement("AfwijkendRendement", isUserDefinedEfficiency ? 1 : 0));
                if (isUserDefinedEfficiency)
                {
                    var thermisch = (double)shr.UserDefinedEfficiency;
                    result.Add(new XElement("ThermischRendement", thermisch));
                }
                var connections = GetConnectionType(shr.ConnectionType);
                result.Add(new XElement("WijzeAansluiten", connections));
            }
            return result;
        }

        /// <summary>
        /// Each of the four connection layouts gets a code from 1 to 4; any other value throws.
        /// </summary>
        private static int GetConnectionType(ShowerHeatRecoveryConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ShowerHeatRecoveryConnectionType.ToShowerAndGenerator:
                    return 1;
                case ShowerHeatRecoveryConnectionType.ToShower:
                    return 2;
                case ShowerHeatRecoveryConnectionType.ToGenerator:
                    return 3;
                case ShowerHeatRecoveryConnectionType.CollectiveSetup:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException("connectionType");
            }
        }

        /// <summary>
        /// Small, medium and large inner diameters map to 1, 2 and 3.
        /// </summary>
        private static int GetEmissionPipesInternalDiameter(DhwEmissionPipesInternalDiameter internalDiameter)
        {
            switch (internalDiameter)
            {
                case DhwEmissionPipesInternalDiameter.Small:
                    return 1;
                case DhwEmissionPipesInternalDiameter.Medium:
                    return 2;
                case DhwEmissionPipesInternalDiameter.Large:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("internalDiameter");
            }
        }

        /// <summary>
        /// Both bathroom and kitchen give 1, bathroom only gives 3, and kitchen only gives 2. When
        /// neither is served, a warning is logged and 2 is still returned, so the export treats the
        /// system as serving the kitchen. The method is not static because the warning names
        /// DhwSystem.
        /// </summary>
        private int GetDhwApplication(bool forBathroom, bool forKitchen)
        {
            int result;
            if (forBathroom)
            {
                result = forKitchen ? 1 : 3;
            }
            else
            {
                if (!forKitchen)
                {
                    Logger.WarnFormat(
                        "{0} heeft geen afgifte voor de badkamer en de keuken; de berekening gaat uit van tapwater voor de keuken",
                        DhwSystem);
                }
                result = 2;
            }
            return result;
        }

        /// <summary>
        /// Simple maps to 1 and Extended to 2; the caller also compares the raw enum against Simple
        /// to decide whether pipe lengths are written.
        /// </summary>
        private static int GetDhwEmissionEfficiencyMethodResidential(DhwEmissionEfficiencyMethodResidential efficiencyMethod)
        {
            switch (efficiencyMethod)
            {
                case DhwEmissionEfficiencyMethodResidential.Simple:
                    return 1;
                case DhwEmissionEfficiencyMethodResidential.Extended:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("efficiencyMethod");
            }
        }

        /// <summary>
        /// A single static logger is shared by all instances and used for the warnings about
        /// ambiguous input that do not stop the export.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(DhwSystemExport));

        #endregion
    }
}
