/*
 * Builds a hidden cluster for one room with three tables placed in a row layout: opaque building
 * parts, window building parts, then totals. The two part tables each get a local function that is
 * evaluated per data container context. It takes the last room in that context and keeps its parts
 * by whether the part's construction is a window. The construction is resolved for the context's
 * calculation process.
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
    public class BuildingPartClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } =
            new Guid("C6B041FE-4B45-4774-AA86-D7A134EB6366");
        public override string Caption => Resources.HeatLossCalculation_BuildingPartCluster;

        /// <summary>
        /// The module is required because all three tables are built from it.
        /// </summary>
        public BuildingPartClusterDefinition(
            [NotNull] HeatLossCalculationModule module)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var opaqueTable = new OpaquePartTableDefinition(
                module,
                OpaquePartsFunc);

            var windowTable = new TransparentPartTableDefinition(
                module,
                WindowPartsFunc);

            var totals = new BuildingPartTotalsTableDefinition(module);
            
            // These local functions are declared below their first use, which C# allows. They
            // capture no locals and work only on the context passed at call time.
            IEnumerable<BuildingPartBase> OpaquePartsFunc(
                DataContainerContext dataContainerContext) =>
                PartsFunc(
                    dataContainerContext,
                    filterFunc: x => !PartIsTransparent(dataContainerContext, x));

            IEnumerable<BuildingPartBase> WindowPartsFunc(
                DataContainerContext dataContainerContext) =>
                PartsFunc(
                    dataContainerContext,
                    filterFunc: x => PartIsTransparent(dataContainerContext, x));

            // Items are added in this order, so the row holds the opaque table first, then
            // windows, then totals.
            var constructionBlock = new ClusterLayer(ClusterLayerOrdering.Row);
            constructionBlock.Items.Add(new ClusterContent(opaqueTable));
            constructionBlock.Items.Add(new ClusterContent(windowTable));
            constructionBlock.Items.Add(new ClusterContent(totals));
            ClusterItem = constructionBlock;
        }

        internal static IEnumerable<BuildingPartBase> PartsFunc(
            DataContainerContext dataContainerContext,
            Func<BuildingPartBase, bool> filterFunc)
        {
            // With no room in the context this returns an empty array instead of null, so callers
            // can always enumerate the result.
            var room = dataContainerContext.GetLastDataContainer<RoomBase>();
            // Where is lazy, so the filter and the construction lookup run only when the parts are
            // enumerated.
            return room != null
                ? room.GetBuildingParts().Where(filterFunc)
                : Array.Empty<BuildingPartBase>();
        }

        internal static bool PartIsTransparent(
            DataContainerContext dataContainerContext,
            BuildingPartBase buildingPartBase)
        {
            // Only the window type counts as transparent, and the opaque filter is its negation,
            // so each part falls into exactly one of the two tables for a given context.
            return buildingPartBase
                       .GetConstruction(dataContainerContext.CalculationProcess).ConstructionType ==
                   ConstructionType.Window;
        }
    }
}
