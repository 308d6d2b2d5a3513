/*
 * Registers the host's project images definition for this module. It always reports one floor plan
 * filter definition identifier.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
    using System.Collections.Generic;

    using Gardavik.Elements.PluginHost;

    public class ProjectImagesDefinition : HostPluginModule.ProjectImagesDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("1512FA24-72ED-4955-8942-5894FDB75CD7");

        public override bool TryGetFloorPlanFilterDefinitions(
            out IEnumerable<Guid> definitionIdentifiers)
        {
            // Returns a fixed one-element list, and the true result tells the caller the out value
            // is set.
            definitionIdentifiers = new[]
            {
                new Guid("7EF2FFB9-EF56-4F6A-BBE5-F26E27EC2F4D")
            };
            return true;
        }
    }
}
