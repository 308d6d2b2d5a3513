/*
 * Builds the hidden table of monthly Ahu results. The base class gets the function that supplies
 * the month groups used as rows. The constructor fills the columns from the module's Ahu month
 * result definition and adopts that definition's coupling as the table's own. The layout attribute
 * uses a narrow name column and short headers, and blocks position and visibility changes.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
#pragma warning disable CS0618

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.NoIcon)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true,
        ContainerNameColumnWidth = 1.25, ContainerNameColumnWidthUnit = TypographyWidthUnit.cm,
        SuppressPositionChange = true, SuppressVisibilityChange = true)]
    public class AhuMonthTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Read while the columns are built, so it must be set before that step runs.
        /// </summary>
        private readonly ModuleBase _module;

        public AhuMonthTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> monthsFunc) 
            : base(monthsFunc)
        {
            // Assigned first because AddAhuMonthResultsColumns reads _module; reversing these two
            // lines would hand it a null module.
            _module = module;
            
            // Add  columns
            CouplingSpecification = AddAhuMonthResultsColumns();
        }

        public override Guid TypeId { get; } = new Guid("20EE4414-E5E4-4A38-9C14-D70123944704");
        public override string Caption => Properties.Resources.MonthResultsCaption;

        /// <summary>
        /// Asks the module for the Ahu month result definition, passing a factory for a new one.
        /// Each column then binds a property of that definition's data type, so the table rows read
        /// their values from the month results.
        /// </summary>
        private CouplingSpecification AddAhuMonthResultsColumns()
        {
            // add the month results
            var monthResultsDefinition = _module.GetOrCreateResultDefinition(() => new AhuMonthResultsDefinition(_module));
            var monthResultsType = monthResultsDefinition.DataType;
            // add the columns
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.OutsideAirTemperature)), 0));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.ReturnAirTemperature)), 1));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.SupplyAirTemperature)), 2));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.HeatSupplyTotal)), 3));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.ColdSupplyTotal)), 4));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.ColdSupplyLatent)), 5));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.FanEnergy)), 6));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.AbsoluteHumidityBeforeAhu)), 7));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.AbsoluteHumidityAfterAhu)), 8));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.HumidifierHeatSupplyTotal)), 9));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.DehumidifierHeatSupplyTotal)), 10));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.DehumidifierColdSupplyTotal)), 11));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(AhuMonthData.DehumidifierColdSupplyLatent)), 12));

            return monthResultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// Getter-only and set once in the constructor, so the table couples exactly like the Ahu
        /// month result definition it displays.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
