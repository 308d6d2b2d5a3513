using System;
using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// TypeId identifies this kind of stored result, so it must stay the same for previously stored
    /// results to keep matching.
    /// </summary>
    public class VersionResultDefinition : HostPluginModule.VersionResultDefinitionBase
    {
        /// <summary>
        /// Gets the type id.
        /// </summary>
        /// <value>
        /// The type id.
        /// </value>
        public override Guid TypeId { get; } = new Guid("9AC6D530-A21D-4B0B-81AC-E659B0399C5B");
    }
}
