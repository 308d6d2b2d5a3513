/*
 * Defines a per-room table, marked Visible(false), of three night flow-rate columns for
 * ventilation through openable windows, read from the module's RoomInputResultsDefinition, whose
 * coupling specification the table adopts. It differs from the day table only in the property
 * names, type identifier and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The tag number and name columns are fixed at 1.8 + 3.2 = 5 cm of the 13 cm table width.
    /// </summary>
    [TableLayout(UseShortColumnHeaders = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerTagNumberColumnWidth = 1.8,
        ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerNameColumnWidth = 3.2,
        ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeter)]
    [Visible(false)]
    public class VentilationOpenableWindowsNightTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// Passes Resources.WindowsCannotBeOpened to the base alongside the rooms function, as the
        /// day table does.
        /// </summary>
        public VentilationOpenableWindowsNightTableDefinition(ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc)
            : base(roomsFunc, false, Resources.WindowsCannotBeOpened)
        {
            // Must come before AddRoomDataColumns, which reads _module to reach the result
            // definition.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }

        public override Guid TypeId
        {
            get { return new Guid("1B2846BD-5C68-4C78-928A-882EBB078500"); }
        }

        public override string Caption
        {
            get { return Resources.VentilationOpenableWindowsNightCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var resultDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
            var type = resultDefinition.DataType;

            // Property lookup is by exact name, and GetProperty returns null for a name the data
            // type lacks; the column arguments 0, 1 and 2 follow the order in which the columns
            // are added.
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed0Night"),
                0));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed3Night"),
                1));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed6Night"),
                2));

            return resultDefinition.CouplingSpecification;
        }
    }
}
