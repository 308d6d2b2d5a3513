/*
 * Defines a hidden group type that is coupled at building-part level and reports
 * CalculatedIsRelevant as false; finding or creating a group is handed to a
 * UniqueDataToGroupConverter built around this definition.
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
    public class EnvelopeBuildingPartGroupDefinition : GroupDefinitionBase
    {
        public override string Caption
        {
            get { return Resources.EnvelopeBuildingPartGroupCaption; }
        }

        public override Guid TypeId { get; } = new Guid("83671C01-B0F0-4CBA-B00B-BA9088ABDE83");

        public override CouplingSpecification DataContainerCouplingSpecification
        {
            get { return CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart); }
        }

        public override bool CalculatedIsRelevant
        {
            get { return false; }
        }

        /// <summary>
        /// A new converter is made on every call through the virtual CreateConverter, so a subclass
        /// can supply its own; the key and building group are passed on unchanged.
        /// </summary>
        public GroupBase GetOrCreateGroup(ModuleBase module, int key, GroupBase buildingGroup)
        {
            return CreateConverter().GetOrCreateGroup(module, key, buildingGroup);
        }

        protected virtual UniqueDataToGroupConverter CreateConverter()
        {
            return new UniqueDataToGroupConverter(this);
        }

        /// <summary>
        /// Guid.Parse throws FormatException for text that is not a GUID and ArgumentNullException
        /// for null, so no fallback value is ever returned.
        /// </summary>
        public static Guid ParseTag(string tag)
        {
            return Guid.Parse(tag);
        }
    }
}
