/*
 * Defines a hidden cluster, starting on a new page, that shows a caller-supplied set of
 * constructions in two tables in a row layout: one for opaque constructions and one for window
 * constructions. Both tables draw from the same constructions function and filter it with
 * ConstructionIsTransparent, so each construction lands in one table only. Both also share one
 * construction result definition obtained from the module.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ComponentModel.DataAnnotations;

    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.Plugin.Framework;

    [Visible(false)]
    [Layout(InsertPageBreak = true)]
    public class ConstructionClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } =
            new Guid("6411D4A5-CEA4-42AD-8629-FE77BCC71F85");

        /// <summary>
        /// Each table's lambda calls constructionsFunc separately. The split between opaque and
        /// window therefore relies on the function returning the same constructions for the same
        /// context.
        /// </summary>
        public ConstructionClusterDefinition(
            [NotNull] HeatLossCalculationModule module,
            [NotNull] Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            if (constructionsFunc == null)
            {
                throw new ArgumentNullException(nameof(constructionsFunc));
            }

            // One instance is handed to both tables, so their result columns and coupling
            // specification come from the same definition.
            var constructionResultsDefinition = module.GetOrCreateResultDefinition<ConstructionResultsDefinition>();

            // The opaque table receives the exact complement of the transparent filter.
            var opaqueTable = new OpaqueConstructionTableDefinition(
                module,
                Resources.HeatLossCalculation_OpaqueConstructions,
                dataContainerContext => constructionsFunc.Invoke(dataContainerContext).Where(x => !ConstructionIsTransparent(x)),
                constructionResultsDefinition);

            var transparentTable = new TransparentConstructionTableDefinition(
                module,
                Resources.HeatLossCalculation_TransparentConstructions,
                dataContainerContext => constructionsFunc.Invoke(dataContainerContext)
                    .Where(ConstructionIsTransparent),
                constructionResultsDefinition);

            var constructionBlock = new ClusterLayer(ClusterLayerOrdering.Row);
            constructionBlock.Items.Add(new ClusterContent(opaqueTable));
            constructionBlock.Items.Add(new ClusterContent(transparentTable));
            ClusterItem = constructionBlock;
        }

        /// <inheritdoc />
        public override string Caption => Resources.HeatLossCalculation_ConstructionCluster;

        /// <summary>
        /// Only the window construction type counts as transparent; every other construction type
        /// goes to the opaque table.
        /// </summary>
        internal static bool ConstructionIsTransparent(
            ConstructionBase constructionBase)
        {
            return constructionBase.ConstructionType == ConstructionType.Window;
        }
    }
}
