/*
 * Builds the design-power results section as one cluster of four tables and value lists, each fed
 * by a filtered view of buildings or building complexes. Two source delegates come in through the
 * constructor: one returns all buildings, and one returns building complexes for a given
 * DataContainerContext. GetBuildings and GetBuildingComplexes filter them against the context's
 * calculation process. The filters run only when a child definition evaluates its lambda, not at
 * construction. The four child definitions are stored in a single ClusterLayer that becomes
 * ClusterItem.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class BuildingClusterDefinition : ClusterDefinitionBase
    {
        // NOTE: This type ID is used in the report, in case it changes make sure to update the report.
        public override Guid TypeId { get; } = new Guid("9D77A1C6-6DDE-49D1-9128-CE9884CAA68D");

        /// <summary>
        /// Takes no context, so the same building list is returned for every calculation process;
        /// GetBuildings applies the per-process filtering.
        /// </summary>
        private readonly Func<System.Collections.Generic.IEnumerable<GroupBase>> _getBuildings;
        /// <summary>
        /// Depends on the context; GetBuildingComplexes drops complexes without required-power
        /// results for the context's process.
        /// </summary>
        private readonly Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> _getBuildingComplexes;

        public BuildingClusterDefinition([NotNull] HeatLossCalculationModule module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> getBuildingComplexes, Func<System.Collections.Generic.IEnumerable<GroupBase>> getBuildings)
        {
            _getBuildings = getBuildings;
            _getBuildingComplexes = getBuildingComplexes;
            if (module == null) throw new ArgumentNullException(nameof(module));

            // These lambdas capture this instance and are evaluated only later, when a table
            // receives a DataContainerContext.
            var buildingWithIndividualSystemTableDefinition = new BuildingWithIndividualSystemTableDefinition(module, x => GetBuildings(SystemIntegrationType.Individual, x));
            var buildingWithCollectiveSystemTotalsTableDefinition = new BuildingWithCollectiveSystemTotalsTableDefinition(module, dataContainerContext => GetBuildingComplexes(dataContainerContext));
            // The totals table is not added to the layer; it reaches the report only as the
            // aggregated table of the collective-system table.
            var buildingWithCollectiveSystemTableDefinition = new BuildingWithCollectiveSystemTableDefinition(module, x => GetBuildings(SystemIntegrationType.Collective, x), buildingWithCollectiveSystemTotalsTableDefinition);
            
            var buildingComplexCollectiveSystemValueListDefinition = new BuildingComplexCollectiveSystemValueListDefinition(module, dc => GetBuildingComplexes(dc));
            var buildingComplexVentilationValueListDefinition = new BuildingComplexVentilationValueListDefinition(module, x => GetBuildingComplexes(x));

            // The layer holds its contents in the order they are added below.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            clusterLayer.Items.Add(new ClusterContent(buildingWithIndividualSystemTableDefinition));
            clusterLayer.Items.Add(new ClusterContent(buildingWithCollectiveSystemTableDefinition));
            clusterLayer.Items.Add(new ClusterContent(buildingComplexCollectiveSystemValueListDefinition));
            clusterLayer.Items.Add(new ClusterContent(buildingComplexVentilationValueListDefinition));

            ClusterItem = clusterLayer;
        }

        public override string Caption => Resources.BuildingDesignPowerResultsCaption;

        /// <summary>
        /// A building is kept only if it has BuildingConditionsData for the process. For example,
        /// SystemUse Collective matches only the Collective call, while a null SystemUse falls
        /// through to the Individual check, so such a building appears in the individual table
        /// only. A building without result data appears in neither.
        /// </summary>
        private System.Collections.Generic.IEnumerable<GroupBase> GetBuildings(SystemIntegrationType integrationType, DataContainerContext dataContainerContext)
        {
            return _getBuildings().Where(x =>
            {
                if (!x.TryGetResultData<BuildingConditionsData>(dataContainerContext.CalculationProcess, out var buildingConditionsData)) return false;
                if (buildingConditionsData.SystemUse == integrationType) return true;
                if (integrationType == SystemIntegrationType.Individual) return buildingConditionsData.SystemUse == null;
                return false;
            });
        }

        /// <summary>
        /// Keeps a complex only when its result data is found and is not null.
        /// </summary>
        private System.Collections.Generic.IEnumerable<GroupBase> GetBuildingComplexes(DataContainerContext dataContainerContext)
        {
            return _getBuildingComplexes(dataContainerContext).Where(x =>
                x.TryGetResultData<BuildingComplexRequiredPowerData>(dataContainerContext.CalculationProcess, out var buildingComplexRequiredPowerData) && buildingComplexRequiredPowerData != null);
        }
    }
}
