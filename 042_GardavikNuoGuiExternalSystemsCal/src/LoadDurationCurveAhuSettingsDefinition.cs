/*
 * Load duration curve settings for the AHU image. It only fixes its type identifier and passes
 * that image to the shared base, which takes its caption from it.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public class LoadDurationCurveAhuSettingsDefinition : LoadDurationCurveSettingsDefinition
	{
		public override Guid TypeId { get; } = new Guid("1EBFBC26-330C-4F91-A12B-2F4B2B8F51D9");

		public LoadDurationCurveAhuSettingsDefinition(LoadDurationCurveAhuImageDefinition loadDurationCurveImageDefinition)
			: base(loadDurationCurveImageDefinition)
		{
		}
	}
}
