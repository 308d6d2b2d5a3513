/*
 * Builds the building-parts cluster for one room from two tables over the same room: one lists
 * every building part and one lists only window parts. Both tables get their rows through
 * delegates over local functions. These functions find the RoomBase in the data-container context
 * and filter its building parts, so rows are computed each time data is requested, not at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.Framework;
using VisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [VisibleAttribute(false)]
    public class BuildingPartClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("907BF76E-DABA-4D8B-BF76-1A36140AE0FB");
        #region Constructors

        public BuildingPartClusterDefinition(ModuleBase module)
        {
            // Local functions can be used before their declaration. Turning them into delegates
            // here lets both tables share PartsFunc with different filters.
            Func<DataContainerContext, IEnumerable<BuildingPartBase>> allPartsFunc = AllPartsFunc;
            Func<DataContainerContext, IEnumerable<BuildingPartBase>> windowPartsFunc = WindowPartsFunc;

            BuildingPartTableDefinition buildingPartTableDefinition = new BuildingPartTableDefinition(module, allPartsFunc);
            TransparentPartTableDefinition transparentPartTableDefinition = new TransparentPartTableDefinition(module, windowPartsFunc);

            // Items are laid out in the order added, so the full parts table comes before the
            // window table.
            ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(buildingPartTableDefinition));
            clusterLayer.Items.Add(new ClusterContent(transparentPartTableDefinition));
            this.ClusterItem = clusterLayer;

            IEnumerable<BuildingPartBase> AllPartsFunc(DataContainerContext dataContainerContext)
            {
                return PartsFunc(dataContainerContext, (dc, y) => true);
            }

            IEnumerable<BuildingPartBase> PartsFunc(DataContainerContext dataContainerContext, Func<DataContainerContext, BuildingPartBase, bool> filterFunc)
            {
                RoomBase roomBase = dataContainerContext.GetLastDataContainer<RoomBase>();

                // Without a room in the context, both tables get an empty sequence rather than
                // null, and the window table then falls back to its empty-table text.
                if (roomBase == null)
                {
                    return Array.Empty<BuildingPartBase>();
                }

                // Where is lazy, so the filter runs again each time the result is enumerated; for
                // windows that includes the construction lookup. Example: a room with a wall, a
                // floor and two windows gives four rows here and two in the window table.
                return roomBase.GetBuildingParts().Where(by => filterFunc(dataContainerContext, by));
            }

            // A part counts as a window when its construction for the context's calculation
            // process has ConstructionType.Window. ConstructionClusterDefinition.IsTransparent
            // applies the same test to constructions directly.
            bool IsWindow(DataContainerContext dataContainerContext, BuildingPartBase buildingPartBase) =>
                buildingPartBase.GetConstruction(dataContainerContext.CalculationProcess).ConstructionType == ConstructionType.Window;

            IEnumerable<BuildingPartBase> WindowPartsFunc(DataContainerContext dataContainerContext) =>
                PartsFunc(dataContainerContext, IsWindow);
        }

        #endregion Constructors

        #region Public Properties

        public override string Caption => Properties.Resources.BuildingPartsCaption;

        #endregion Public Properties
    }
}
