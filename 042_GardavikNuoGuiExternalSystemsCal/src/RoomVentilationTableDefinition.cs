/*
 * Defines an editable table of room ventilation values with a schedule icon, whose columns are
 * properties of RoomVentilationData. The constructor builds the columns from the room ventilation
 * aspect and adopts that aspect's coupling specification as the table's own. As a result, the
 * table couples at the same level as the aspect.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Schedule)]
    [TableLayout(AllowEdit = true, SuppressContainerColumns = true)]
    public class RoomVentilationTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("76E70A7E-2DD8-4299-8E46-0AEEC7FAD6B9");

        public RoomVentilationTableDefinition(ModuleBase module)
        {
            _module = module;
            // This must run after _module is set, because AddDataColumns reads the aspect
            // definition through it. The getter-only property can be assigned only here in the
            // constructor.
            CouplingSpecification = AddDataColumns();
        }

        public override string Caption => Resources.RoomVentilationTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDataColumns()
        {
            var aspectDefinition = _module.GetOrCreateAspectDefinition<RoomVentilationAspectDefinition>();

            Type type = aspectDefinition.DataType;

            // Each column binds one aspect data property looked up by name, and the last argument
            // gives its position from 0 to 6. Using nameof keeps these lookups in step when a
            // property is renamed.
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.ContainerTagNumber)), 0));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.ContainerName)), 1));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.FlowRateDataAreOverridden)), 2));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.FlowRateDay)), 3));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.FlowRateNight)), 4));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.FlowRateConditional)), 5));
            Columns.Add(new TableColumn(aspectDefinition, type.GetProperty(nameof(RoomVentilationData.FlowRateUnit)), 6));

            return aspectDefinition.CouplingSpecification;
        }
    }
}
