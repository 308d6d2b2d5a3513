/*
 * Reads generation results from the engine's XML output and stores them on the model's generation
 * groups. It visits each generation configuration element under the heat injection/extraction
 * section and builds `GenerationData` from its generator counts. It finds or creates the
 * generation group for the element's id, sets the data, and then passes the same element and group
 * to `GeneratorsResultsImport` for the generators. If the path matches no elements, nothing is
 * created.
 */
using System.Xml.Linq;

using Gardavik.Plugin.Framework;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class GenerationsResultsImport
    {
        private readonly HostBase _host;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public GenerationsResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _host = _module.Host;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        public void ImportResults(XContainer outputOfInputElement)
        {
            ReadData(outputOfInputElement);
        }

        private void ReadData(XContainer outputOfInputElement)
        {
            foreach (var generationElement in outputOfInputElement.GetChildElements("./HeatInjection_ExtractionBySystem/Building/Generation/GenerationConfiguration"))
            {
                AddData(generationElement);
            }
        }

        private void AddData(XElement generationElement)
        {
            // The `id` attribute is the engine's generation number, which `UniqueNumbers` maps
            // back to the model's generation.
            var generationNumber = generationElement.GetInt("./@id");
            var generationDetailedResults = new GenerationData
                                            {
                                                HasHeatGenerator = generationElement.GetInt("./NumberOfHeatGenerators") > 0,
                                                HasColdGenerator = generationElement.GetInt("./NumberOfColdGenerators") > 0,
                                            };
            var generationGroup = _module.GetOrCreateGroupDefinition<GenerationGroupDefinition>().GetOrCreateGenerationGroup(_module, generationNumber, _uniqueNumbers);
            // The generation's data is stored on the group before its generators are imported
            // under it.
            generationGroup.SetResultData(generationDetailedResults, _calculationProcess);
            ImportGenerators(generationElement, generationGroup);
        }

        private void ImportGenerators(XElement generationElement, GroupBase generationGroup)
        {
            // A new generator importer is made for each generation element and receives the group
            // to attach its results to.
            var importer = new GeneratorsResultsImport(_module, _uniqueNumbers, _calculationProcess);
            importer.ImportResults(generationElement, generationGroup);
        }
    }
}
