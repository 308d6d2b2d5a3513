/*
 * Builds a hidden value-list table that shows the central emission value of one room. The row
 * source handed to the base yields only the innermost room in the data container context. The
 * constructor fetches the room input results definition from the module and adds a single column
 * bound to its CentralEmission property. It then uses that definition's coupling specification as
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false), TableLayout(ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 12, TableWidthUnit = TypographyWidthUnit.Centimeter, TableHeaderWidth = 6, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
    public class CentralEmissionValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public CentralEmissionValueListDefinition(ModuleBase module)
            : base(GetRoomsFunc, false)
        {
            _module = module;
            // _module has to be assigned before this call because AddRoomDataColumns reads it.
            CouplingSpecification = AddRoomDataColumns();
        }

        private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
        {
            // Each evaluation produces exactly one row, the innermost room in the context.
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }

        public override Guid TypeId => new Guid("941EC855-03AD-402F-9DE1-B858C93A784D");

        public override string Caption => Properties.Resources.CentralEmissionCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var emissionResultDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();

            // The property is looked up by name on the results definition's data type; if that
            // type has no such property, GetProperty returns null.
            PropertyInfo roomProp = emissionResultDefinition.DataType.GetProperty(nameof(RoomData.CentralEmission));
            Columns.Add(new TableColumn(emissionResultDefinition, roomProp, 0));
            return emissionResultDefinition.CouplingSpecification;
        }
    }
}
