/*
 * Defines a group type for temperature curve points that belong to an air handling unit group. It
 * has a fixed TypeId, no data-container coupling, and its calculated state is marked not relevant.
 * GetOrCreateGroup passes the module, point number and parent group to the converter from
 * CreateConverter. ParseTag returns the first Guid that the tag's ParseTag extension yields.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false, false)]
	public class AhuTemperatureCurvePointGroupDefinition : GroupDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("786A9CE6-09A1-4F51-B716-DACDCA4FCA3E");

		public override string Caption => Resources.TemperatureCurvePointGroupsCaption;

		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public GroupBase GetOrCreateGroup(ModuleBase module, int pointNumber, GroupBase ahu)
		{
			return CreateConverter().GetOrCreateGroup(module, pointNumber, ahu);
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
