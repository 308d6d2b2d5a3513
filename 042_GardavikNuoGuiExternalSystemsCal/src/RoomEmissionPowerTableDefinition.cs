/*
 * Builds an editable room table whose columns are properties of RoomEmissionPowerData, bound
 * through the module's power aspect definition. The constructor stores the module, then calls
 * AddDataColumns, which fills Columns and returns the aspect's coupling specification. The table
 * therefore uses the same room-level coupling as the data it edits. The columns are tag number,
 * name and the override switch, then day, night and unit for heating and then cooling of two
 * emission devices.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Reflection;
    using ComponentModel.DataAnnotations;
    using Elements.DomainModel;
    using Plugin.Framework;

    [Icon(IconType = IconType.Image)]
    [TableLayout(AllowEdit = true, SuppressContainerColumns = true)]
    public class RoomEmissionPowerTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("4CC18957-BD6D-4C05-BE31-2EFBA6798DAB");

        public RoomEmissionPowerTableDefinition(ModuleBase module)
        {
            _module = module;
            // Must run after _module is assigned, because AddDataColumns reads it. The get-only
            // CouplingSpecification can be set only here in the constructor.
            CouplingSpecification = AddDataColumns();
        }

        public override string Caption => Properties.Resources.RoomEmissionPowerTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDataColumns()
        {
            // The definition is taken from the module rather than constructed here, so the columns
            // bind to the module's own aspect definition instance.
            var dataDefinition = _module.GetOrCreateAspectDefinition<RoomEmissionPowerAspectDefinition>();
            var dataType = dataDefinition.DataType;

            // The third argument is the column position, 0 to 14 in this method. nameof ties each
            // property lookup to an existing data property at compile time.
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.ContainerTagNumber)), 0));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.ContainerName)), 1));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionPowerDataAreOverridden)), 2));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1HeatingPowerDay)), 3));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1HeatingPowerNight)), 4));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1HeatingPowerUnit)), 5));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1CoolingPowerDay)), 6));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1CoolingPowerNight)), 7));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice1CoolingPowerUnit)), 8));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2HeatingPowerDay)), 9));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2HeatingPowerNight)), 10));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2HeatingPowerUnit)), 11));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2CoolingPowerDay)), 12));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2CoolingPowerNight)), 13));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionPowerData.EmissionDevice2CoolingPowerUnit)), 14));

            // Returning the aspect's coupling lets the constructor assign it without a second
            // lookup.
            return dataDefinition.CouplingSpecification;
        }
    }
}
