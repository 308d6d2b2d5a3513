namespace Gardavik.Plugin.BuildingSimulation
{
    using System.Collections.ObjectModel;

    using System.Collections.Generic;

    /// <summary>
    /// BuildingInformation class containing methods and variables used in the calculation of monthly results
    /// of the building simulation.
    /// </summary>
    public class BuildingInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingInformation"/> class.
        /// </summary>
        public BuildingInformation()
        {
            // The monthly list is created once here and the property has no setter, so callers
            // fill the existing entries rather than replacing the list.
            MonthlyBuildingInformation = InitializeMonthlyBuildingInformation();
        }

        /// <summary>
        /// Gets or sets the internal heat gain from equipment total.
        /// </summary>
        public double InternalHeatGainEquipmentTotal { get; set; }

        /// <summary>
        /// Gets or sets the internal heat gain from lighting total.
        /// </summary>
        public double InternalHeatGainLightingTotal { get; set; }

        /// <summary>
        /// Gets or sets the not productive hours.
        /// </summary>
        public int NonProductiveHoursTotal { get; set; }

        /// <summary>
        /// Gets the monthly building information.
        /// </summary>
        public IList<MonthlyBuildingInformation> MonthlyBuildingInformation { get; }

        /// <summary>
        /// Initializes the monthly building information.
        /// </summary>
        /// <returns>Read-only list of 12 <c><see cref="MonthlyBuildingInformation"/></c> items.</returns>
        private static IList<MonthlyBuildingInformation> InitializeMonthlyBuildingInformation()
        {
            // Slot i holds month i + 1, counted from zero. Each slot gets its own new instance, so
            // changing one month never changes another.
            var monthlyBuildingInformation = new List<MonthlyBuildingInformation>();
            for (var i = 0; i < NumberOfMonths; i++)
            {
                monthlyBuildingInformation.Add(new MonthlyBuildingInformation());
            }

            // The wrapper blocks Add and Remove, so the count stays at NumberOfMonths (12); the
            // items themselves can still be changed.
            return new ReadOnlyCollection<MonthlyBuildingInformation>(monthlyBuildingInformation);
        }

        /// <summary>
        /// A constant value representing the number of months in a year.
        /// </summary>
        public const int NumberOfMonths = 12;
    }
}
