/*
 * Defines a hidden group definition for temperature curve point groups. It has no coupling, and
 * its calculated flag is not relevant. GetOrCreateGroup hands each request, keyed by point number
 * and parent net group, to a new UniqueDataToGroupConverter. ParseTag returns the first Guid
 * parsed from a group tag.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(visible:false, fixedValue:false)]
    public class NetTemperatureCurvePointGroupDefinition : GroupDefinitionBase
    {
        public override string Caption => Properties.Resources.TemperatureCurvePointGroupsCaption;
        public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);
        public override bool CalculatedIsRelevant => false;
        public override Guid TypeId { get; } = new Guid("67F8CBEC-1BBF-463A-A607-143F0AFB4EA8");

        public GroupBase GetOrCreateGroup(ModuleBase module, int pointNumber, GroupBase net)
        {
            // A fresh converter is built on every call, so this definition keeps no state between
            // calls.
            return CreateConverter().GetOrCreateGroup(module, pointNumber, net);
        }

        internal virtual UniqueDataToGroupConverter CreateConverter()
        {
            // GetOrCreateGroup gets its converter from this virtual method, so an override changes
            // which converter it uses.
            return new UniqueDataToGroupConverter(this);
        }

        public static Guid ParseTag(string tag)
        {
            // Reads element 0, so the tag must parse to at least one Guid.
            return tag.ParseTag()[0];
        }
    }
}
