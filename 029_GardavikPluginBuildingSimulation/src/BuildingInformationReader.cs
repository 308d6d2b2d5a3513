/*
 * Turns the simulation's central totals CSV into a BuildingInformation object. GetFromProject
 * fetches the CSV text through BuildingSimulationResultsAccess, parses it with CsvContentReader
 * using a comma separator, and hands the parsed table to Read. Read looks up each column index
 * once by header name. It then walks the rows after row 0, filling one monthly entry per row,
 * until it meets the row whose Central cell is TOTAL; there it takes three building-wide totals
 * and returns. GetDouble converts every cell.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Annotations;
    using Gardavik.Plugin.Common.Internal;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls.
    /// </summary>
    internal class BuildingInformationReader
    {
        /// <summary>
        /// Returns null, not an exception, when the results access yields no CSV content, so
        /// callers must handle a missing result. The logger is only passed on to the access object,
        /// and process is passed both to its constructor and to GetCsv.
        /// </summary>
        internal BuildingInformation GetFromProject([NotNull] ProjectBase project, ModuleTraceSource logger, CalculationProcessBase process)
        {
            // The check runs before the access object is built, so a null project fails here and
            // names the parameter.
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            var externalData = new BuildingSimulationResultsAccess(project, logger, process);
            string centralTotalsContent = externalData.GetCsv(process);
            if (centralTotalsContent == null)
            {
                return null;
            }

            // A comma is passed as the column separator, so the CSV must be comma-delimited for
            // the header lookups in Read to find their columns.
            return Read(CsvContentReader.LoadCsv(",", centralTotalsContent));
        }

        /// <summary>
        /// Fills monthly values from each row after row 0 and stops at the first row whose Central
        /// cell is TOTAL. That row supplies only the equipment gain, lighting gain and
        /// non-productive hours totals. If no such row exists, the monthly values already read are
        /// discarded and an Exception is raised.
        /// </summary>
        private BuildingInformation Read(CsvContentReader csvCentralTotals)
        {
            // Every index is resolved once, by header name, before the loop, so the column order
            // in the CSV does not matter.
            int indexCentral = csvCentralTotals.GetIndex("Central");
            int indexHeatingEnergyGas = csvCentralTotals.GetIndex("Heating energy gas");
            int indexHeatingEnergyElectricity = csvCentralTotals.GetIndex("Heating energy electricity");
            int indexHeatingEnergyBiomass = csvCentralTotals.GetIndex("Heating energy biomass");
            int indexHeatingEnergyOil = csvCentralTotals.GetIndex("Heating energy oil");
            int indexHeatingEnergyExternalHeat = csvCentralTotals.GetIndex("Heating energy external heat");
            int indexCoolingEnergyGas = csvCentralTotals.GetIndex("Cooling energy gas");
            int indexCoolingEnergyElectricity = csvCentralTotals.GetIndex("Cooling energy electricity");
            int indexCoolingEnergyBiomass = csvCentralTotals.GetIndex("Cooling energy biomass");
            int indexCoolingEnergyExternalCold = csvCentralTotals.GetIndex("Cooling energy external cold");
            int indexCoolingEnergyExternalHeat = csvCentralTotals.GetIndex("Cooling energy external heat");
            int indexInternalHeatGainEquipment = csvCentralTotals.GetIndex("Internal heat gain equipment");
            int indexInternalHeatGainLighting = csvCentralTotals.GetIndex("Internal heat gain lighting");
            int indexDissipationFans = csvCentralTotals.GetIndex("Dissipation fans");
            int indexNonProductiveHours = csvCentralTotals.GetIndex("Productivity not productive hours");
            int indexHumidificationEnergyElectricity = csvCentralTotals.GetIndex("Humidification energy electricity");
            int indexHumidificationEnergyGas = csvCentralTotals.GetIndex("Humidification energy gas");
            int indexHumidificationEnergyBiomass = csvCentralTotals.GetIndex("Humidification energy biomass");
            int indexHumidificationEnergyOil = csvCentralTotals.GetIndex("Humidification energy oil");
            int indexHumidificationEnergyExternalHeat = csvCentralTotals.GetIndex("Humidification energy external heat");
            int indexDehumidificationEnergyElectricity = csvCentralTotals.GetIndex("Dehumidification energy electricity");
            int indexDehumidificationEnergyGas = csvCentralTotals.GetIndex("Dehumidification energy gas");
            int indexDehumidificationEnergyBiomass = csvCentralTotals.GetIndex("Dehumidification energy biomass");
            int indexDehumidificationEnergyOil = csvCentralTotals.GetIndex("Dehumidification energy oil");
            int indexDehumidificationEnergyExternalHeat = csvCentralTotals.GetIndex("Dehumidification energy external heat");
            int indexDehumidificationEnergyExternalCold = csvCentralTotals.GetIndex("Dehumidification energy external cold");

            var buildingInformation = new BuildingInformation();

            // Starts at row 1, so row 0 is never read as data.
            for (int rowIndex = 1; rowIndex < csvCentralTotals.NumberOfRows; rowIndex++)
            {
                // Trim and ToUpperInvariant make " Total " or "total" match as well. The check
                // runs before the month mapping, so the totals row is never written into a monthly
                // slot.
                if (csvCentralTotals.GetCellContent(rowIndex, indexCentral).Trim().ToUpperInvariant() == "TOTAL")
                {
                    buildingInformation.InternalHeatGainEquipmentTotal = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexInternalHeatGainEquipment));
                    buildingInformation.InternalHeatGainLightingTotal = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexInternalHeatGainLighting));
                    // Rounds away from zero before the cast: 1520.5 becomes 1521 rather than the
                    // 1520 that banker's rounding would give, and 1520.4 becomes 1520.
                    buildingInformation.NonProductiveHoursTotal = (int)Math.Round(this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexNonProductiveHours)), MidpointRounding.AwayFromZero);

                    // Returning here means any rows after the first totals row are ignored.
                    return buildingInformation;
                }

                // Month slots follow row order rather than any month name: row 1 fills slot 0 and
                // row 12 fills slot 11, so a totals row at row 13 leaves twelve slots filled.
                // MonthlyBuildingInformation needs a slot for every data row before the totals
                // row.
                int month = rowIndex - 1;

                buildingInformation.MonthlyBuildingInformation[month].HeatingEnergyGas = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHeatingEnergyGas));
                buildingInformation.MonthlyBuildingInformation[month].HeatingEnergyElectricity = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHeatingEnergyElectricity));
                buildingInformation.MonthlyBuildingInformation[month].HeatingEnergyBiomass = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHeatingEnergyBiomass));
                buildingInformation.MonthlyBuildingInformation[month].HeatingEnergyOil = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHeatingEnergyOil));
                buildingInformation.MonthlyBuildingInformation[month].HeatingEnergyExternalHeat = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHeatingEnergyExternalHeat));
                buildingInformation.MonthlyBuildingInformation[month].CoolingEnergyGas = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexCoolingEnergyGas));
                buildingInformation.MonthlyBuildingInformation[month].CoolingEnergyElectricity = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexCoolingEnergyElectricity));
                buildingInformation.MonthlyBuildingInformation[month].CoolingEnergyBiomass = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexCoolingEnergyBiomass));
                buildingInformation.MonthlyBuildingInformation[month].CoolingEnergyExternalCold = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexCoolingEnergyExternalCold));
                buildingInformation.MonthlyBuildingInformation[month].CoolingEnergyExternalHeat = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexCoolingEnergyExternalHeat));
                buildingInformation.MonthlyBuildingInformation[month].DissipationFans = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDissipationFans));
                // Lighting and equipment gains are read per month here and read again from the
                // totals row, so the stored totals come from the CSV rather than from summing the
                // months.
                buildingInformation.MonthlyBuildingInformation[month].InternalHeatGainLighting = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexInternalHeatGainLighting));
                buildingInformation.MonthlyBuildingInformation[month].InternalHeatGainEquipment = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexInternalHeatGainEquipment));
                buildingInformation.MonthlyBuildingInformation[month].HumidificationEnergyElectricity = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHumidificationEnergyElectricity));
                buildingInformation.MonthlyBuildingInformation[month].HumidificationEnergyGas = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHumidificationEnergyGas));
                buildingInformation.MonthlyBuildingInformation[month].HumidificationEnergyBiomass = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHumidificationEnergyBiomass));
                buildingInformation.MonthlyBuildingInformation[month].HumidificationEnergyOil = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHumidificationEnergyOil));
                buildingInformation.MonthlyBuildingInformation[month].HumidificationEnergyExternalHeat = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexHumidificationEnergyExternalHeat));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyElectricity = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyElectricity));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyGas = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyGas));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyBiomass = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyBiomass));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyOil = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyOil));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyExternalHeat = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyExternalHeat));
                buildingInformation.MonthlyBuildingInformation[month].DehumidificationEnergyExternalCold = this.GetDouble(csvCentralTotals.GetCellContent(rowIndex, indexDehumidificationEnergyExternalCold));
            }

            // Reached when the loop ends without finding a TOTAL row, which includes a table that
            // has only row 0 or no rows.
            throw new Exception("CentralTotals.csv contains no row with totals.");
        }

        private double GetDouble(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }

            return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
