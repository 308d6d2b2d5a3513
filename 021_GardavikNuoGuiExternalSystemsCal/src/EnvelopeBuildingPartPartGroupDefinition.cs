/*
 * Defines a second hidden group type with the same building-part coupling and false
 * CalculatedIsRelevant as EnvelopeBuildingPartGroupDefinition; finding or creating a group is
 * delegated to a UniqueDataToGroupConverter that wraps this definition.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false, false)]
    public class EnvelopeBuildingPartPartGroupDefinition : GroupDefinitionBase
    {
        public override string Caption
        {
            get { return Resources.EnvelopeBuildingPartPartGroupCaption; }
        }

        public override Guid TypeId { get; } = new Guid("CC0D4342-1BAB-4918-85A7-20505536667F");

        public override CouplingSpecification DataContainerCouplingSpecification
        {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart); }
        }

        public override bool CalculatedIsRelevant
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a fresh converter on each call through the overridable CreateConverter and passes
        /// the module, key and given group straight through; the result is whatever that converter
        /// finds or creates.
        /// </summary>
        public GroupBase GetOrCreateGroup(ModuleBase module, int key, GroupBase envelopeBuildingPartGroup)
        {
            return CreateConverter().GetOrCreateGroup(module, key, envelopeBuildingPartGroup);
        }

        protected virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        /// <summary>
        /// Throws FormatException on text that is not a GUID and ArgumentNullException on null; no
        /// default Guid is returned.
        /// </summary>
        public static Guid ParseTag(string tag)
        {
            return Guid.Parse(tag);
        }
    }
}
