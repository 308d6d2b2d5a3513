/*
 * Defines a group type for emission devices that belong to a room. It has a fixed TypeId, no
 * data-container coupling, and its calculated state is marked not relevant. GetOrCreateGroup
 * passes the module, device number and room to the converter from CreateConverter. ParseTag
 * returns the first Guid that the tag's ParseTag extension yields.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false, false)]
	public class EmissionDeviceGroupDefinition : GroupDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("1CF1DC3F-EC03-4DA9-9C5E-D552C1FBBFD9");

		public override string Caption => Resources.EmissionDeviceGroupCaption;

		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public GroupBase GetOrCreateGroup(ModuleBase module, int emissionDeviceNumber, RoomBase room)
		{
			return CreateConverter().GetOrCreateGroup(module, emissionDeviceNumber, room);
		}

		/// <summary>
		/// Each GetOrCreateGroup call builds a new converter here, so overriding this changes the
		/// converter every such call uses.
		/// </summary>
		internal virtual UniqueDataToGroupConverter CreateConverter()
		{
			return new UniqueDataToGroupConverter(this);
		}

	    public static Guid ParseTag(string tag)
	    {
	        return tag.ParseTag()[0];
	    }
	}
}
