/*
 * Reads the building complex's heat-loss results from an XML result document and stores them on
 * the building complex group as result data. Import finds the collective-system element first and
 * then resolves the target group through the module's host. It then copies a fixed set of child
 * values into a BuildingComplexRequiredPowerData record. The module and calculation process are
 * given once to the constructor and are used by every import call.
 */
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class BuildingComplexImport
    {
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;

        public BuildingComplexImport(ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Only the first CollectiveSystem element under BuildingComplex is read, and any further
        /// ones are ignored.
        /// </summary>
        public void Import(XElement heatLossElement)
        {
            var collectiveSystemElement = heatLossElement.GetChildElements("BuildingComplex/CollectiveSystem")
                .FirstOrDefault();
            // With no such element the method returns before the group lookup, so no result data
            // is written.
            if (collectiveSystemElement == null)
            {
                return;
            }

            var buildingComplexGroup = GetBuildingComplexGroup(_module);
            ImportBuildingGroup(collectiveSystemElement, buildingComplexGroup);
        }

        private static GroupBase GetBuildingComplexGroup(ModuleBase module)
        {
            var buildingComplexGroupDefinition = module.GetExternalDefinition<BuildingComplexGroupDefinition>();
            // A group is kept only if it has the type of the building complex definition and
            // CalculatedResolved reports true for this module.
            var resolveBuildingComplexGroup = module.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId)
                .Where(x => x.CalculatedResolved(module)).ToArray();

            // Precondition: at least one matching resolved group exists. The first one in host
            // order receives the results. With none, indexing the empty array throws
            // IndexOutOfRangeException.
            return resolveBuildingComplexGroup[0];
        }

        private void ImportBuildingGroup(XContainer collectiveSystemElement, GroupBase buildingComplexGroup)
        {
            ImportRequiredPower(collectiveSystemElement, buildingComplexGroup);
        }

        private void ImportRequiredPower(XContainer collectiveSystemElement, DataContainerBase buildingComplexGroup)
        {
            // Each value comes from a direct child of the collective-system element. Several XML
            // names differ from the property they fill: OperatingRestrictions feeds ReheatFactor,
            // BuildingshellPower feeds DesignPower and StatisticalIndicator1 feeds
            // HeatLossPerSquareMeter. Keep this table in line with the result format, not with the
            // names. The last two values are read with GetNullableDouble, unlike all the others.
            var requiredPowerData = new BuildingComplexRequiredPowerData
            {
                TransmissionLossToOutside = collectiveSystemElement.GetDouble("./TransmissionOutside"),
                TransmissionLossToUnheatedSpaces =
                    collectiveSystemElement.GetDouble("./TransmissionUnheated"),
                TransmissionLossToGround = collectiveSystemElement.GetDouble("./TransmissionSoil"),
                InfiltrationLoss = collectiveSystemElement.GetDouble("./Infiltration"),
                HeatGain = collectiveSystemElement.GetDouble("./HeatGain"),
                HeatLossBasic = collectiveSystemElement.GetDouble("./Basic"),
                TransmissionLossToAdjacentBuilding = collectiveSystemElement.GetDouble("./TransmissionAdjacent"),
                VentilationLoss = collectiveSystemElement.GetDouble("./Ventilation"),
                ReheatFactor = collectiveSystemElement.GetDouble("./OperatingRestrictions"),
                HeatLossAdditional = collectiveSystemElement.GetDouble("./Extra"),
                DesignPower = collectiveSystemElement.GetDouble("./BuildingshellPower"),
                AdditionalFloorHeating = collectiveSystemElement.GetDouble("./AdditionalFloorHeating"),
                AdditionalWallHeating = collectiveSystemElement.GetDouble("./AdditionalWallHeating"),
                AdditionalCeilingHeating =
                    collectiveSystemElement.GetDouble("./AdditionalCeilingHeating"),
                AdditionalVentilationAirPreHeating =
                    collectiveSystemElement.GetDouble("./AdditionalPreHeating"),
                TransportHeatLoss = collectiveSystemElement.GetDouble("./AdditionalHeatloss"),
                SystemHeatLoss = collectiveSystemElement.GetDouble("./SystemLosses"),
                HeatGainVentilation = collectiveSystemElement.GetDouble("./HeatGainVentilation"),
                HeatLossTotal = collectiveSystemElement.GetDouble("./Total"),
                HeatLossPerSquareMeter = collectiveSystemElement.GetDouble("./StatisticalIndicator1"),
                HeatLossPerCubicMeter = collectiveSystemElement.GetDouble("./StatisticalIndicator2"),
                PreheatingHeatRecoveryPower =
                    collectiveSystemElement.GetNullableDouble("./PreHeatingHeatRecovery"),
                SystemAirFlowRate = collectiveSystemElement.GetNullableDouble("./AirFlowRate")
            };
            
            // The record is set together with the calculation process given to the constructor.
            buildingComplexGroup.SetResultData(requiredPowerData, _calculationProcess);
        }
    }

}
