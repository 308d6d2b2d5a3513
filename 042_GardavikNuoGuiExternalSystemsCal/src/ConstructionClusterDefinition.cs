/*
 * Builds the constructions cluster by splitting the supplied construction sequence in two. Window
 * constructions are repeated one block per construction, and all other constructions go into a
 * single opaque table. Both parts filter the same delegate lazily with IsTransparent, so each
 * construction appears in exactly one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using LayoutAttribute = Gardavik.ComponentModel.DataAnnotations.LayoutAttribute;
using VisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [VisibleAttribute(false)]
    [LayoutAttribute(InsertPageBreak = true)]
    public class ConstructionClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("60A6FA9D-9B12-4522-BBAD-A18B31B6ECBC");

        public ConstructionClusterDefinition([NotNullAttribute] ModuleBase module, [NotNullAttribute] Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
        {
            // Checked up front because the lambdas below capture these arguments and would
            // otherwise fail only later, when data is requested.
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }

            if (constructionsFunc == null)
            {
                throw new ArgumentNullException("constructionsFunc");
            }

            // The opaque table is requested from the module through a factory, while the
            // transparent repeat cluster is built new each time this constructor runs.
            var opConst = module.GetOrCreateTableDefinition<OpaqueConstructionTableDefinition>(() =>
                new OpaqueConstructionTableDefinition(module, dataContainerContext => constructionsFunc.Invoke(dataContainerContext).Where(x => !IsTransparent(x))));

            var transparentRep =
                new TransparentConstructionRepeatClusterDefinition(module, dataContainerContext => constructionsFunc.Invoke(dataContainerContext).Where(IsTransparent));

            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            // Window constructions are added before the opaque table, so they come first in the
            // column layout.
            clusterLayer.Items.Add(new ClusterContent(transparentRep));
            clusterLayer.Items.Add(new ClusterContent(opConst));
            ClusterItem = clusterLayer;
        }

        public override string Caption => Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources.ConstructionClusterCaption;

        /// <summary>
        /// Only ConstructionType.Window counts as transparent; every other type goes to the opaque
        /// table.
        /// </summary>
        internal static bool IsTransparent(ConstructionBase constructionBase) => constructionBase.ConstructionType == ConstructionType.Window;
    }
}
