/*
 * Builds the cluster that lists constructions in two tables, opaque then transparent, in one row
 * layer. The caller supplies a function yielding the constructions for a context, and each table
 * wraps it with a filter on the construction's own type. A construction of type Window goes only
 * to the transparent table; all others go only to the opaque table. Each table invokes the
 * supplied function separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Definition of a constructions cluster with all the constructions.
/// </summary>
[Visible(false)]
[Layout(InsertPageBreak = true)]
public class ConstructionClusterDefinition2023: ClusterDefinitionBase
{
    public override Guid TypeId { get; } = new("6A6EB761-E3B0-409A-99B9-9DA3D2DF3C52");

    public override string Caption => Resources.HeatLossCalculation_ConstructionCluster;

    public ConstructionClusterDefinition2023([NotNull] HeatLossCalculationModule module, [NotNull] Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
    {
        if (module == null)
            throw new ArgumentNullException(nameof(module));

        // Both arguments are captured by the local functions below, so checking here fails early
        // instead of later when a table asks for rows.
        if (constructionsFunc == null)
            throw new ArgumentNullException(nameof(constructionsFunc));

        var opaqueConstructionTableDefinition = new OpaqueConstructionTableDefinition2023(module, OpaqueConstructionsFunc);
        var transparentConstructionTableDefinition = new TransparentConstructionTableDefinition2023(module, WindowConstructionsFunc);

        var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
        clusterLayer.Items.Add(new ClusterContent(opaqueConstructionTableDefinition));
        clusterLayer.Items.Add(new ClusterContent(transparentConstructionTableDefinition));

        ClusterItem = clusterLayer;

        IEnumerable<ConstructionBase> OpaqueConstructionsFunc(DataContainerContext dataContainerContext)
        {
            // Complement of the window filter, so the two tables never share a construction.
            return constructionsFunc(dataContainerContext).Where(x => IsWindow(x) == false);
        }

        IEnumerable<ConstructionBase> WindowConstructionsFunc(DataContainerContext dataContainerContext)
        {
            return constructionsFunc(dataContainerContext).Where(IsWindow);
        }
    }

    /// <summary>
    /// Unlike IsTransparent for building parts, this reads the type straight from the construction,
    /// with no calculation process involved.
    /// </summary>
    internal static bool IsWindow(ConstructionBase constructionBase)
    {
        return constructionBase.ConstructionType == ConstructionType.Window;
    }

}
