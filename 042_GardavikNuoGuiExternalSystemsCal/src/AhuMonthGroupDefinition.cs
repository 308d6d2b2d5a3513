/*
 * Defines the hidden group type that holds one Ahu's results for one month of one year. Groups are
 * found or created through a converter, keyed on a month number plus the year and Ahu containers.
 * ParseTag reads those two ids back from a group tag, so repeat clusters can pick out the month
 * groups of a given year and Ahu.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Holds the monthly results for a certain Ahu
    /// </summary>
    [Visible(false, false)]
    public class AhuMonthGroupDefinition : GroupDefinitionBase
    {
        public override string Caption => Properties.Resources.MonthGroupsCaption;
        public override Guid TypeId { get; } = new Guid("516109BA-367A-4838-97DF-237D19B24563");
        /// <summary>
        /// No coupling: the group is not coupled to any data container.
        /// </summary>
        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);
        public override bool CalculatedIsRelevant => false;

        /// <summary>
        /// A new converter is built on each call. The containers go in year first, then Ahu, which
        /// is the same order ParseTag returns the ids in.
        /// </summary>
        public GroupBase GetOrCreateGroup(ModuleBase module, int monthNumber, GroupBase year, GroupBase ahu)
        {
            var converter = CreateConverter();
            return converter.GetOrCreateGroup(module, monthNumber, new DataContainerBase[] {year, ahu});
        }

        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        /// <summary>
        /// Expects the tag to parse into at least two ids. The first is taken as the year and the
        /// second as the Ahu; any further ids are ignored.
        /// </summary>
        public static ( Guid Year, Guid Ahu ) ParseTag(string tag)
        {
            var ids = tag.ParseTag();
            return (ids[0], ids[1]);
        }
    }
}
