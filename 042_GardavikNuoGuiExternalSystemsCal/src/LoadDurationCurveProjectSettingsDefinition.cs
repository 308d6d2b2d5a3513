/*
 * Load duration curve settings for the project-level image. It only fixes the type identifier and
 * passes the image to the base, which uses the image's caption.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public class LoadDurationCurveProjectSettingsDefinition : LoadDurationCurveSettingsDefinition
	{
		public override Guid TypeId { get; } = new Guid("2C48F6FC-AD4F-405F-BAB6-66C0807EDDA5");

		public LoadDurationCurveProjectSettingsDefinition(LoadDurationCurveProjectImageDefinition loadDurationCurveImageDefinition)
			: base(loadDurationCurveImageDefinition)
		{
		}
	}
}
