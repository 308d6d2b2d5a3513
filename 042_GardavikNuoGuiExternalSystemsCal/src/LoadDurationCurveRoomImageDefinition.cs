/*
 * Room-level load duration curve image. The constructor creates and registers its settings
 * definition with the module. Completion finds the room through the last ModuleRoom in the
 * context, then sets the curve level to room and attaches that room. A missing room aborts
 * rendering with an ElementsException whose message includes the caption.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Image)]
	public class LoadDurationCurveRoomImageDefinition : LoadDurationCurveImageDefinition
	{
		private readonly LoadDurationCurveRoomSettingsDefinition _settingsDefinition;

		public LoadDurationCurveRoomImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
			: base(relativeWidth, aspectRatio)
		{
			_settingsDefinition = new LoadDurationCurveRoomSettingsDefinition(this);
			// Each instance adds one settings definition to the module.
			module.SettingsDefinitions.Add(_settingsDefinition);
		}

		public override Guid TypeId
		{
			get { return new Guid("F63C7583-C7DC-4DD3-BA0D-FB62FDC78E37"); }
		}

		public override SettingsDefinitionBase SettingsDefinition
		{
			get { return _settingsDefinition; }
		}

		/// <summary>
		/// Fails before any producer is created if no room is found. Otherwise it changes Level and
		/// Room on the passed settings in place and returns the same object.
		/// </summary>
		protected override LoadCurveDisplaySettings CompleteSettings(LoadCurveDisplaySettings settings, DataContainerContext dataContainerContext)
		{
			Room room;
			if (!TryGetRoom(dataContainerContext, out room))
			{
				throw new ElementsException(string.Format(Resources.CompleteSettings_RoomNotFoundFormat, Caption));
			}

			settings.Level = ResultsLoadCurveLevelType.Room;
			settings.Room = room;
			return settings;
		}

		/// <summary>
		/// Unwraps the last ModuleRoom's container. The cast throws if that container is not a
		/// Room. Returns false, with room set to null, when no ModuleRoom is present.
		/// </summary>
		private static bool TryGetRoom(DataContainerContext dataContainerContext, out Room room)
		{
			var moduleRoom = dataContainerContext.GetLastDataContainer<ModuleRoom>();
			if (moduleRoom != null)
			{
				room = (Room)moduleRoom.WrappedDataContainer;
				return true;
			}
			else
			{
				room = null;
				return false;
			}
		}
	}
}
