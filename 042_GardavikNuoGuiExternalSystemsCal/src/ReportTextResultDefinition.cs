/*
 * Defines a report-text result definition that adds only its own fixed type id; every other member
 * comes from its base class.
 */
using System;
using Gardavik.Elements.PluginHost.HostPluginModule;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public class ReportTextResultDefinition : ReportTextResultsDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("5C37C660-8409-4E4F-A145-4042EBAA0BDC");
	}
}
