/*
 * A hidden group definition for PV panels with no data-container coupling, whose calculated values
 * are marked not relevant. It maps unique PV panel numbers to groups within a module through a
 * UniqueObjectToGroupConverter. The converter's lookup delegate resolves a number to a PvPanel
 * through the unique-number registry.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
#pragma warning disable 618
	[Visible(false, true)]
#pragma warning restore 618
	public class PvPanelGroupDefinition : GroupDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("75B0ED21-4AB8-44C2-836A-1996915EA0B8");

		public override string Caption => Properties.Resources.PvPanelGroupCaption;

		public override CouplingSpecification DataContainerCouplingSpecification => CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.None);

		public override bool CalculatedIsRelevant => false;

		public GroupBase GetOrCreatePvPanelGroup(ModuleBase module, int uniquePvPanelNumber, UniqueNumbers uniqueNumbers)
		{
			return CreateConverter().GetOrCreateGroup(module, uniquePvPanelNumber, uniqueNumbers);
		}

		/// <summary>
		/// A new converter is built on every call, bound to this definition and to GetPvPanel as
		/// its lookup.
		/// </summary>
		internal virtual UniqueObjectToGroupConverter<PvPanel> CreateConverter()
		{
			return new UniqueObjectToGroupConverter<PvPanel>(this, GetPvPanel);
		}

		private static PvPanel GetPvPanel(int uniqueNumber, IUniqueNumbers uniqueNumbers)
		{
			return uniqueNumbers.GetPvPanel(uniqueNumber);
		}

		public PvPanel GetPvPanel(GroupBase group, IEnumerable<PvPanel> pvPanels)
		{
			// GetUniqueObject returns a tuple; only its first item, the matching panel, is passed
			// back.
			return CreateConverter().GetUniqueObject(group, pvPanels).Item1;
		}
	}
}
