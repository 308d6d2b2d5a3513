/*
 * Builds an editable room table over RoomEmissionSetpointData in the same way as the power table.
 * The constructor stores the module, and AddDataColumns adds the columns and returns the setpoint
 * aspect's coupling specification. Unlike the power table, there are no unit columns: after tag,
 * name and the override switch come day and night heating and cooling setpoints for two devices.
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
    public class RoomEmissionSetpointTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("AD5DA24B-2A2E-4083-B5ED-341F77DE67D9");

        public RoomEmissionSetpointTableDefinition(ModuleBase module)
        {
            _module = module;
            // _module must already be set here, since AddDataColumns resolves the aspect
            // definition through it.
            CouplingSpecification = AddDataColumns();
        }

        public override string Caption => Properties.Resources.RoomEmissionSetpointTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDataColumns()
        {
            // The aspect definition from the module supplies both the column data type and the
            // coupling returned below.
            var dataDefinition = _module.GetOrCreateAspectDefinition<RoomEmissionSetpointAspectDefinition>();
            var dataType = dataDefinition.DataType;

            // Positions run from 0 to 10 with no gaps. Adding a column means adding a position and
            // keeping later ones in sequence.
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.ContainerTagNumber)), 0));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.ContainerName)), 1));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionSetpointDataAreOverridden)), 2));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice1HeatingSetpointDay)), 3));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice1HeatingSetpointNight)), 4));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice1CoolingSetpointDay)), 5));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice1CoolingSetpointNight)), 6));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice2HeatingSetpointDay)), 7));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice2HeatingSetpointNight)), 8));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice2CoolingSetpointDay)), 9));
            Columns.Add(new TableColumn(dataDefinition, dataType.GetProperty(nameof(RoomEmissionSetpointData.EmissionDevice2CoolingSetpointNight)), 10));

            // The table reuses this coupling, so it is coupled at whatever level the setpoint
            // aspect declares.
            return dataDefinition.CouplingSpecification;
        }
    }
}
