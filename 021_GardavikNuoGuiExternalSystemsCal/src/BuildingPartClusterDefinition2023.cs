/*
 * Groups a room's building-part tables into one cluster: an opaque-parts table, a
 * transparent-parts table and a totals table, added to a single row layer in that order. The
 * opaque and transparent tables both draw on the same room's building parts. They split them by
 * whether each part's construction, resolved for the current calculation process, is a window.
 * Both filters go through IsTransparent with opposite expected results, so every part of a room
 * appears in exactly one of the two tables.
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
/// Definition of a cluster with all the building parts.
/// </summary>
[Visible(false)]
public class BuildingPartClusterDefinition2023 :ClusterDefinitionBase
{
    public override Guid TypeId { get; } = new("84F236EA-1339-421E-88A0-18E24C68EB3E");

    public override string Caption => Resources.HeatLossCalculation_BuildingPartCluster;

    public BuildingPartClusterDefinition2023([NotNull] HeatLossCalculationModule module)
    {
        // The module is handed to all three child tables, so it is checked before any of them is
        // built.
        if (module == null)
            throw new ArgumentNullException(nameof(module));

        var opaquePartTableDefinition = new OpaquePartTableDefinition2023(module, OpaquePartsFunc);
        var transparentPartTableDefinition = new TransparentPartTableDefinition2023(module, WindowPartsFunc);
        var buildingPartTotalsTableDefinition = new BuildingPartTotalsTableDefinition2023(module);

        // The add order below fixes the order of the three tables within this layer.
        var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
        clusterLayer.Items.Add(new ClusterContent(opaquePartTableDefinition));
        clusterLayer.Items.Add(new ClusterContent(transparentPartTableDefinition));
        clusterLayer.Items.Add(new ClusterContent(buildingPartTotalsTableDefinition));

        ClusterItem = clusterLayer;

        // Same logic as the static PartsFunc further down; inside the constructor this local
        // function shadows it. It takes the last RoomBase container in the context, and with no
        // room it yields an empty array, so both part tables get no rows instead of throwing.
        IEnumerable<BuildingPartBase> PartsFunc(DataContainerContext dataContainerContext, Func<BuildingPartBase, bool> filterFunc)
        {
            var room = dataContainerContext.GetLastDataContainer<RoomBase>();
            return (room is null) switch
            {
                true => Array.Empty<BuildingPartBase>(),
                false => room.GetBuildingParts()
                             .Where(filterFunc)
            };
        }

        IEnumerable<BuildingPartBase> OpaquePartsFunc(DataContainerContext dataContainerContext)
        {
            // Keeps every part whose construction type is anything other than Window.
            return PartsFunc(dataContainerContext, x => IsTransparent(dataContainerContext, x) == false);
        }

        IEnumerable<BuildingPartBase> WindowPartsFunc(DataContainerContext dataContainerContext)
        {
            // The exact complement of the opaque filter, so no part is listed in both tables.
            return PartsFunc(dataContainerContext, x => IsTransparent(dataContainerContext, x) == true);
        }
    }

    /// <summary>
    /// Where defers filterFunc until the result is enumerated, so the construction lookups in
    /// IsTransparent run only when rows are read.
    /// </summary>
    internal static IEnumerable<BuildingPartBase> PartsFunc(DataContainerContext dataContainerContext,
        Func<BuildingPartBase, bool> filterFunc)
    {
        var room = dataContainerContext.GetLastDataContainer<RoomBase>();
        return (room is null) switch
        {
            true => Array.Empty<BuildingPartBase>(),
            false => room.GetBuildingParts()
                         .Where(filterFunc)
        };
    }

    internal static bool IsTransparent(DataContainerContext dataContainerContext, BuildingPartBase buildingPartBase)
    {
        // A part counts as transparent only if its construction, resolved against the context's
        // calculation process, has type Window; every other type counts as opaque.
        return buildingPartBase.GetConstruction(dataContainerContext.CalculationProcess).ConstructionType == ConstructionType.Window;
    }

}
