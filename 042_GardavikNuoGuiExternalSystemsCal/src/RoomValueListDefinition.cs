/*
 * Defines a hidden value-list table of general data for one room. It has two columns from the room
 * organization aspect (usage function, room type) and six from the room results (floor area,
 * volume, counting hours, summer and winter clo values, metabolism). Rows come from GetRoomsFunc,
 * which yields only the last RoomBase in the context. The table's coupling specification comes
 * from the aspect definition, not the results definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostOrganizationModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressCaption = true, SuppressPositionChange = true,
        SuppressContainerColumns = true, TableWidth = 12, TableWidthUnit = TypographyWidthUnit.Centimeters,
        TableHeaderWidth = 6, TableHeaderWidthUnit = TypographyWidthUnit.Centimeters)]
    public class RoomValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public RoomValueListDefinition(ModuleBase module)
            : base(GetRoomsFunc, false)
        {
            // Assigned first because AddRoomAspectColumns reads _module.
            _module = module;

            // The results definition is fetched before the aspect columns are added, but its
            // columns are added after them. The aspect columns therefore hold positions 0 and 1,
            // and the result columns hold 2 through 7.
            var roomResultsDefinition = _module.GetOrCreateResultDefinition<RoomResultsDefinition>();
            CouplingSpecification = AddRoomAspectColumns();
            AddRoomResultsColumns(roomResultsDefinition);
        }

        private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
        {
            // A single yield return gives exactly one element, which is null if the lookup returns
            // null.
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }

        public override Guid TypeId
        {
            get { return new Guid("A340DFDD-70B2-4BCF-BDA4-10F2B66F7AEB"); }
        }

        public override string Caption
        {
            get { return Resources.GeneralCaption; }
        }

        public override CouplingSpecification CouplingSpecification
        {
            get;
        }

        private CouplingSpecification AddRoomAspectColumns()
        {
            // Uses GetExternalDefinition, so this table does not create the aspect definition.
            var roomAspectDefinition = _module.GetExternalDefinition<RoomOrganizationAspectDefinitionBase>();
            var definition = roomAspectDefinition.DataType;
            // Properties are resolved by name through reflection; for a name that does not exist,
            // Type.GetProperty returns null.
            Columns.Add(new TableColumn(roomAspectDefinition, definition.GetProperty("UsageFunction"), 0));
            Columns.Add(new TableColumn(roomAspectDefinition, definition.GetProperty("RoomType"), 1));
            // Only this coupling becomes the table's CouplingSpecification; the results
            // definition's coupling is not used.
            return roomAspectDefinition.CouplingSpecification;
        }

        private void AddRoomResultsColumns(RoomResultsDefinition definition)
        {
            var resultType = definition.DataType;
            // The trailing numbers continue the aspect columns' order, from 2 to 7.
            Columns.Add(new TableColumn(definition, resultType.GetProperty("FloorArea"), 2));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("Volume"), 3));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("TimeScheduleCountingHours"), 4));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("CloValueSummer"), 5));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("CloValueWinter"), 6));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("MetabolismValue"), 7));
        }

    }
}
