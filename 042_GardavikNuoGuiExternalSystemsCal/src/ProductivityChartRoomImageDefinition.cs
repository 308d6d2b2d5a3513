/*
 * Room-level productivity chart image. The constructor registers a settings definition with the
 * module and wraps it in a value-list render definition, which is always returned to callers.
 * Completion locates the room through the last ModuleRoom in the data context. It then sets room
 * level, standard graphics and that room on the caller's settings object before rendering. When no
 * room is found, an ElementsException naming the chart caption is thrown instead.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Image)]
	public class ProductivityChartRoomImageDefinition : ProductivityChartImageDefinition
	{
		private readonly ProductivityChartRoomSettingsDefinition _settingsDefinition;
		private readonly ProductivityChartRoomSettingsValueListDefinition _settingsRenderDefinition;

		public ProductivityChartRoomImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
			: base(relativeWidth, aspectRatio)
		{
			_settingsDefinition = new ProductivityChartRoomSettingsDefinition(this);
			// Every instance adds one settings definition to the module, and the render definition
			// is built on the same object.
			module.SettingsDefinitions.Add(_settingsDefinition);

			_settingsRenderDefinition = new ProductivityChartRoomSettingsValueListDefinition(_settingsDefinition);
		}

		public override Guid TypeId
		{
			get { return new Guid("FB5BA8E3-FBB9-476F-B245-4C9B7A778D89"); }
		}

		public override SettingsDefinitionBase SettingsDefinition
		{
			get { return _settingsDefinition; }
		}

		/// <summary>
		/// Always returns true with the value-list definition created in the constructor.
		/// </summary>
		public override bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
		{
			settingsRenderDefinition = _settingsRenderDefinition;
			return true;
		}

		/// <summary>
		/// Changes LevelType, GraphicsSetting and UiRoom on the passed object in place and returns
		/// it. Any value the caller set for these three is replaced.
		/// </summary>
		protected override ProductivityDisplaySettings CompleteSettings(ProductivityDisplaySettings settings, DataContainerContext dataContainerContext)
		{
			Room room;
			if (!TryGetRoom(dataContainerContext, out room))
			{
				throw new ElementsException(string.Format(Resources.CompleteSettings_RoomNotFoundFormat, Caption));
			}

			settings.LevelType = ResultsProductivityLevelType.Room;
			settings.GraphicsSetting = GraphicsSettingType.Standard;
			settings.UiRoom = room;
			return settings;
		}

		/// <summary>
		/// Returns false, with room set to null, when the context has no ModuleRoom. The cast
		/// throws if the wrapped container is not a Room.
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
