/*
 * Keeps twelve monthly result objects, created once by the constructor and exposed through a
 * read-only list, and fills them when Calculate is called. For each month index it builds a
 * MonthlyResultCalculator from the building's matching monthly input, the shared project, the
 * usage area and that month's result object, then runs it. ConvertToPerUsageArea divides by the
 * same usage area.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation
{
    public class BuildingRelatedResults
    {
        private const int NumberOfMonths = 12;
        private readonly BuildingInformation _buildingInformation;
        private readonly ProjectBase _project;
        private readonly double _usageArea;

        public BuildingRelatedResults(BuildingInformation buildingInformation,
                                      ProjectBase project,
                                      double usageArea)
        {
            _buildingInformation = buildingInformation;
            _project = project;
            _usageArea = usageArea;

            // The result objects exist before any calculation, so callers can hold references to
            // them. Calculate hands these same instances to the calculators and does not replace
            // them.
            MonthlyBuildingResults = InitializeMonthlyBuildingResults();
        }

        public IList<MonthlyBuildingResults> MonthlyBuildingResults { get; }

        public void Calculate(CalculationProcessBase calculationProcess)
        {
            // MonthlyBuildingInformation must have at least twelve entries, read by index 0 to 11.
            // The integer index is cast straight to MonthOfYear, so that enum's values have to
            // line up with 0 to 11.
            for (int i = 0; i < NumberOfMonths; i++)
            {
                var calculator = new MonthlyResultCalculator(_buildingInformation.MonthlyBuildingInformation[i],
                                                             _project,
                                                             _usageArea,
                                                             MonthlyBuildingResults[i]);
                calculator.Calculate((MonthOfYear)i, calculationProcess);
            }
        }

        private static IList<MonthlyBuildingResults> InitializeMonthlyBuildingResults()
        {
            var monthlyResults = new List<MonthlyBuildingResults>();
            for (int i = 0; i < NumberOfMonths; i++)
            {
                monthlyResults.Add(new MonthlyBuildingResults());
            }

            // The wrapper blocks adding or removing months, so the count stays twelve. The result
            // objects inside can still be changed.
            return new ReadOnlyCollection<MonthlyBuildingResults>(monthlyResults);
        }

        public double ConvertToPerUsageArea(double value)
        {
            // Written as a negated comparison so that zero, negative and NaN areas all give 0
            // instead of a division result. For example, 1200 over an area of 400 gives 3.
            if (!(_usageArea > 0))
            {
                return 0;
            }

            return value / _usageArea;
        }
    }
}
