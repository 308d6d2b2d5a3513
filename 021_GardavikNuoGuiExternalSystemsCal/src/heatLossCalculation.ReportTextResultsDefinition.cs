/*
 * Defines a report text results type for the plugin host. It takes all behaviour from the host's
 * base definition and adds only a fixed GUID as its type identifier.
 */
using System;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Provides the report text results.
	/// </summary>
	public class ReportTextResultDefinition : HostPluginModule.ReportTextResultsDefinitionBase
	{
		/// <summary>
		/// The GUID is a literal, so every instance reports the same type identifier.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("304CD820-C9F7-4FE5-9173-6BE1A3CB2000");
	}
}
