/*
 * Defines a group kind, marked Visible(false, false), for days tied to one month group and one
 * room, and shares DayGroupsCaption with AhuDayGroupDefinition. GetOrCreateGroup passes the day
 * number, month and room to a new UniqueDataToGroupConverter. ParseTag reads the tag back as month
 * and room identifiers.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false, false)]
    public class RoomDayGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("106DD46F-3BF2-4EFD-8648-6DFF5FEC3DC2");

        public override string Caption
        {
            get { return Resources.DayGroupsCaption; }
        }

        public override CouplingSpecification DataContainerCouplingSpecification
        {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None); }
        }

        public override bool CalculatedIsRelevant
        {
            get { return false; }
        }

        public GroupBase GetOrCreateGroup(ModuleBase module, int dayNumber, GroupBase month, RoomBase room)
        {
            // The room is passed as a RoomBase where AhuDayGroupDefinition passes a GroupBase, and
            // a new converter is built on every call.
            return CreateConverter().GetOrCreateGroup(module, dayNumber, month, room);
        }

        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        public static (Guid MonthTag, Guid RoomTag) ParseTag(string tag)
        {
            // At least two parsed values are needed: index 0 is the month and index 1 the room,
            // and any further values are ignored.
            var tags = tag.ParseTag();
            return (tags[0], tags[1]);
        }
    }
}
