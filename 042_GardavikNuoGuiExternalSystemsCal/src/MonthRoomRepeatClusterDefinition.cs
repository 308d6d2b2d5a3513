/*
 * Builds a hidden repeat cluster over the rooms from `roomsFunc`, with a single room-day table as
 * its repeated item. The table's row selector runs against each data container context. It takes
 * the last room in the path and the path element just before it as the month, then picks matching
 * room-day groups from the host. The constructor checks the module for null, sets room-level
 * coupling, and creates the content. It also fetches the room repeat settings definition it
 * exposes as an `ISettingsProvider`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// A repeat cluster that shows, for each room, a table with the day results
    /// of that room in the month of the current path.
    /// </summary>
    [Visible(false)]
    public class MonthRoomRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

        public MonthRoomRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // Room-level coupling matches the rooms this cluster repeats over.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            // month - rooms_month - room_day - room_day_table
            var roomDayContentItem = new ClusterContent
            (
                module.GetOrCreateTableDefinition(() => new RoomDayTableDefinition(module, dataContainerContext =>
                {
                    // This lambda runs for each context when rows are requested, not once at
                    // construction.
                    var roomDayGroupDefinition = module.GetOrCreateGroupDefinition<RoomDayGroupDefinition>();
                    var room = dataContainerContext.GetLastDataContainer<RoomBase>();

                    // `Path.Count - 2` is the element just before the last one. For a path
                    // `[month, room]` that is index 0, the month group.
                    var month = dataContainerContext.Path.ElementAtOrDefault(dataContainerContext.Path.Count - 2) as GroupBase;

                    // A group becomes a row only if it has the room-day group type id, its tag
                    // parses to exactly this (month `ObjectId`, room `ObjectId`) pair, and it has
                    // `RoomDayData` for the current calculation process. Groups without results
                    // are left out.
                    return module.Host.Groups.Where(x =>
                                    x.GroupDefinitionId == roomDayGroupDefinition.TypeId &&
                                    RoomDayGroupDefinition.ParseTag(x.Tag) == (month.ObjectId, room.ObjectId) &&
                                    x.GetResultData<RoomDayData>(dataContainerContext.CalculationProcess) != null);
                }))
            );

            ClusterItem = roomDayContentItem;

            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        public override Guid TypeId { get; } = new Guid("C04F53FE-5A02-4E4B-9834-8ED72FB75A68");
        public override string Caption => Properties.Resources.MonthRoomRepeatClusterCaption;

        /// <summary>
        /// No heading is shown per repeated room: `definition` stays null and `false` is returned.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// There is no separate render definition for the settings, only the settings definition
        /// itself.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = null;
            return false;
        }
    }
}
