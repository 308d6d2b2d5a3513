using System;
using System.Collections.Generic;
using Gardavik.Plugin.BuildingSimulation.Properties;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// This class contains the yearly electricity production results
    /// </summary>
    [Serializable]
    public class YearlyElectricityProductionResults : YearlyResultsBase
    {
        private List<YearlyResults> _photovoltaicPanels;

        /// <summary>
        /// Both lists must hold at least one entry. The totals read only index 0.
        /// </summary>
        public List<YearlyResults> PhotovoltaicPanels
        {
            get { return _photovoltaicPanels; }
            set { _photovoltaicPanels = value; }
        }

        private List<YearlyResults> _windTurbines;

        public List<YearlyResults> WindTurbines
        {
            get { return _windTurbines; }
            set { _windTurbines = value; }
        }

        /// <summary>
        /// Caption used in the web browser results page
        /// </summary>
        public override string Caption => Resources.ElectricityProductionCaption;

        /// <summary>
        /// Total energy use of all items in this category (measured in MJ/m2)
        /// </summary>
        public override double EnergyUsage => PhotovoltaicPanels[0].EnergyUsage + WindTurbines[0].EnergyUsage;

        /// <summary>
        /// Gets the total specific energy use of all items in this category (measured in MJ/m3)
        /// </summary>
        public override double SpecificEnergyUsage => PhotovoltaicPanels[0].SpecificEnergyUsage + WindTurbines[0].SpecificEnergyUsage;

        /// <summary>
        /// Total CO2 emission (measured in kg/m2)
        /// </summary>
        public override double Co2Emission => PhotovoltaicPanels[0].Co2Emission + WindTurbines[0].Co2Emission;

        /// <summary>
        /// Gets the total specific CO2 emission (measured in kg/m3)
        /// </summary>
        public override double SpecificCo2Emission => PhotovoltaicPanels[0].SpecificCo2Emission + WindTurbines[0].SpecificCo2Emission;

        /// <summary>
        /// Total energy costs (Euro/m2/year)
        /// </summary>
        public override double EnergyCosts => PhotovoltaicPanels[0].EnergyCosts + WindTurbines[0].EnergyCosts;

        /// <summary>
        /// Gets the total specific energy costs (Euro/m3/year)
        /// </summary>
        public override double SpecificEnergyCosts => PhotovoltaicPanels[0].SpecificEnergyCosts + WindTurbines[0].SpecificEnergyCosts;

        /// <summary>
        /// Total primary energy (measured in MJ/m2)
        /// </summary>
        public override double PrimaryEnergy => PhotovoltaicPanels[0].PrimaryEnergy + WindTurbines[0].PrimaryEnergy;

        /// <summary>
        /// Gets the total specific primary energy (measured in MJ/m3)
        /// </summary>
        public override double SpecificPrimaryEnergy => PhotovoltaicPanels[0].SpecificPrimaryEnergy + WindTurbines[0].SpecificPrimaryEnergy;
    }
}
