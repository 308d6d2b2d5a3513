/*
 * Groups the building, AHU and room energy statistics tables into one cluster with a single top
 * layer using column ordering. The building and AHU tables are given a share of 0.2 each and the
 * room table 0.6, so the three shares add up to 1.0. Both table classes above carry
 * Visible(false), so they appear through this cluster rather than on their own.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Table)]
	public class EnergyStatisticsClusterDefinition : ClusterDefinitionBase
	{
		public EnergyStatisticsClusterDefinition(EnergyStatisticsBuildingTableDefinition buildingTableDefinition,
			EnergyStatisticsAhuTableDefinition ahuTableDefinition, EnergyStatisticsRoomTableDefinition roomTableDefinition)
		{
			var topLayer = new ClusterLayer(ClusterLayerOrdering.Column);
			topLayer.Items.Add(new ClusterContent(0.2, buildingTableDefinition));
			topLayer.Items.Add(new ClusterContent(0.2, ahuTableDefinition));
			topLayer.Items.Add(new ClusterContent(0.6, roomTableDefinition));
			ClusterItem = topLayer;
		}

		public override Guid TypeId
		{
			get { return new Guid("BE482BBF-AB46-4E14-B57C-C41B5D4D6969"); }
		}

		public override string Caption
		{
			get { return Resources.EnergyStatisticsCaption; }
		}
	}
}
