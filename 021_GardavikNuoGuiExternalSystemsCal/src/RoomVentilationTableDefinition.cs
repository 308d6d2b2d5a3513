/*
 * Defines an editable room ventilation table. The constructor gets or creates the module's
 * RoomVentilationAspectDefinition and adds five columns for RoomVentilationData properties, in the
 * order tag number, name, override switch, flow rate and unit. It then takes the table's coupling
 * specification from that same aspect, so columns and coupling share one definition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.Table)]
    [TableLayout(AllowEdit = true, SuppressContainerColumns = true)]
    public class RoomVentilationTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// A new Guid is built on every read, but it always has the same value.
        /// </summary>
        public override Guid TypeId => new Guid("13CB3BB3-D018-4560-B8D6-6BB73A373079");

        public RoomVentilationTableDefinition(ModuleBase module)
        {
            _module = module;
            // AddDataColumns reads _module, so the assignment above must come first. The get-only
            // CouplingSpecification can only be set here in the constructor.
            CouplingSpecification = AddDataColumns();
        }

        public override string Caption => Resources.RoomVentilationTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDataColumns()
        {
            var aspect = _module.GetOrCreateAspectDefinition<RoomVentilationAspectDefinition>();

            var type = aspect.DataType;

            // The last argument is the column position, 0 to 4. Properties are looked up by
            // reflection through nameof, so a rename in RoomVentilationData is carried into these
            // lookups.
            Columns.Add(new TableColumn(
                aspect,
                type.GetProperty(nameof(RoomVentilationData.ContainerTagNumber)),
                0));
            Columns.Add(new TableColumn(
                aspect,
                type.GetProperty(nameof(RoomVentilationData.ContainerName)),
                1));
            Columns.Add(new TableColumn(
                aspect,
                type.GetProperty(nameof(RoomVentilationData.FlowRateDataAreOverridden)),
                2));
            Columns.Add(new TableColumn(
                aspect,
                type.GetProperty(nameof(RoomVentilationData.FlowRate)),
                3));
            Columns.Add(new TableColumn(
                aspect,
                type.GetProperty(nameof(RoomVentilationData.FlowRateUnit)),
                4));

            return aspect.CouplingSpecification;
        }
    }
}
