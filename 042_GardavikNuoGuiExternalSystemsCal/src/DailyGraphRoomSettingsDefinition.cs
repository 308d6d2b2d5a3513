/*
 * Room-level counterpart of the daily-graph image and its settings definition. The image
 * constructor creates a settings definition tied to itself, registers it on the module, and wraps
 * it in a value-list definition for rendering the settings. When an image is drawn,
 * CompleteSettings finds the last ModuleRoom in the data container context, unwraps its Room, and
 * stores it with the RoomStandard level in the settings. If no room is present, an
 * ElementsException is thrown, naming the image caption.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Drawing;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.Plugin.Framework;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;

    public class DailyGraphRoomSettingsDefinition : DailyGraphSettingsDefinition
    {
        /// <summary>
        /// Initialised once per instance; the value is identical for every instance.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("DFF616CD-8FF7-4DDB-8ADD-351DDD7E358E");

        /// <summary>
        /// The typed parameter ties this settings definition to the room image only.
        /// </summary>
        public DailyGraphRoomSettingsDefinition(DailyGraphRoomImageDefinition dailyGraphImageDefinition)
            : base(dailyGraphImageDefinition)
        {
        }
    }

    [Gardavik.ComponentModel.DataAnnotations.Icon(IconType = Gardavik.ComponentModel.DataAnnotations.IconType.Symbolic)]
    public class DailyGraphRoomImageDefinition : DailyGraphImageDefinition
    {
        private readonly DailyGraphRoomSettingsDefinition _settingsDefinition;
        private readonly DailyGraphRoomSettingsValueListDefinition _settingsRenderDefinition;

        public override Guid TypeId => new Guid("EF0CFBE2-D864-44D8-A014-878C999CB2D9");

        /// <summary>
        /// Steps must run in this order: create the settings definition, register it on the module,
        /// then build the render definition from it.
        /// </summary>
        public DailyGraphRoomImageDefinition([Presenters.Library.Annotations.NotNull] ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth, aspectRatio)
        {
            _settingsDefinition = new DailyGraphRoomSettingsDefinition(this);
            module.SettingsDefinitions.Add(_settingsDefinition);
            _settingsRenderDefinition = new DailyGraphRoomSettingsValueListDefinition(_settingsDefinition);
        }

        public override SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Always returns true with the render definition built in the constructor.
        /// </summary>
        public override bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = _settingsRenderDefinition;
            return true;
        }

        /// <summary>
        /// Modifies the settings object passed in and returns that same instance.
        /// </summary>
        protected override DailyGraphDisplaySettings CompleteSettings(DailyGraphDisplaySettings settings, DataContainerContext dataContainerContext)
        {
            if (!TryGetRoom(dataContainerContext, out Room room))
            {
                var message = string.Format(Resources.CompleteSettings_RoomNotFoundFormat, Caption);
                throw new ElementsException(message);
            }

            settings.ExtendedLevel = ExtendedDailyGraphLevel.RoomStandard;
            settings.Room = room;
            return settings;
        }

        /// <summary>
        /// Static because it reads only the context. The cast to Room throws InvalidCastException
        /// if the wrapped container is of another type.
        /// </summary>
        private static bool TryGetRoom(DataContainerContext dataContainerContext, out Room room)
        {
            var moduleRoom = dataContainerContext.GetLastDataContainer<Gardavik.Elements.PluginHost.ModuleRoom>();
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
