namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Reflection;

    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// MonthlyResultCalculator class containing methods and variables used in the calculation of monthly results
    /// of the building simulation. The methods are called from the tool and their individual results are stored in
    /// a monthly BuildingResult instance.
    /// </summary>
    public class MonthlyResultCalculator
    {
        private readonly MonthlyBuildingInformation _information;
        private readonly ProjectBase _project;
        private readonly double _usageArea;
        private readonly MonthlyBuildingResults _results;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonthlyResultCalculator"/> class.
        /// </summary>
        public MonthlyResultCalculator(MonthlyBuildingInformation information, ProjectBase project, double usageArea, MonthlyBuildingResults results)
        {
            _information = information;
            _project = project;
            _usageArea = usageArea;
            _results = results;
        }

        /// <summary>
        /// Calculate the monthly results
        /// </summary>
        /// <param name="monthOfYear">The month of the year.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        public void Calculate(MonthOfYear monthOfYear, CalculationProcessBase calculationProcess)
        {
            // All five aspect datasets are read once per call, for the given calculation process,
            // and shared by the sub-calculations below, so each of them sees the same input
            // snapshot for this month.
            var energyGenerators = _project.GetAspectData<EnergyGenerators>(calculationProcess);
            var domesticHotWater = _project.GetAspectData<DomesticHotWater>(calculationProcess);
            var unregulatedEnergyUse = _project.GetAspectData<UnregulatedEnergyUse>(calculationProcess);
            var electricityGeneration = _project.GetAspectData<ElectricityGeneration>(calculationProcess);
            var setup = _project.GetAspectData<BuildingSimulationSetup>(calculationProcess);

            // We are creating and calling all relevant classes here one by one.
            var heatingCalculation = new EnergyHeatingCalculation(_information, setup, _results);
            // Every sub-calculation writes into the same _results instance; the order here is the
            // order in which they add to it, so a later step that reads a value from _results
            // depends on the steps above it having run.
            heatingCalculation.Calculate();

            var coolingCalculation = new EnergyCoolingCalculation(_information, setup, _results);
            coolingCalculation.Calculate();

            // Hot water works from the usage area rather than the monthly building information, so
            // its result scales with _usageArea; a zero area gives zero or degenerate values here.
            var dhwCalculation = new EnergyDhwCalculation(domesticHotWater, unregulatedEnergyUse, setup, _usageArea, _results);
            dhwCalculation.Calculate();

            var humidificationCalculation = new EnergyHumidificationCalculation(_information, setup, _results);
            humidificationCalculation.Calculate();

            var dehumidificationCalculation = new EnergyDehumidificationCalculation(_information, setup, _results);
            dehumidificationCalculation.Calculate();

            // Fans and pumps take the widest set of inputs, including the generator, hot-water and
            // unregulated aspects, and run after heating, cooling, hot water and humidity control.
            var fansAndPumpsCalculation = new EnergyFansAndPumpsCalculation(_information, energyGenerators, domesticHotWater, unregulatedEnergyUse, setup, _usageArea, _results);
            fansAndPumpsCalculation.Calculate();

            var lightingCalculation = new EnergyLightingCalculation(_information, setup, _results);
            lightingCalculation.Calculate();

            var equipmentCalculation = new EnergyEquipmentCalculation(_information, setup, _results);
            equipmentCalculation.Calculate();

            var liftsAndEscalatorsCalculation = new EnergyLiftsAndEscalatorsCalculation(unregulatedEnergyUse, setup, _results);
            liftsAndEscalatorsCalculation.Calculate();

            var cateringCalculation = new EnergyCateringCalculation(unregulatedEnergyUse, setup, _results);
            cateringCalculation.Calculate();

            var externalLightingCalculation = new EnergyExternalLightingCalculation(unregulatedEnergyUse, setup, _results);
            externalLightingCalculation.Calculate();

            var pvPanelsCalculation = new EnergyPvPanelsCalculation(setup, monthOfYear, _results);
            // The yield function has to be handed over before Calculate runs; it is built fresh on
            // every call, so the reflection lookup and the expression compile happen once per
            // month.
            pvPanelsCalculation.GetMonthlyGeneratedEnergyFromResultDataFunction(GetMonthlySolarEnergyGeneratedFunc(calculationProcess));
            pvPanelsCalculation.Calculate();

            var windTurbinesCalculation = new EnergyWindTurbinesCalculation(electricityGeneration, setup, _results);
            windTurbinesCalculation.Calculate();
        }

        /// <summary>
        /// Returns a function from an int argument to watt-hours of solar energy. When the yield
        /// result or a matching method is missing, it falls back to a function that always returns
        /// zero, so the PV step never fails for lack of a solar module.
        /// </summary>
        private Func<int, double> GetMonthlySolarEnergyGeneratedFunc(CalculationProcessBase calculationProcess)
        {
            // The solar yield result is optional and is accessed by reflection, so no dependency on its module is needed.
            if (_project.TryGetResultData(Guid.Parse("515E67C5-101C-40BB-9754-952834369B5D"), calculationProcess, out var solarYield) && solarYield != null)
            {
                var yieldDataType = solarYield.GetType();
                var measureMethodInfo = yieldDataType.GetMethod("TotalMonthlySolarEnergyGeneratedInWattHour");
                // The return type must be exactly double. A method with another return type would
                // make Expression.Call build a body that does not fit Func<int, double>, and
                // Compile would throw.
                if (measureMethodInfo != null && measureMethodInfo.ReturnType == typeof(double))
                {
                    // The yield instance is captured as a constant, so the compiled delegate stays
                    // bound to the result object of this calculation process.
                    var instanceExp = Expression.Constant(solarYield);
                    var paramExp = Expression.Parameter(typeof(int));
                    var callExpression = Expression.Call(instanceExp, measureMethodInfo, paramExp);
                    var lambdaExpression = Expression.Lambda<Func<int, double>>(callExpression, paramExp);
                    return lambdaExpression.Compile();
                }
            }

            // No yield result or no yield method available: zero energy is produced.
            return f =>
            {
                return 0.0;
            };
        }
    }
}
