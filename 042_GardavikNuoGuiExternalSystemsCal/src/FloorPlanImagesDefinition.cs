/*
 * Floor-plan images definition that adds only a fixed type identifier to its base class.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.Elements.PluginHost.HostPluginModule;

    public class FloorPlanImagesDefinition : FloorPlanImagesDefinitionBase
    {
        public override Guid TypeId => new Guid("516F8659-7ED8-423C-880D-716D12B82C79");

        public FloorPlanImagesDefinition()
        {
        }
    }
}
