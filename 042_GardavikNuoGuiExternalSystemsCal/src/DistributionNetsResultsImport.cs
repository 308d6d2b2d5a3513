/*
 * Finds the hot, cold and hot-and-cold water distribution nets in the simulation output and
 * imports each net's temperature curve into a result group. Each net's id attribute is resolved
 * through UniqueNumbers to a model net. That net's generation gets its own group, and the net
 * group is then created under that generation group's object id. The curve points are read by
 * NetTemperatureCurveResultsImport into the net group for the calculation process given at
 * construction.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using System.Xml.Linq;
using System.Linq;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class DistributionNetsResultsImport
    {
        private readonly HostBase _host;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;

        public DistributionNetsResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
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
            // The three lists are concatenated as hot, then cold, then combined nets, so net
            // groups are created in that order.
            var distributionNets = outputOfInputElement.GetChildElements("./HeatInjection_ExtractionBySystem/Building/Distribution/HotWaterNetworks/net")
                .Concat(outputOfInputElement.GetChildElements("./HeatInjection_ExtractionBySystem/Building/Distribution/ColdWaterNetworks/net"))
                .Concat(outputOfInputElement.GetChildElements("./HeatInjection_ExtractionBySystem/Building/Distribution/HotAndColdWaterNetworks/net"));
            foreach (var distributionNetElement in distributionNets)
            {
                AddData(distributionNetElement);
            }
        }

        private void AddData(XElement distributionNetElement)
        {
            var distributionNet = DistributionNetGroupDefinition.GetDistributionNet(
                distributionNetElement.GetInt("./@id"), 
                _uniqueNumbers);
            // The generation group is created first because its ObjectId is the parent key used
            // when the net group is created.
            var generation = distributionNet.Data.Generation;
            var generationGroup = _module.GetOrCreateGroupDefinition<GenerationGroupDefinition>().GetOrCreateGenerationGroup(_module, generation);
            var distributionNetGroup = _module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>().GetOrCreateDistributionNetGroup(_module, distributionNet, generationGroup.ObjectId);

            ImportTemperatureCurve(distributionNetElement, distributionNetGroup);
        }

        private void ImportTemperatureCurve(XElement distributionNetElement, GroupBase distributionNetGroup)
        {
            // A separate curve importer is built for each net element, sharing this import's
            // module and calculation process.
            var netTemperatureCurveResultsImport = new NetTemperatureCurveResultsImport(_module, _calculationProcess);
            netTemperatureCurveResultsImport.ImportResults(distributionNetElement, distributionNetGroup);
        }
    }
}
