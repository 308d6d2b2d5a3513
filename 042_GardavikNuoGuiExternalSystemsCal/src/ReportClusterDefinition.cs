/*
 * Assembles the whole report body as one column of cluster contents. The constructor takes
 * ready-made child definitions and adds them in a fixed order. The order runs from project data,
 * images and totals, through the repeat clusters for rooms, distribution nets, Ahu and years, to
 * input, construction, principal and consultant data. A new ExplanationTextDefinition is appended
 * at the end, so the layer holds seventeen entries.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true)]
    public class ReportClusterDefinition : ClusterDefinitionBase
    {
        public ReportClusterDefinition(
            ProjectClusterDefinition projectClusterDefinition,
            ProjectImagesDefinition projectImagesDefinition,
            FloorPlanImagesDefinition floorPlanImagesDefinition,
            TotalsClusterDefinition totalsClusterDefinition,
            EnergyDemandProfileImageDefinition energyDemandProfileImageDefinition,
            LoadDurationCurveImageDefinition loadDurationCurveImageDefinition,
            DailyGraphProjectImageDefinition dailyGraphProjectImageDefinition,
            RoomRepeatClusterDefinition roomRepeatClusterDefinition,
            DistributionNetRepeatClusterDefinition distributionNetRepeatClusterDefinition,
            AhuRepeatClusterDefinition ahuRepeatClusterDefinition,
            YearRepeatClusterDefinition yearRepeatClusterDefinition,
            InputClusterDefinition inputClusterDefinition,
            ConstructionClusterDefinition constructionClusterDefinition,
            ConstructionLayersClusterDefinition constructionLayersClusterDefinition,
            PrincipalClusterDefinition principalClusterDefinition,
            ConsultantClusterDefinition consultantClusterDefinition)
        {
            // The order of the Add calls sets the order of Items in this column layer, so moving a
            // line moves that entry within the column.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(projectClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(projectImagesDefinition));
            clusterLayer.Items.Add(new ClusterContent(floorPlanImagesDefinition));
            clusterLayer.Items.Add(new ClusterContent(totalsClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(energyDemandProfileImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(loadDurationCurveImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(dailyGraphProjectImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(roomRepeatClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(distributionNetRepeatClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(ahuRepeatClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(yearRepeatClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(inputClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(constructionClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(constructionLayersClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(principalClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(consultantClusterDefinition));
            // This is the only child created here instead of being passed in, so each report
            // cluster gets its own ExplanationTextDefinition.
            clusterLayer.Items.Add(new ClusterContent(new ExplanationTextDefinition()));
            // ClusterItem is assigned only after the layer holds all entries.
            ClusterItem = clusterLayer;
        }

        public override System.Guid TypeId => new System.Guid("94CD236A-0ABB-4348-B3B5-A6DF1B96C068");

        /// <summary>
        /// The caption comes from resources. TypeId builds a new Guid from the same fixed string on
        /// each call, so its value does not change between calls.
        /// </summary>
        public override string Caption => Resources.ReportClusterCaption;
    }
}
