/*
 * Assembles the room results for one building when the calculation is done at envelope level. A
 * single row layer holds two parts: a hidden value list showing the building's Cz value, and a
 * room table with short headers. The room table is linked to a per-building totals table, and both
 * use the 2023 definitions. Visibility depends on the project's heat loss calculation settings.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.Plugin.Framework;

    [Layout(InsertPageBreak = true), Visible(false, "RoomsInBuildingClusterDefinitionIsVisible")]
    public class RoomsInBuildingClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("237F2204-E9EC-427C-BB42-720C58C058AD");

        public override string Caption { get; } = Properties.Resources.RoomResultsInBuilding;

        public RoomsInBuildingClusterDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
        {
            // The row ordering places the value list and the room table in one row, in the order
            // they are added.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            ClusterItem = clusterLayer;

            var buildingValueListDefinition = new BuildingValueListDefinition(module, buildingsFunc);
            clusterLayer.Items.Add(new ClusterContent(buildingValueListDefinition));

            var roomTotalsDefinition = new RoomTotalsTableDefinition2023(module, buildingsFunc);
            // The totals definition is passed into the room table so that the table can show
            // per-building totals next to its room rows.
            var roomTableDefinition = new RoomTableWithShortHeadersDefinition2023(module, roomsFunc, roomTotalsDefinition);
            clusterLayer.Items.Add(new ClusterContent(roomTableDefinition));
        }
        /// <summary>
        /// Single throws if the context path holds no ProjectBase or more than one, so the path
        /// must contain exactly one project.
        /// </summary>
        private static bool RoomsInBuildingClusterDefinitionIsVisible(DataContainerContext dataContainerContext)
        {
            // The cluster shows only when CalculationDetail equals EnvelopeLevel; every other
            // detail level hides it.
            return dataContainerContext.Path.OfType<ProjectBase>().Single().GetAspectData<NativeProjectData>(dataContainerContext.CalculationProcess).Settings.HeatLossCalculationSettings
                       .CalculationDetail == HeatLossCalculationDetail.EnvelopeLevel;
        }
    }

    [TableLayout(SuppressCaption = true, SuppressContainerColumns = true, ShowAsValueList = true, TableWidth = 8d, TableHeaderWidth = 5d, TableWidthUnit = TypographyWidthUnit.Millimeter, TableHeaderWidthUnit = TypographyWidthUnit.Millimeter), Visible(false)]
    public class BuildingValueListDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public BuildingValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc) : base(buildingsFunc, false)
        {
            // The field must be set before AddBuildingResultsColumns runs, because that method
            // reads it.
            _module = module;
            CouplingSpecification = AddBuildingResultsColumns();
        }

        /// <summary>
        /// A new Guid is built on each read, but it is always the same value.
        /// </summary>
        public override Guid TypeId => new Guid("3762CA47-129F-48B0-ABD3-BBC34CB7ABD1");

        public override string Caption => Properties.Resources.GeneralCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddBuildingResultsColumns()
        {
            var definition = _module.GetOrCreateResultDefinition(() => new HeatLossBuildingResultsDefinition2023(_module));
            var dataType = definition.DataType;

            // Only one column is added, at position 1, showing the building's Cz value from the
            // 2023 building results.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossBuildingResults2023.CzValue)), 1));

            return definition.CouplingSpecification;
        }
    }
}
