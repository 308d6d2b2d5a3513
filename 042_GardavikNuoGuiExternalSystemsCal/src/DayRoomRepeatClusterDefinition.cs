/*
 * Builds a hidden repeat cluster that repeats over the rooms from the caller's function and, for
 * each room, shows a table of its hourly results for the current day. The row function reads the
 * room from the last container in the context path and the day from the entry before it. It then
 * keeps host hour groups whose parsed tag matches both ids and that carry RoomHourData for the
 * running calculation process. The class also acts as a settings provider. It exposes a room
 * repeat cluster settings definition obtained from the module and offers no separate settings
 * render definition.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(visible: false)]
    public class DayRoomRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        public DayRoomRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<RoomBase>> roomsFunc)
            : base(roomsFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // Room rows are coupled at room level, unlike the AHU cluster, which couples to the
            // AHU group definition.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            // GetOrCreateTableDefinition runs the factory only if no RoomHourTableDefinition is
            // registered yet, so the row function built here is the one every later caller shares.
            var roomHourTableDefinition = new ClusterContent(module.GetOrCreateTableDefinition<RoomHourTableDefinition>(() => new RoomHourTableDefinition(module, dataContainerContext =>
            {
                var roomHourGroupDefinition = module.GetOrCreateGroupDefinition<RoomHourGroupDefinition>();

                var room = dataContainerContext.GetLastDataContainer<RoomBase>();

                var path = dataContainerContext.Path;
                // For a path such as [..., day, room] with Count 4, index 2 is the day;
                // ElementAtOrDefault yields null when the index is outside the path.
                var currentDay = path.ElementAtOrDefault(path.Count - 2) as GroupBase;

                // The Where chain runs lazily, once per enumeration, over every host group of the
                // room hour type.
                return module.Host.Groups.Where(x => x.GroupDefinitionId == roomHourGroupDefinition.TypeId).Where(x =>
                {
                    var tag = RoomHourGroupDefinition.ParseTag(x.Tag);
                    var dayId = currentDay.ObjectId;
                    var roomId = room.ObjectId;

                    // The tag tuple is (day id, room id), so an hour row from another day or
                    // another room is rejected before its result data is read.
                    if (tag.Item1 != dayId || tag.Item2 != roomId)
                    {
                        return false;
                    }

                    // A matching hour with no RoomHourData for this calculation process is still
                    // excluded.
                    return x.GetResultData<RoomHourData>(dataContainerContext.CalculationProcess) != null;
                });
            })));

            ClusterItem = roomHourTableDefinition;

            // The settings definition comes from the module and is stored once, and
            // SettingsDefinition returns that same instance.
            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        public override Guid TypeId => new Guid("068A2FB7-B07B-48D0-9D8B-3BE9218BEF03");

        public override string Caption => Properties.Resources.DayRoomRepeatClusterCaption;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Returning false tells callers there is no custom render definition for these settings.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = null;
            return false;
        }
    }
}
