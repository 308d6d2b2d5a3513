/*
 * Registers the host's floor plan images definition for this module under its own type identifier,
 * adding no other behavior.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

    using Gardavik.Elements.PluginHost;

    public class FloorPlanImagesDefinition : HostPluginModule.FloorPlanImagesDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("93941076-1C12-4FA0-8C02-D2D9B767BBBD");
    }
}
