/*
 * Summarises a list of monthly building results into one BuildingEnergyResults object, with one
 * carrier block each for gas, electricity, external heat, external cold, biomass and oil.
 * Calculate stores its inputs in fields first. The computed properties then read those fields
 * while the result object and its carrier lists are built. The equation setup decides which extra
 * figures are filled in: calibration deviation values and their compliance flags, payback time, or
 * neither. Every total is a plain sum over all months, so an empty month list yields zeros rather
 * than an error.
 */
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.BuildingSimulation.Results;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Holds per-call state in fields, so a second Calculate call overwrites the first call's
    /// inputs, and concurrent calls on one instance would read each other's data.
    /// </summary>
    public class BuildingResultsCalculation
    {
        /// <summary>
        /// Each format rounds to two decimals and appends a unit; string.Format uses the current
        /// culture, so the decimal separator follows the thread's culture.
        /// </summary>
        private const string M3Format = "{0:0.00} m³";
        private const string KWhFormat = "{0:0.00} kWh";
        private const string GJFormat = "{0:0.00} GJ";
        private const string kgFormat = "{0:0.00} kg";
        private const string lFormat = "{0:0.00} l";

        /// <summary>
        /// Set only by Calculate; the properties below read them, so they must not be read before
        /// Calculate has assigned these fields.
        /// </summary>
        private CalibrationData _calibrationData;
        private EquationSetupType _equationSetup;
        private IList<MonthlyBuildingResults> _monthlyBuildingResults;
        private PaybackTimeData _paybackTimeData;

        /// <summary>
        /// Yields a total only in Calibration mode; in other modes, or when calibration data or its
        /// total is missing, it is null.
        /// </summary>
        private double? Mbe => _equationSetup == EquationSetupType.Calibration ? _calibrationData?.MbeTotal : null;

        /// <summary>
        /// Null means "not applicable" (wrong mode) or "no total to judge"; otherwise the
        /// calibration data's own MbeComplies check decides true or false.
        /// </summary>
        private bool? MbeConclusion =>
            _equationSetup != EquationSetupType.Calibration
                ? null
                : _calibrationData?.MbeTotal == null
                    ? (bool?)null
                    : _calibrationData.MbeComplies(_calibrationData.MbeTotal.Value);

        /// <summary>
        /// Follows the same rule as Mbe, applied to the CvRmse total.
        /// </summary>
        private double? CvRmse => _equationSetup == EquationSetupType.Calibration
            ? _calibrationData?.CvRmseTotal
            : null;

        private bool? CvRmseConclusion =>
            _equationSetup != EquationSetupType.Calibration
                ? null
                : _calibrationData?.CvRmseTotal == null
                    ? (bool?)null
                    : _calibrationData.CvRmseComplies(_calibrationData.CvRmseTotal.Value);

        /// <summary>
        /// Filled only in PaybackTimeCalculation mode, even though the non-productive hours and
        /// productivity savings below are read in every mode.
        /// </summary>
        private double? PaybackTime => _equationSetup == EquationSetupType.PaybackTimeCalculation
            ? _paybackTimeData?.PaybackTime
            : null;

        /// <summary>
        /// Throws if buildingEnergyData is null, and Enumerable.Sum throws if its Value list is
        /// null; an unknown equationSetup only fails later, inside a carrier getter.
        /// </summary>
        public BuildingEnergyResults Calculate(EquationSetupType equationSetup,BuildingEnergyData buildingEnergyData ,CalibrationData calibrationData, PaybackTimeData paybackTimeData)
        {
            _equationSetup = equationSetup;
            _monthlyBuildingResults = buildingEnergyData.Value;
            _calibrationData = calibrationData;
            _paybackTimeData = paybackTimeData;

            // Only this overall total is turned into text here; the electricity production and
            // cost totals stay numeric for the result object.
            var energyUsage =
                string.Format(KWhFormat, _monthlyBuildingResults.Sum(x => x.TotalEnergyUsage));
            var energyUsageElectricityProduction = _monthlyBuildingResults.Sum(x => x.TotalEnergyUsageElectricityProduction);
            var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCosts);
            var nhh = _paybackTimeData?.NonProductiveHours;
            // Per-area hours are null when there are no hours or the usage area is zero or
            // negative, which avoids dividing by zero; for example 120 hours over 60 gives 2.
            var nhha = nhh == null || buildingEnergyData.UsageArea <= 0 ? (double?)null : nhh / buildingEnergyData.UsageArea;
            // Unlike the hours, a missing productivity saving becomes 0 rather than null.
            var ctp = _paybackTimeData?.SimulatedCostSavingProductivity ?? 0;
            // A non-positive area gives 0 instead of dividing; 500 over an area of 250 gives 2.
            var ctppa = buildingEnergyData.UsageArea > 0 ? ctp / buildingEnergyData.UsageArea : 0;

            // The object initializer runs after the constructor, so each carrier getter reads the
            // fields assigned above; every carrier list holds exactly one entry.
            return new BuildingEnergyResults(
                energyUsage,
                energyUsageElectricityProduction,
                energyCosts,
                Mbe,
                MbeConclusion,
                CvRmse,
                CvRmseConclusion,
                PaybackTime,
                nhh,
                nhha,
                ctp,
                ctppa)
            {
                ForGas = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForGas },
                ForElectricity = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForElectricity },
                ForExternalHeat = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForExternalHeat },
                ForExternalCold = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForExternalCold },
                ForBiomass = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForBiomass },
                ForOil = new List<BuildingEnergyCarrierResults>() { CreateBuildingEnergyCarrierResultsForOil }
            };            
        }
        /// <summary>
        /// Recomputes a new result each time it is read, summing all months again.
        /// </summary>
        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForGas
        {
            get
            {
                var consumption = string.Format(M3Format, _monthlyBuildingResults.Sum(x => x.TotalConsumptionGas));
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsGas);

                // The branch chosen here only changes which deviation figures go with the same
                // consumption and cost totals.
                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        return new BuildingEnergyCarrierResults(Resources.GasConsumption, consumption, null, energyCosts);
                    case EquationSetupType.Calibration:
                        // Each compliance flag is null when its value is null; otherwise
                        // CalibrationData's own check decides it. The same holds for every
                        // carrier.
                        return new BuildingEnergyCarrierResults(Resources.GasConsumption, consumption, null, energyCosts,
                            _calibrationData?.MbeGas, _calibrationData?.MbeGas == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeGas.Value),
                            _calibrationData?.CvRmseGas, _calibrationData?.CvRmseGas == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseGas.Value));
                    // Calibration values are left out as nulls, because payback time is reported
                    // only once, at building level.
                    case EquationSetupType.PaybackTimeCalculation:
                        return new BuildingEnergyCarrierResults(Resources.GasConsumption, consumption, null, energyCosts, null, null);
                    // Any enum value other than the three handled ones throws; Calculate would
                    // raise this from inside its initializer.
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForElectricity
        {
            get
            {
                // Electricity consumption is shown in kWh, and it is the only carrier that also
                // reports a production total.
                var consumption = string.Format(KWhFormat, _monthlyBuildingResults.Sum(x => x.TotalEnergyUsageElectricity));
                var energyUsageElectricityProduction = _monthlyBuildingResults.Sum(x => x.TotalEnergyUsageElectricityProduction);
                // Sums the net electricity costs, a different series from the TotalEnergyCosts
                // used for the building-wide cost in Calculate.
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalNetEnergyCostsElectricity);

                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        // Production takes the third argument slot, where every other carrier
                        // passes null.
                        return new BuildingEnergyCarrierResults(Resources.ElectricityConsumption, consumption, energyUsageElectricityProduction, energyCosts);
                    case EquationSetupType.Calibration:
                        return new BuildingEnergyCarrierResults(Resources.ElectricityConsumption, consumption, energyUsageElectricityProduction, energyCosts,
                            _calibrationData?.MbeElectricity, _calibrationData?.MbeElectricity == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeElectricity.Value),
                            _calibrationData?.CvRmseElectricity, _calibrationData?.CvRmseElectricity == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseElectricity.Value));
                    case EquationSetupType.PaybackTimeCalculation:
                        return new BuildingEnergyCarrierResults(Resources.ElectricityConsumption, consumption, energyUsageElectricityProduction, energyCosts, null, null);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Mirrors the gas getter except for the unit conversion and the calibration fields it
        /// reads.
        /// </summary>
        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForExternalHeat
        {
            get
            {
                // The monthly sum is multiplied by 0.0036 before formatting in GJ; a sum of 1000
                // prints as "3.60 GJ".
                var consumption = string.Format(GJFormat, _monthlyBuildingResults.Sum(x => x.TotalEnergyUsageExternalHeat) * 0.0036);
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsExternalHeat);

                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        return new BuildingEnergyCarrierResults(Resources.ExternalHeatConsumption, consumption, null, energyCosts);
                    case EquationSetupType.Calibration:
                        return new BuildingEnergyCarrierResults(Resources.ExternalHeatConsumption, consumption, null, energyCosts,
                            _calibrationData?.MbeExternalHeat, _calibrationData?.MbeExternalHeat == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeExternalHeat.Value),
                            _calibrationData?.CvRmseExternalHeat, _calibrationData?.CvRmseExternalHeat == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseExternalHeat.Value));
                    case EquationSetupType.PaybackTimeCalculation:
                        return new BuildingEnergyCarrierResults(Resources.ExternalHeatConsumption, consumption, null, energyCosts, null, null);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Built the same way as external heat, including the 0.0036 factor, but it reads the
        /// cold-specific totals and calibration values.
        /// </summary>
        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForExternalCold
        {
            get
            {
                // For example, a summed value of 250 becomes 0.9 and prints as "0.90 GJ".
                var consumption = string.Format(GJFormat, _monthlyBuildingResults.Sum(x => x.TotalEnergyUsageExternalCold) * 0.0036);
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsExternalCold);

                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        return new BuildingEnergyCarrierResults(Resources.ExternalColdConsumption, consumption, null, energyCosts);
                    case EquationSetupType.Calibration:
                        return new BuildingEnergyCarrierResults(Resources.ExternalColdConsumption, consumption, null, energyCosts,
                            _calibrationData?.MbeExternalCold, _calibrationData?.MbeExternalCold == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeExternalCold.Value),
                            _calibrationData?.CvRmseExternalCold, _calibrationData?.CvRmseExternalCold == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseExternalCold.Value));
                    case EquationSetupType.PaybackTimeCalculation:
                        return new BuildingEnergyCarrierResults(Resources.ExternalColdConsumption, consumption, null, energyCosts, null, null);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Biomass is reported by weight, so the consumption string ends in kg instead of an energy
        /// unit.
        /// </summary>
        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForBiomass
        {
            get
            {
                // Uses consumption totals, not energy totals; twelve months of 10.5 each print as
                // "126.00 kg".
                var consumption = string.Format(kgFormat, _monthlyBuildingResults.Sum(x => x.TotalConsumptionBiomass));
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsBiomass);

                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        return new BuildingEnergyCarrierResults(Resources.BiomassConsumption, consumption, null, energyCosts);
                    case EquationSetupType.Calibration:
                        return new BuildingEnergyCarrierResults(Resources.BiomassConsumption, consumption, null, energyCosts,
                            _calibrationData?.MbeBiomass, _calibrationData?.MbeBiomass == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeBiomass.Value),
                            _calibrationData?.CvRmseBiomass, _calibrationData?.CvRmseBiomass == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseBiomass.Value));
                    case EquationSetupType.PaybackTimeCalculation:
                        return new BuildingEnergyCarrierResults(Resources.BiomassConsumption, consumption, null, energyCosts, null, null);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The last carrier follows the same three-way pattern, with volume in litres.
        /// </summary>
        private BuildingEnergyCarrierResults CreateBuildingEnergyCarrierResultsForOil
        {
            get
            {
                // An empty month list prints "0.00 l" and a cost of 0, as for every carrier.
                var consumption = string.Format(lFormat, _monthlyBuildingResults.Sum(x => x.TotalConsumptionOil));
                var energyCosts = _monthlyBuildingResults.Sum(x => x.TotalEnergyCostsOil);

                switch (_equationSetup)
                {
                    case EquationSetupType.None:
                        return new BuildingEnergyCarrierResults(Resources.OilConsumption, consumption, null, energyCosts);
                    case EquationSetupType.Calibration:
                        return new BuildingEnergyCarrierResults(Resources.OilConsumption, consumption, null, energyCosts,
                            _calibrationData?.MbeOil, _calibrationData?.MbeOil == null ? (bool?)null : _calibrationData.MbeComplies(_calibrationData.MbeOil.Value),
                            _calibrationData?.CvRmseOil, _calibrationData?.CvRmseOil == null ? (bool?)null : _calibrationData.CvRmseComplies(_calibrationData.CvRmseOil.Value));
                    case EquationSetupType.PaybackTimeCalculation:
                        // As with every carrier in this mode, the two trailing nulls leave the
                        // calibration fields empty.
                        return new BuildingEnergyCarrierResults(Resources.OilConsumption, consumption, null, energyCosts, null, null);
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
