/*
 * Compares measured monthly energy readings with simulated monthly results for six energy carriers
 * and derives calibration figures: mean bias error (MBE) per month and per year, and the
 * coefficient of variation of the root mean square error (CV(RMSE)) per year. The constructor
 * fills a three-dimensional table indexed by calculation kind, consumption type and period.
 * Periods 0 to 11 are months and slot 12 holds yearly values. It also fills in the differences,
 * squared differences and MBE values. GenerateResultData then copies figures from this table into
 * ResultsData, so it must follow construction; calling it again gives the same values.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation
{
    public class CalibrationResults
    {
        /// <summary>
        /// First table dimension. The member order is the table index, so reordering members moves
        /// data between rows.
        /// </summary>
        private enum CalculationType
        {
            Measured = 0,
            Simulated,
            SimulatedMinusMeasured,
            SimulatedMinusMeasuredSquared,
            Mbe
        }

        /// <summary>
        /// Second table dimension; Total is the last index, 6.
        /// </summary>
        private enum ConsumptionType : int
        {
            Gas = 0,
            Electricity,
            ExternalHeat,
            ExternalCold,
            Biomass,
            Oil,
            Total
        }

        /// <summary>
        /// Third table dimension; Total has index 12, equal to RmseInterval, so both address the
        /// yearly slot.
        /// </summary>
        private enum PeriodType : int
        {
            January = 0,
            February,
            March,
            April,
            May,
            June,
            July,
            August,
            September,
            October,
            November,
            December,
            Total
        }

        /// <summary>
        /// Number of months. It is also the divisor for means in CV(RMSE) and the index of the
        /// yearly slot.
        /// </summary>
        private const int RmseInterval = 12;
        private static readonly int HundredPercent = 100;

        /// <summary>
        /// Table dimensions follow the enum member counts, giving 5 by 7 by 13 cells.
        /// </summary>
        private static readonly int NumberOfCalculations = Enum.GetNames(typeof(CalculationType)).Length;
        private static readonly int NumberOfConsumptions = Enum.GetNames(typeof(ConsumptionType)).Length;
        private static readonly int NumberOfPeriods = Enum.GetNames(typeof(PeriodType)).Length;
        /// <summary>
        /// Filled only by GenerateResultData; the caller reads it afterwards.
        /// </summary>
        public CalibrationData ResultsData { get; } = new CalibrationData();

        private readonly IList<MonthlyBuildingResults> _monthlyBuildingResults;
        private readonly BuildingSimulationSetup _setup;
        private readonly VariationEquation _variationEquation;
        private readonly double[,,] _calculationTable = new double[NumberOfCalculations, NumberOfConsumptions, NumberOfPeriods];

        /// <summary>
        /// Fields must be set before InitializeCalculationTable, because the measured readers use
        /// the setup and the variation equation. monthlyBuildingResults must hold at least 12
        /// entries, since indexes 0 to 11 are read.
        /// </summary>
        public CalibrationResults(ProjectBase project, IList<MonthlyBuildingResults> monthlyBuildingResults, CalculationProcessBase calculationProcess)
        {
            _variationEquation = project.GetAspectData<VariationEquation>(calculationProcess);
            _setup = project.GetAspectData<BuildingSimulationSetup>(calculationProcess);
            _monthlyBuildingResults = monthlyBuildingResults;

            InitializeCalculationTable();
        }

        public void GenerateResultData()
        {
            SetMbeResultsData();
            SetCvRmseResultData();
        }

        private void InitializeCalculationTable()
        {
            // Fills months 0 to 11 only. The yearly slot starts at zero and receives the sums
            // added below.
            for (int i = 0; i < RmseInterval; i++)
            {
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Gas, i] = MeasuredGas(i);
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Electricity, i] = MeasuredElectricity(i);
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.ExternalHeat, i] = MeasuredExternalHeat(i);
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.ExternalCold, i] = MeasuredExternalCold(i);
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Biomass, i] = MeasuredBiomass(i);
                _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Oil, i] = MeasuredOil(i);

                // Simulated electricity uses the net value, set against measured electricity,
                // which is purchase minus refund.
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.Gas, i] = _monthlyBuildingResults[i].TotalEnergyUsageGas;
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.Electricity, i] = _monthlyBuildingResults[i].TotalNetEnergyUsageElectricity;
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.ExternalHeat, i] = _monthlyBuildingResults[i].TotalEnergyUsageExternalHeat;
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.ExternalCold, i] = _monthlyBuildingResults[i].TotalEnergyUsageExternalCold;
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.Biomass, i] = _monthlyBuildingResults[i].TotalEnergyUsageBiomass;
                _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.Oil, i] = _monthlyBuildingResults[i].TotalEnergyUsageOil;

                // Runs over every consumption row, including the Total row. It adds each row's
                // month value into the Total row for that month and into that row's yearly slot.
                // For the six carriers, the yearly slot therefore ends as the sum of their twelve
                // months.
                for (int j = 0; j < NumberOfConsumptions; ++j)
                {
                    _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Total, i] += _calculationTable[(int)CalculationType.Measured, j, i];
                    _calculationTable[(int)CalculationType.Measured, j, RmseInterval] += _calculationTable[(int)CalculationType.Measured, j, i];
                    _calculationTable[(int)CalculationType.Simulated, (int)ConsumptionType.Total, i] += _calculationTable[(int)CalculationType.Simulated, j, i];
                    _calculationTable[(int)CalculationType.Simulated, j, RmseInterval] += _calculationTable[(int)CalculationType.Simulated, j, i];
                }
            }

            // The derived rows need the complete measured and simulated rows, yearly slots
            // included, so they are computed only after every month has been filled.
            CalculateCalculationTable();
        }

        /// <summary>
        /// For every consumption and every period, including the yearly slot, stores simulated
        /// minus measured and the MBE. Squared differences are stored for months only and summed
        /// into the yearly slot. The yearly squared value is therefore the sum of monthly squares,
        /// not the square of the yearly difference. Example: monthly differences of 3 and -3 give a
        /// yearly difference of 0 but a squared sum of 18.
        /// </summary>
        private void CalculateCalculationTable()
        {
            for (int i = 0; i < NumberOfConsumptions; ++i)
            {
                for (int k = 0; k < NumberOfPeriods; ++k)
                {
                    _calculationTable[(int)CalculationType.SimulatedMinusMeasured, i, k] =
                        _calculationTable[(int)CalculationType.Simulated, i, k] - _calculationTable[(int)CalculationType.Measured, i, k];

                    if (k != RmseInterval)
                    {
                        _calculationTable[(int)CalculationType.SimulatedMinusMeasuredSquared, i, k] =
                            Math.Pow(_calculationTable[(int)CalculationType.SimulatedMinusMeasured, i, k], 2);

                        _calculationTable[(int)CalculationType.SimulatedMinusMeasuredSquared, i, RmseInterval] +=
                            _calculationTable[(int)CalculationType.SimulatedMinusMeasuredSquared, i, k];
                    }

                    // Must come after the difference for the same cell is stored, because
                    // CalculateMbe reads it.
                    _calculationTable[(int)CalculationType.Mbe, i, k] = CalculateMbe((ConsumptionType)i, (PeriodType)k);
                }
            }
        }

        /// <summary>
        /// True if any period, yearly slot included, is above zero. A row that is all zero or
        /// negative counts as having no results, for example measured electricity where refunds
        /// equal or exceed purchases every month.
        /// </summary>
        private bool HasCalculationTableResults(CalculationType calculationType, ConsumptionType consumptionType)
        {
            for (int  index = 0;  index < NumberOfPeriods; ++index)
            {
                if (_calculationTable[(int)calculationType, (int)consumptionType, index] > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Monthly MBE values are copied for all six carriers, whether or not readings exist.
        /// Yearly values are null for carriers without a positive measured value.
        /// </summary>
        internal void SetMbeResultsData()
        {
            int index;
            for (index = 0; index < RmseInterval; ++index)
            {
                ResultsData.MbeGasPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.Gas, index];
                ResultsData.MbeElectricityPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.Electricity, index];
                ResultsData.MbeExternalHeatPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.ExternalHeat, index];
                ResultsData.MbeExternalColdPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.ExternalCold, index];
                ResultsData.MbeBiomassPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.Biomass, index];
                ResultsData.MbeOilPerMonth[index] = _calculationTable[(int)CalculationType.Mbe, (int)ConsumptionType.Oil, index];
            }

            ResultsData.MbeGas = GetMbe(ConsumptionType.Gas);
            ResultsData.MbeElectricity = GetMbe(ConsumptionType.Electricity);
            ResultsData.MbeExternalHeat = GetMbe(ConsumptionType.ExternalHeat);
            ResultsData.MbeExternalCold = GetMbe(ConsumptionType.ExternalCold);
            ResultsData.MbeBiomass = GetMbe(ConsumptionType.Biomass);
            ResultsData.MbeOil = GetMbe(ConsumptionType.Oil);

            // If no carrier has measured data, the total MBE is null. Otherwise it is computed
            // from the Total row's yearly slot.
            if (ResultsData.MbeGas == null && ResultsData.MbeElectricity == null && ResultsData.MbeExternalHeat == null && ResultsData.MbeExternalCold == null
                && ResultsData.MbeBiomass == null && ResultsData.MbeOil == null)
            {
                ResultsData.MbeTotal = null;
                return;
            }

            // Yearly slot of the Total row, as accumulated in the initialization loop.
            var measuredTotal = _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Total, RmseInterval];
            var simulatedMinusMeasuredTotal = _calculationTable[(int)CalculationType.SimulatedMinusMeasured, (int)ConsumptionType.Total, RmseInterval];            
            ResultsData.MbeTotal = CalculateMbe(simulatedMinusMeasuredTotal, measuredTotal);
        }

        internal void SetCvRmseResultData()
        {
            ResultsData.CvRmseGas = CalculateCvRmseTotal(ConsumptionType.Gas);
            ResultsData.CvRmseElectricity = CalculateCvRmseTotal(ConsumptionType.Electricity);
            ResultsData.CvRmseExternalHeat = CalculateCvRmseTotal(ConsumptionType.ExternalHeat);
            ResultsData.CvRmseExternalCold = CalculateCvRmseTotal(ConsumptionType.ExternalCold);
            ResultsData.CvRmseBiomass = CalculateCvRmseTotal(ConsumptionType.Biomass);
            ResultsData.CvRmseOil = CalculateCvRmseTotal(ConsumptionType.Oil);

            if (ResultsData.CvRmseGas == null && ResultsData.CvRmseElectricity == null && ResultsData.CvRmseExternalHeat == null && ResultsData.CvRmseExternalCold == null
                && ResultsData.CvRmseBiomass == null && ResultsData.CvRmseOil == null)
            {
                ResultsData.CvRmseTotal = null;
                return;
            }

            // Whenever at least one carrier has measured data, the total CV(RMSE) uses the Total
            // row's yearly measured value and its summed squared differences.
            var measuredTotal = _calculationTable[(int)CalculationType.Measured, (int)ConsumptionType.Total, RmseInterval];
            var simulatedMinusMeasuredSquaredTotal = _calculationTable[(int)CalculationType.SimulatedMinusMeasuredSquared, (int)ConsumptionType.Total, RmseInterval];
            ResultsData.CvRmseTotal = CalculateCvRmse(measuredTotal, simulatedMinusMeasuredSquaredTotal);
        }

        private double? GetMbe(ConsumptionType consumptionType)
        {
            if (!HasCalculationTableResults(CalculationType.Measured, consumptionType))
            {
                return null;
            }

            return _calculationTable[(int)CalculationType.Mbe, (int)consumptionType, RmseInterval];
        }

        private double CalculateMbe(ConsumptionType consumptionType, PeriodType periodType)
        {
            return CalculateMbe(_calculationTable[(int)CalculationType.SimulatedMinusMeasured, (int)consumptionType, (int)periodType], _calculationTable[(int)CalculationType.Measured, (int)consumptionType, (int)periodType]);
        }

        /// <summary>
        /// Returns the bias in percent of the measured value, or 0 when measured is zero, which
        /// avoids dividing by zero. Example: simulated 110 and measured 100 give a difference of
        /// 10, and 10 / 100 * 100 = 10.
        /// </summary>
        internal double CalculateMbe(double simulatedMinusMeasured, double measured)
        {
            if (Math.Abs(measured) <= 0)
            {
                return 0;
            }

            return simulatedMinusMeasured / measured * HundredPercent;
        }

        /// <summary>
        /// Returns null when the carrier has no positive measured value, so missing readings can be
        /// told apart from a zero error.
        /// </summary>
        private double? CalculateCvRmseTotal(ConsumptionType consumptionType)
        {
            if (!HasCalculationTableResults(CalculationType.Measured, consumptionType))
            {
                return null;
            }

            var measured = _calculationTable[(int)CalculationType.Measured, (int)consumptionType, RmseInterval];
            var simulatedMinusMeasuredSquared = _calculationTable[(int)CalculationType.SimulatedMinusMeasuredSquared, (int)consumptionType, RmseInterval];
            return CalculateCvRmse(measured, simulatedMinusMeasuredSquared);
        }

        /// <summary>
        /// Divides the root of the mean squared monthly difference by the mean monthly measured
        /// value, in percent; returns 0 when measured is zero. Example: a difference of 10 every
        /// month gives a squared sum of 1200, and sqrt(1200 / 12) = 10. With a yearly measured
        /// value of 1200, the monthly mean is 100, giving 10 / 100 * 100 = 10.
        /// </summary>
        internal double CalculateCvRmse(double measured, double simulatedMinusMeasuredSquared)
        {
            if (Math.Abs(measured) <= 0)
            {
                return 0;
            }

            return (Math.Sqrt(simulatedMinusMeasuredSquared / RmseInterval) / (measured / RmseInterval)) * HundredPercent;
        }

        /// <summary>
        /// Reads the month's gas reading from the variation equation and converts it from cubic
        /// metres to kWh through the setup.
        /// </summary>
        private double MeasuredGas(int monthIndex)
        {
            return _setup.ConvertGasFromM3ToKwh(_variationEquation.MonthlyReadings[VariationEquation.IndexOfGasConsumption].GetReadingOfMonthIndex(monthIndex));
        }

        /// <summary>
        /// Electricity has no unit conversion. Measured use is purchase minus refund, so the value
        /// can be negative.
        /// </summary>
        private double MeasuredElectricity(int monthIndex)
        {
            return _variationEquation.MonthlyReadings[VariationEquation.IndexOfElectricityPurchase].GetReadingOfMonthIndex(monthIndex) - _variationEquation.MonthlyReadings[VariationEquation.IndexOfElectricityRefund].GetReadingOfMonthIndex(monthIndex);
        }

        /// <summary>
        /// Heat and cold readings are converted from gigajoules through the setup.
        /// </summary>
        private double MeasuredExternalHeat(int monthIndex)
        {
            return _setup.ConvertFromGigaJouleToKwh(_variationEquation.MonthlyReadings[VariationEquation.IndexOfHeatConsumption].GetReadingOfMonthIndex(monthIndex));
        }

        private double MeasuredExternalCold(int monthIndex)
        {
            return _setup.ConvertFromGigaJouleToKwh(_variationEquation.MonthlyReadings[VariationEquation.IndexOfColdConsumption].GetReadingOfMonthIndex(monthIndex));
        }

        /// <summary>
        /// Biomass is converted from kilograms and oil from litres, both through the setup.
        /// </summary>
        private double MeasuredBiomass(int monthIndex)
        {
            return _setup.ConvertBiomassFromKgToKwh(_variationEquation.MonthlyReadings[VariationEquation.IndexOfBiomassConsumption].GetReadingOfMonthIndex(monthIndex));
        }

        private double MeasuredOil(int monthIndex)
        {
            return _setup.ConvertFuelOilFromLiterToKwh(_variationEquation.MonthlyReadings[VariationEquation.IndexOfOilConsumption].GetReadingOfMonthIndex(monthIndex));
        }
    }
}
