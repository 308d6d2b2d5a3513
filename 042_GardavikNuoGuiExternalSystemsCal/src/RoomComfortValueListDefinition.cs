/*
 * Shows comfort results for one room as a hidden value-list table of fixed width. Rows come from
 * GetRoomsFunc, which yields only the last RoomBase in the context. Columns come from the module's
 * AggregatedComfortResultsDefinition, and the table adopts that definition's coupling.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressCaption = true, SuppressContainerColumns = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Centimeters, TableHeaderWidth = 7, TableHeaderWidthUnit = TypographyWidthUnit.Centimeters)]
    public class RoomComfortValueListDefinition : TableDefinitionBase
    {
        public RoomComfortValueListDefinition(ModuleBase module)
            : base(GetRoomsFunc, false)
        {
            // The module returns its AggregatedComfortResultsDefinition, which supplies both the
            // columns and the coupling for this table.
            var aggregatedComfortResultsDefinition = module.GetOrCreateResultDefinition<AggregatedComfortResultsDefinition>();

            // AddRoomResultsColumns fills Columns and returns the coupling. The getter-only
            // CouplingSpecification can only be assigned here in the constructor.
            CouplingSpecification = AddRoomResultsColumns(aggregatedComfortResultsDefinition);
        }

        private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
        {
            // An iterator with a single yield gives a one-element sequence, so the table has
            // exactly one row source per room context.
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }

        public override System.Guid TypeId { get; } = new System.Guid("F5DE03B8-79FE-46DD-A244-D18186454B6E");

        public override string Caption => Resources.ComfortTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomResultsColumns(AggregatedComfortResultsDefinition definition)
        {
            var type = definition.DataType;

            // Each column binds a property of the result data type, looked up by name, at the
            // given position. GetProperty returns null for a name the type lacks.
            Columns.Add(new TableColumn(definition, type.GetProperty("AtgCalculationMethodologyType"), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty("AtgClassType"), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty("AtgRequirementsClass"), 2));
            Columns.Add(new TableColumn(definition, type.GetProperty("NumberOfHoursBelowClass"), 4));
            Columns.Add(new TableColumn(definition, type.GetProperty("NumberOfHoursAboveClass"), 5));
            Columns.Add(new TableColumn(definition, type.GetProperty("NumberOfHoursOutsideClass"), 6));
            Columns.Add(new TableColumn(definition, type.GetProperty("PercentageOfHoursOutsideClass"), 7));
            Columns.Add(new TableColumn(definition, type.GetProperty("CompliesToClass"), 8));

            return definition.CouplingSpecification;
        }
    }
}
