/*
 * Project image definition that always reports three fixed floor plan filter definitions,
 * identified by GUID.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class ProjectImagesDefinition : ProjectImagesDefinitionBase
    {
        public override bool TryGetFloorPlanFilterDefinitions(out IEnumerable<Guid> definitionIdentifiers)
        {
            // A new array is built on each call, but it always holds the same three identifiers in
            // the same order.
            definitionIdentifiers = new[]
            {
                Guid.Parse("D9A943F1-31F9-4D82-9711-A67171B82B9F"),
                Guid.Parse("82BC0CE4-DE02-4FB2-8615-22A61466D425"),
                Guid.Parse("0FE75CE8-63EF-48B3-8B83-C03834C7408C")
            };
            // Always returns true, so callers always receive this filter set.
            return true;
        }

        public override Guid TypeId { get; } = new Guid("17930449-63E6-4244-B16B-B1AB9969DB76");
    }
}
