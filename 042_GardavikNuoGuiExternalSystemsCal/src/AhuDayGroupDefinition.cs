/*
 * Defines a group kind, marked Visible(false, false), for days tied to one month group and one AHU
 * group. GetOrCreateGroup hands the day number and both parent groups to a new
 * UniqueDataToGroupConverter. ParseTag reads a group's tag back as the month and AHU identifiers
 * that MonthAhuRepeatClusterDefinition matches against.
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
    public class AhuDayGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("DD87A1B3-FF3B-466E-B3AF-852630BD5D28");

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

        public GroupBase GetOrCreateGroup(ModuleBase module, int dayNumber, GroupBase month, GroupBase ahu)
        {
            // A new converter is built on every call, so none of its state survives between calls;
            // a subclass can supply another one by overriding CreateConverter.
            return CreateConverter().GetOrCreateGroup(module, dayNumber, month, ahu);
        }

        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        public static (Guid MonthTag, Guid AhuTag) ParseTag(string tag)
        {
            // The parsed tag needs at least two values: index 0 is the month identifier and index
            // 1 the AHU identifier, and any further values are ignored.
            var tags = tag.ParseTag();
            return (tags[0], tags[1]);
        }
    }
}
