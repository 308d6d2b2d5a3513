/*
 * Assembles the hidden report cluster from definitions passed in by the caller, placing each in
 * one column-ordered layer that becomes the cluster item. The constructor takes no module and
 * creates no child definitions itself, so every child is built outside this class.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true)]
    public class ReportClusterDefinition2023 : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("D1163556-14CF-43DE-AF31-60052536303A");

        public ReportClusterDefinition2023(ProjectClusterDefinition2023 projectClusterDefinition,
            ProjectImagesDefinition projectImagesDefinition, FloorPlanImagesDefinition floorPlanImagesDefinition,
            BuildingClusterDefinition buildingClusterDefinition,
            BuildingRepeatClusterDefinition buildingRepeatClusterDefinition, AhuRepeatClusterDefinition ahuRepeatClusterDefinition,
            ConstructionClusterDefinition2023 constructionClusterDefinition,
            ConstructionRepeatClusterDefinition constructionRepeatClusterDefinition,
            PrincipalClusterDefinition principalClusterDefinition, ConsultantClusterDefinition consultantClusterDefinition,
            ExplanationTextDefinition2023 explanationTextDefinition)
        {
            // Items appear in the order they are added: project, project images, floor plan
            // images, building, building repeat, Ahu repeat, construction, construction repeat,
            // principal, consultant, then explanation text.
            var layer = new ClusterLayer(ClusterLayerOrdering.Column);
            layer.Items.Add(new ClusterContent(projectClusterDefinition));
            layer.Items.Add(new ClusterContent(projectImagesDefinition));
            layer.Items.Add(new ClusterContent(floorPlanImagesDefinition));
            layer.Items.Add(new ClusterContent(buildingClusterDefinition));
            layer.Items.Add(new ClusterContent(buildingRepeatClusterDefinition));
            layer.Items.Add(new ClusterContent(ahuRepeatClusterDefinition));
            layer.Items.Add(new ClusterContent(constructionClusterDefinition));
            layer.Items.Add(new ClusterContent(constructionRepeatClusterDefinition));
            layer.Items.Add(new ClusterContent(principalClusterDefinition));
            layer.Items.Add(new ClusterContent(consultantClusterDefinition));
            layer.Items.Add(new ClusterContent(explanationTextDefinition));

            // ClusterItem is set only after the layer is complete, so it never holds a partly
            // filled layer during construction.
            ClusterItem = layer;
        }

        /// <summary>
        /// The caption comes from the assembly's resources, so it follows the resource culture.
        /// </summary>
        public override string Caption => Resources.ReportClusterCaption;
    }
}
