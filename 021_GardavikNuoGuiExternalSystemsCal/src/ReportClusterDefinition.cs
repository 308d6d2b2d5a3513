/*
 * Composes the hidden report cluster. The constructor takes eleven section definitions and wraps
 * each in a ClusterContent inside one column-ordered layer, which becomes the cluster's item. The
 * report therefore holds these sections in exactly the order they are added: project data and
 * images first, then zone, room and construction sections, then principal, consultant and
 * explanation text.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{

	[VisibleAttribute(false)]
	[LayoutAttribute(SuppressCaption = true, SuppressVisibilityChange = true)]
	public class ReportClusterDefinition : ClusterDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("0FB6F50D-1D7D-4978-AFF3-3672C17729FF");

		public ReportClusterDefinition(
			ProjectClusterDefinition projectClusterDefinition,
			ProjectImagesDefinition projectImagesDefinition,
			FloorPlanImagesDefinition floorPlanImagesDefinition,
			ZoneTableWithShortHeadersDefinition zoneTableWithShortHeadersDefinition,
			ZoneRepeatClusterDefinition zoneRepeatClusterDefinition,
			RoomRepeatClusterDefinition roomRepeatClusterDefinition,
			ConstructionClusterDefinition constructionClusterDefinition,
			ConstructionRepeatClusterDefinition constructionRepeatClusterDefinition,
			PrincipalClusterDefinition principalClusterDefinition,
			ConsultantClusterDefinition consultantClusterDefinition,
			ExplanationTextDefinition explanationTextDefinition
			)
		{
			// Adding, removing or reordering an Add call below changes which sections the report
			// holds and in what order. The layer is assigned to ClusterItem only once it is
			// complete.
			var reportLayer = new ClusterLayer(ClusterLayerOrdering.Column);
			reportLayer.Items.Add(new ClusterContent(projectClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(projectImagesDefinition));
			reportLayer.Items.Add(new ClusterContent(floorPlanImagesDefinition));
			reportLayer.Items.Add(new ClusterContent(zoneTableWithShortHeadersDefinition));
			reportLayer.Items.Add(new ClusterContent(zoneRepeatClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(roomRepeatClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(constructionClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(constructionRepeatClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(principalClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(consultantClusterDefinition));
			reportLayer.Items.Add(new ClusterContent(explanationTextDefinition));
			ClusterItem = reportLayer;
		}

		public override string Caption
		{
			get { return Resources.ReportClusterCaption; }
		}

	}
}
