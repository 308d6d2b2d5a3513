/*
 * Load duration curve settings for the room-level image. It only fixes the type identifier and
 * passes the image to the base, which uses the image's caption.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public class LoadDurationCurveRoomSettingsDefinition : LoadDurationCurveSettingsDefinition
	{
		public override Guid TypeId { get; } = new Guid("D51185E8-2D8D-487B-B5BD-2E451C2F94EB");

		public LoadDurationCurveRoomSettingsDefinition(LoadDurationCurveRoomImageDefinition loadDurationCurveImageDefinition)
			: base(loadDurationCurveImageDefinition)
		{
		}
	}
}
