/*
 * Derives from the host's version result definition base and adds only a fixed type GUID.
 */
using System;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class VersionResultDefinition : HostPluginModule.VersionResultDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("81F07D96-C948-47AC-864C-13B48674FFCA");
    }
}
