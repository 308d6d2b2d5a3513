/*
 * Zone-level counterpart of the building result definition for ZoneRequiredPowerData, also marked
 * not visible and sharing the same caption. Here the caller passes in the space group definition
 * directly instead of resolving it through a module.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class ZoneRequiredPowerResultsDefinition : ResultDefinition<ZoneRequiredPowerData>
    {
        public override System.Guid TypeId { get; } = new System.Guid("287F1BFB-D447-42C1-A7E3-0FCD6663077C");

        public ZoneRequiredPowerResultsDefinition(EpgSpaceGroupDefinition zoneGroupDefinition)
        {
            // The coupling is built once from the supplied group definition and then exposed
            // through the get-only property.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(zoneGroupDefinition);
        }

        public override string Caption => Resources.Caption_HeatLossRequiredPower;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
