/*
 * Defines a group kind, marked Visible(false, false), for months under a year group.
 * GetOrCreateGroup hands the month number and year to a new UniqueDataToGroupConverter, and
 * ParseTag reads a month tag back as a single identifier.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false, false)]
    public class MonthGroupDefinition : GroupDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("DFFD32EE-0063-4EDD-8BE9-F904E89B0A33");

        public override string Caption
        {
            get { return Resources.MonthGroupsCaption; }
        }

        public override CouplingSpecification DataContainerCouplingSpecification
        {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None); }
        }

        public override bool CalculatedIsRelevant
        {
            get { return false; }
        }

        public GroupBase GetOrCreateGroup(ModuleBase module, int monthNumber, GroupBase year)
        {
            // Each call builds its own converter, so no converter state carries over; overriding
            // CreateConverter replaces it.
            return CreateConverter().GetOrCreateGroup(module, monthNumber, year);
        }

        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        public static Guid ParseTag(string tag)
        {
            // Unlike the day definitions, the whole tag is one identifier; Guid.Parse throws
            // FormatException for text that is not a Guid and ArgumentNullException for null.
            return Guid.Parse(tag);
        }
    }
}
