/*
 * Defines a per-room table, marked Visible(false), of three day flow-rate columns for ventilation
 * through openable windows, taken from the module's RoomInputResultsDefinition, and adopts that
 * result definition's coupling specification. It matches the night table except for the property
 * names, type identifier and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [TableLayout(UseShortColumnHeaders = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerTagNumberColumnWidth = 1.8,
        ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Centimeter,
        ContainerNameColumnWidth = 3.2,
        ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeter)]
    [Visible(false)]
    public class VentilationOpenableWindowsDayTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// Besides the rooms function, the base receives Resources.WindowsCannotBeOpened as a third
        /// argument, which InfiltrationTableDefinition does not pass.
        /// </summary>
        public VentilationOpenableWindowsDayTableDefinition(ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc)
            : base(roomsFunc, false, Resources.WindowsCannotBeOpened)
        {
            // Set first because AddRoomDataColumns reads _module; reversing these two lines would
            // look up the result definition through a null module.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }

        public override Guid TypeId
        {
            get { return new Guid("AFA2EC72-96C1-4FDE-ABB7-1F6875EA7CF1"); }
        }

        public override string Caption
        {
            get { return Resources.VentilationOpenableWindowsDayCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var resultDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
            var type = resultDefinition.DataType;

            // Each property is found by name with Type.GetProperty, which returns null when no
            // public property has that name, so the names must match the result data type exactly;
            // the third arguments are 0, 1 and 2 in the order the columns are added.
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed0Day"),
                0));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed3Day"),
                1));
            Columns.Add(new TableColumn(resultDefinition,
                type.GetProperty("FlowRateVentilationOpenableWindowsAtWindSpeed6Day"),
                2));

            return resultDefinition.CouplingSpecification;
        }
    }
}
