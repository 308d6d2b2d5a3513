/*
 * Turns the HeatGenerator and ColdGenerator child elements of one generation element into
 * GeneratorData results. ImportResults sends both kinds through ReadGeneratorsData, which hands
 * each element to AddGeneratorData. That method reads every field, converting numeric codes
 * through the static converters. It then gets or creates the generator group by its id under the
 * generation group and stores the data on it. The module, unique numbers and calculation process
 * given to the constructor are shared by every generator of one import, and a code that no
 * converter knows stops the import with an exception.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Xml.Linq;

    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
    using Gardavik.Plugin.Framework;

    using Properties;

    internal class GeneratorsResultsImport
    {
        /// <summary>
        /// The three fields are set once by the constructor and only passed on: the module and
        /// unique numbers to the group lookup in AddGeneratorData, and the calculation process to
        /// SetResultData.
        /// </summary>
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public GeneratorsResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Heat generators are read before cold ones, and both kinds land in the same
        /// generationGroup. The flag passed along is the only thing that later tells
        /// AddGeneratorData which kind it holds, because the element name is not looked at again.
        /// </summary>
        public void ImportResults(XElement generationElement, GroupBase generationGroup)
        {
            ReadGeneratorsData(generationElement, "./HeatGenerator", generationGroup, true);
            ReadGeneratorsData(generationElement, "./ColdGenerator", generationGroup, false);
        }

        private void ReadGeneratorsData(XElement generationElement, string generatorExpression, GroupBase generationGroup, bool isHeatGenerator)
        {
            // Each element matching the expression becomes one generator; if none match, nothing
            // is added for that kind.
            foreach (var generatorElement in generationElement.GetChildElements(generatorExpression))
            {
                AddGeneratorData(generatorElement, generationGroup, isHeatGenerator);
            }
        }

        private void AddGeneratorData(XElement generatorElement, GroupBase generationGroup, bool isHeatGenerator)
        {
            // Boiler, heat pump and chiller fields are read for both kinds. Only the generator
            // type and the source and reference temperature paths depend on the flag. "./Type"
            // feeds HeatGeneratorType for a heat generator and ColdGeneratorType for a cold one,
            // and the other stays null. So the same code 2 becomes HeatPump in a heat generator
            // but CompressionChiller in a cold one. GetGeneratorSource serves both HeatPumpSource
            // and ChillerSource, and EfficiencyType and EnergyCarrier are read with GetValue
            // rather than the nullable variant.
            var generatorData = new GeneratorData
            {
                IsHeatGenerator = isHeatGenerator,
                EfficiencyType = generatorElement.GetValue("./EfficiencyInput", GetEfficiencyType),
                HeatGeneratorType = isHeatGenerator ? generatorElement.GetNullableValue("./Type", GetHeatGeneratorType) : null,
                BoilerType = generatorElement.GetNullableValue("./BoilerType", GetBoilerType),
                BoilerLocation = generatorElement.GetNullableValue("./BoilerLocation", GetBoilerLocation),
                HeatPumpType = generatorElement.GetNullableValue("./HeatpumpType", GetHeatPumpType),
                HeatPumpSource = generatorElement.GetNullableValue("./SourceHeatpump", GetGeneratorSource),
                ChillerSource = generatorElement.GetNullableValue("./SourceCoolingSystem", GetGeneratorSource),
                ChillerCondenser = generatorElement.GetNullableValue("./SourceCondenser", GetCondenserType),
                ChillerHeatExhaust = generatorElement.GetNullableValue("./HeatRejectionCooling", GetHeatExhaustType),
                ChillerCompressor = generatorElement.GetNullableValue("./FeaturesCompressionCooling", GetCompressorType),
                EnergyCarrier = generatorElement.GetValue("./EnergyCarrier", GetEnergyCarrier),
                IsPreferentGenerator = generatorElement.GetBool("./DefaultGenerator"),
                Efficiency = generatorElement.GetDouble("./ConversionEfficiency"),
                ThermalPower = generatorElement.GetDouble("./DesignPower"),
                NominalSourceTemperature = generatorElement.GetNullableDouble(isHeatGenerator ? "./NominalSourceTempHeatpump" : "./NominalSourceTempCooling"),
                NominalSupplyTemperature = generatorElement.GetNullableDouble("./WaterSupplyTemperature"),
                ReferenceSourceTemperature = generatorElement.GetNullableDouble(isHeatGenerator ? "./ReferenceSourceTempHeatpump" : "./ReferenceSourceTempCooling"),
                HasModulatingPowerControl = generatorElement.GetNullableBool("./ModulatingPowerControl"),
                LowerLimitModulation = generatorElement.GetNullableDouble("./LowerModulation"),
                CalculatedEfficiency = generatorElement.GetNullableDouble("./CalculatedEfficiency"),
                ColdGeneratorType = isHeatGenerator ? null : generatorElement.GetNullableValue("./Type", GetColdGeneratorType)
            };

            // The id comes from the generator element's id attribute. It goes with the generation
            // group's ObjectId to GetOrCreateGeneratorGroup, so the group is found or made for
            // that id under that generation group before the data is set on it.
            var id = generatorElement.GetInt("./@id");
            var generator = _module.GetOrCreateGroupDefinition<GeneratorGroupDefinition>()
                .GetOrCreateGeneratorGroup(_module, id, _uniqueNumbers, generationGroup.ObjectId);
            generator.SetResultData(generatorData, _calculationProcess);
        }

        private static ResultsEfficiencyType GetEfficiencyType(string value)
        {
            // Every converter here parses with int.Parse, which throws FormatException for
            // non-numeric text and OverflowException beyond the int range. It then maps the code
            // through a switch, and any other integer, including 0, throws
            // InvalidOperationException with the code in the message. For example "2" parses to 2
            // and returns YearlyAveraged.
            var efficiencyValue = int.Parse(value);
            switch (efficiencyValue)
            {
                case 1:
                    return ResultsEfficiencyType.FlatRate;
                case 2:
                    return ResultsEfficiencyType.YearlyAveraged;
                case 3:
                    return ResultsEfficiencyType.PartLoad;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, efficiencyValue));
            }
        }

        private static HeatGeneratorType GetHeatGeneratorType(string value)
        {
            var typeValue = int.Parse(value);
            // Codes 3, 4 and 5 all map to ExternalHeatSource, so the result does not tell them
            // apart; "4" parses to 4 and returns ExternalHeatSource, just as "3" does.
            switch (typeValue)
            {
                case 1:
                    return HeatGeneratorType.Boiler;
                case 2:
                    return HeatGeneratorType.HeatPump;
                case 3:
                    return HeatGeneratorType.ExternalHeatSource;
                case 4:
                    return HeatGeneratorType.ExternalHeatSource;
                case 5:
                    return HeatGeneratorType.ExternalHeatSource;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static BoilerType GetBoilerType(string value)
        {
            var typeValue = int.Parse(value);
            // Codes 2, 4 and 5 all give ConventionalEfficiency, while 1 gives HighEfficiency100
            // and 3 gives ImprovedEfficiency, so three distinct input codes meet in one value.
            switch (typeValue)
            {
                case 1:
                    return BoilerType.HighEfficiency100;
                case 2:
                    return BoilerType.ConventionalEfficiency;
                case 3:
                    return BoilerType.ImprovedEfficiency;
                case 4:
                    return BoilerType.ConventionalEfficiency;
                case 5:
                    return BoilerType.ConventionalEfficiency;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsGeneratorLocation GetBoilerLocation(string value)
        {
            // Only three locations are known: 1 outside, 2 service room, 3 heated space; code 4
            // already throws.
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return ResultsGeneratorLocation.Outside;
                case 2:
                    return ResultsGeneratorLocation.ServiceRoom;
                case 3:
                    return ResultsGeneratorLocation.HeatedSpace;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsHeatPumpType GetHeatPumpType(string value)
        {
            // Two codes only: 1 compression and 2 absorption; anything else throws.
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return ResultsHeatPumpType.Compression;
                case 2:
                    return ResultsHeatPumpType.Absorption;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsGeneratorSource GetGeneratorSource(string value)
        {
            // Both the heat pump source and the chiller source elements are converted here, so
            // they share one numbering: 1 outside air, 2 return air, 3 ground or surface water.
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return ResultsGeneratorSource.OutsideAir;
                case 2:
                    return ResultsGeneratorSource.ReturnAir;
                case 3:
                    return ResultsGeneratorSource.GroundSurfaceWater;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsCondenserType GetCondenserType(string value)
        {
            var typeValue = int.Parse(value);
            // 1 is air cooled and 2 is water cooled; this value fills ChillerCondenser from the
            // SourceCondenser element.
            switch (typeValue)
            {
                case 1:
                    return ResultsCondenserType.AirCooled;
                case 2:
                    return ResultsCondenserType.WaterCooled;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsHeatExhaustType GetHeatExhaustType(string value)
        {
            var typeValue = int.Parse(value);
            // Fills ChillerHeatExhaust from HeatRejectionCooling: 1 dry cooler, 2 open cooling
            // tower, 3 closed cooling tower.
            switch (typeValue)
            {
                case 1:
                    return ResultsHeatExhaustType.DryCooler;
                case 2:
                    return ResultsHeatExhaustType.CoolingTowerOpen;
                case 3:
                    return ResultsHeatExhaustType.CoolingTowerClosed;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        /// <summary>
        /// Codes 1 to 7, numbered like the compressor codes of the export.
        /// </summary>
        private static CompressorType GetCompressorType(string value)
        {
            // Codes 1 to 4 each have their own value, while 5, 6 and 7 all give
            // CentrifugalCompressorSpeedControl; "6" therefore yields the same result as "5".
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return CompressorType.PistonCompressorOnOffControl;
                case 2:
                    return CompressorType.PistonCompressorStepControl;
                case 3:
                    return CompressorType.ScrollCompressorOnOffControl;
                case 4:
                    return CompressorType.ScrewCompressorSpeedControl;
                case 5:
                    return CompressorType.CentrifugalCompressorSpeedControl;
                case 6:
                    return CompressorType.CentrifugalCompressorSpeedControl;
                case 7:
                    return CompressorType.CentrifugalCompressorSpeedControl;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        private static ResultsEnergyCarrier GetEnergyCarrier(string value)
        {
            // Seven carriers, one per code, with Heat at 6 and Cold at 7 next to the fuels; codes
            // outside 1 to 7 throw.
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return ResultsEnergyCarrier.Electricity;
                case 2:
                    return ResultsEnergyCarrier.Gas;
                case 3:
                    return ResultsEnergyCarrier.Oil;
                case 4:
                    return ResultsEnergyCarrier.Wood;
                case 5:
                    return ResultsEnergyCarrier.Biomass;
                case 6:
                    return ResultsEnergyCarrier.Heat;
                case 7:
                    return ResultsEnergyCarrier.Cold;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }

        /// <summary>
        /// Numbered like GetHeatGeneratorType: codes 3 to 5 are all external sources.
        /// </summary>
        private static ColdGeneratorType GetColdGeneratorType(string value)
        {
            // Codes 1 and 2 both give CompressionChiller, so the cold result does not tell them
            // apart.
            var typeValue = int.Parse(value);
            switch (typeValue)
            {
                case 1:
                    return ColdGeneratorType.CompressionChiller;
                case 2:
                    return ColdGeneratorType.CompressionChiller;
                case 3:
                    return ColdGeneratorType.ExternalColdSource;
                case 4:
                    return ColdGeneratorType.ExternalColdSource;
                case 5:
                    return ColdGeneratorType.ExternalColdSource;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, typeValue));
            }
        }
    }
}
