/*
 * Defines the hidden, uncoupled group type that holds a room's result rows for one hour of one
 * day, and it is excluded from calculation relevance. GetOrCreateGroup passes an hour number plus
 * the day and room containers to a converter, which finds or creates the matching group. ParseTag
 * splits a group tag into a day id and a second id, and it is used to pick the groups that belong
 * to a given day and room.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(visible: false, groups: false)]
    public class RoomHourGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("9B79C454-8DB4-4803-ABB6-A292379E01B2");

        public override string Caption => Properties.Resources.HourGroupsCaption;

        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

        public override bool CalculatedIsRelevant => false;

        /// <summary>
        /// The day is passed ahead of the room in the container array, and a new converter is built
        /// for every call.
        /// </summary>
        public GroupBase GetOrCreateGroup(ModuleBase module, int hourNumber, GroupBase day, RoomBase room)
        {
            return CreateConverter().GetOrCreateGroup(module, hourNumber, new DataContainerBase[] { day, room });
        }

        /// <summary>
        /// This is internal and virtual, so the converter can be replaced by overriding this
        /// method.
        /// </summary>
        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        /// <summary>
        /// Only the first two parsed ids are used: a tag with fewer than two throws, and extra ids
        /// are ignored.
        /// </summary>
        public static (Guid dayId, Guid id) ParseTag(string tag)
        {
            var ids = tag.ParseTag();

            return (ids[0], ids[1]);
        }
    }
}
