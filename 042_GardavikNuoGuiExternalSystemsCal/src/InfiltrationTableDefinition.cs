/*
 * Defines a per-room table, marked Visible(false), of three infiltration flow-rate columns taken
 * from the module's RoomInputResultsDefinition, and adopts that result definition's coupling
 * specification as its own.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The fixed tag number and name columns take 1.8 + 3.2 = 5 cm of the 13 cm table width.
    /// </summary>
    [TableLayout(UseShortColumnHeaders = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerTagNumberColumnWidth = 1.8,
        ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerNameColumnWidth = 3.2,
        ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeter)]
    [Visible(false)]
    public class InfiltrationTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public InfiltrationTableDefinition(
            ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc)
            : base(roomsFunc, false)
        {
            // The module must be stored before AddRoomDataColumns runs, because that method reads
            // _module to reach the result definition.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }

        public override Guid TypeId
        {
            get { return new Guid("EEAA5B1C-F76B-413E-A547-4C38DC50E704"); }
        }

        public override string Caption
        {
            get { return Resources.InfiltrationCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var resultDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
            var type = resultDefinition.DataType;

            // Columns are found by property name through reflection, and Type.GetProperty returns
            // null for a name the data type lacks, so the names must match the result data type
            // exactly; the third arguments run 0, 1, 2 in the order the columns are added.
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateInfiltrationAtWindSpeed0"),
                0));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateInfiltrationAtWindSpeed3"),
                1));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateInfiltrationAtWindSpeed6"),
                2));
            return resultDefinition.CouplingSpecification;
        }
    }
}
