/*
 * Provides table and cluster definitions used by the heat loss report. A zone cluster puts a
 * hidden zone value list and a room table, which is tied to per-zone totals, side by side in one
 * row. Two building-part tables each add their own columns at positions 3 and 4. The transparent
 * table reads a placeholder aspect defined here, while the opaque table reads the external
 * covering type and the calculated Cz flag. A shared room-table base binds seven room result
 * columns and takes its coupling from the room results definition.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.Plugin.Framework;

    [Layout(InsertPageBreak = true), Visible(false)]
    public class RoomsInZoneClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("C2076723-A33B-4C92-B333-609324ED2ECD");

        public RoomsInZoneClusterDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc)
        {
            // Row ordering keeps the zone value list and the room table together in one row, in
            // the order they are added.
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            ClusterItem = clusterLayer;

            var zoneValueListDefinition = new ZoneValueListDefinition(module, zonesFunc);
            clusterLayer.Items.Add(new ClusterContent(zoneValueListDefinition));

            // This uses the non-2023 totals and room table, unlike the building cluster, so zone
            // reports are built from the older result definitions.
            var roomTotalsDefinition = new RoomTotalsTableDefinition(module, zonesFunc);
            var roomTableDefinition = new RoomTableWithShortHeadersDefinition(module, roomsFunc, roomTotalsDefinition);
            clusterLayer.Items.Add(new ClusterContent(roomTableDefinition));
        }

        #region "Overrides"

        public override string Caption => Properties.Resources.RoomResultsInZone;
        #endregion
    }

    public class TransparentPartTableDefinition : BuildingPartTableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public TransparentPartTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(module, buildingPartsFunc)
        {
            _module = module;
            // The module field is assigned first because AddEmptyColumns reads it.
            AddEmptyColumns();
        }

        public override Guid TypeId => new Guid("988C950C-4ED0-4224-BB56-357848E84428");

        public override string Caption => Properties.Resources.HeatLossCalculation_TransparentParts;

        private void AddEmptyColumns()
        {
            // The aspect definition is requested by type only; the module supplies the instance
            // used for these columns.
            var aspectDefinition = _module.GetOrCreateAspectDefinition<TransparentPartEmptyAspectDefinition>();
            var dataType = aspectDefinition.DataType;

            // Positions 3 and 4 match the covering type and Cz flag slots that
            // OpaquePartTableDefinition fills, so both part tables keep the same column positions.
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(TransparentPartEmptyData.EmptyCoveringType)), 3));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(TransparentPartEmptyData.EmptyCzValueIsApplied)), 4));
        }
    }

    public class OpaquePartTableDefinition : BuildingPartTableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public OpaquePartTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(module, buildingPartsFunc)
        {
            // Both column helpers read the module field, so it is set before either one runs.
            _module = module;
            AddBuildingPartAspectColumns();
            AddBuildingPartResultsColumns();
        }

        public override Guid TypeId => new Guid("9474D4E0-3C6B-4639-A816-4174F5D72EBA");

        public override string Caption => Properties.Resources.HeatLossCalculation_OpaqueParts;

        private void AddBuildingPartAspectColumns()
        {
            // The covering type comes from a definition owned by another module and is fetched,
            // not created.
            var aspectDefinition = _module.GetExternalDefinition<BuildingPartAspectDefinition>();
            
            var dataType = aspectDefinition.DataType;

            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartData.CoveringType)), 3));
        }

        private void AddBuildingPartResultsColumns()
        {
            // Uses the factory overload, so the module can build a BuildingPartResultsDefinition
            // if it holds none.
            var definition = _module.GetOrCreateResultDefinition(() => new BuildingPartResultsDefinition());
            var dataType = definition.DataType;

            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingPartResults.CzValueIsApplied)),
                4));

        }
    }

    public abstract class RoomTableDefinitionBase : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        /// <summary>
        /// The base constructor receives roomsFunc, so one row is produced for each room it yields.
        /// Subclasses add their own columns after this constructor has set the coupling.
        /// </summary>
        protected RoomTableDefinitionBase(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            _module = module;
            // This runs inside the base constructor before any derived constructor body, so the
            // room result columns are always the first ones added.
            CouplingSpecification = AddRoomResultsColumns();
        }

        public override string Caption => Properties.Resources.HeatLossCalculation_RoomResults;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomResultsColumns()
        {
            // The generic overload is used here, with no factory passed, unlike the other result
            // definitions in these files.
            var definition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition>();
            var dataType = definition.DataType;

            // Positions 0 to 6 follow the order in which the columns are added.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.DesignTemperature)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.HeatLossTransmission)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.HeatLossVentilation)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.ReheatFactor)), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.HeatLossTotal)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.HeatLossPerSquareMeter)), 5));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(HeatLossRoomResults.HeatLossPerCubicMeter)), 6));
            return definition.CouplingSpecification;
        }
    }

    [Visible(false)]
    public class TransparentPartEmptyAspectDefinition : AspectDefinition<TransparentPartEmptyData>
    {
        public override Guid TypeId { get; } = new Guid("9C342998-1C64-481F-8442-3B0A79574769");

        /// <summary>
        /// Marked as not a template, so the aspect is only instantiated here and never offered as a
        /// reusable template.
        /// </summary>
        public override bool IsTemplate => false;

        /// <summary>
        /// Coupled at building-part level, matching the building part tables that read it.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

        /// <summary>
        /// A fresh, empty data object is returned on each call.
        /// </summary>
        protected override TransparentPartEmptyData CreateTypedAspectData()
        {
            return new TransparentPartEmptyData();
        }
    }
}
