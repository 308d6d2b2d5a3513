using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Gardavik.Plugin.BuildingSimulation.Properties;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// This class contains the yearly regulated results
    /// </summary>
    [Serializable]
    public class YearlyRegulatedResults : YearlyResultsBase
    {
        /// <summary>
        /// Version written by new instances. OnDeserialized brings older data up to this version.
        /// </summary>
        private const int LatestVersion = 2;

        // this value is used for backwards compatibility. When a new major version is released
        // LatestVersion should be incremented and a new if(_version)-statement added in OnDeserialized
        private int? _version;

        /// <summary>
        /// Older serialized data has no stored version, so a null value is treated as version 1.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _version = _version ?? 1;

            // Data from before version 2 has no humidification or dehumidification lists. Each is
            // filled with a single all-zero entry so that the totals below, which read index 0, do
            // not fail.
            if (_version.Value < 2) // moved humidification & dehumidification to separate categories
            {
                Humidification = new List<YearlyResults> { new YearlyResults(Resources.HumidificationCaption, 0, 0, 0, 0, 0, 0, 0, 0) };
                Dehumidification = new List<YearlyResults> { new YearlyResults(Resources.DehumidificationCaption, 0, 0, 0, 0, 0, 0, 0, 0) };

                // When a later version is added, a further step must follow here that upgrades
                // from 2, and LatestVersion must be raised to match.
                _version = 2;
            }
        }

        public YearlyRegulatedResults()
        {
            // New instances start at the latest version, so the upgrade steps only run on older
            // data.
            _version = LatestVersion;
        }

        private List<YearlyResults> _heating;

        /// <summary>
        /// Every category list must hold at least one entry. The totals read only index 0, which is
        /// taken as the summary row of the category.
        /// </summary>
        public List<YearlyResults> Heating
        {
            get { return _heating; }
            set { _heating = value; }
        }

        private List<YearlyResults> _dhw;

        public List<YearlyResults> Dhw
        {
            get { return _dhw; }
            set { _dhw = value; }
        }
        
        private List<YearlyResults> _cooling;

        public List<YearlyResults> Cooling
        {
            get { return _cooling; }
            set { _cooling = value; }
        }

        private List<YearlyResults> _humidification;

        public List<YearlyResults> Humidification
        {
            get { return _humidification; }
            set { _humidification = value; }
        }

        private List<YearlyResults> _dehumidification;

        public List<YearlyResults> Dehumidification
        {
            get { return _dehumidification; }
            set { _dehumidification = value; }
        }

        private List<YearlyResults> _auxiliary;

        public List<YearlyResults> Auxiliary
        {
            get { return _auxiliary; }
            set { _auxiliary = value; }
        }

        private List<YearlyResults> _lighting;

        public List<YearlyResults> Lighting
        {
            get { return _lighting; }
            set { _lighting = value; }
        }

        /// <summary>
        /// Caption used in the web browser results page
        /// </summary>
        public override string Caption => Resources.RegulatedCaption;

        /// <summary>
        /// Total energy use of all items in this category (measured in MJ/m2)
        /// </summary>
        public override double EnergyUsage => Heating[0].EnergyUsage + Dhw[0].EnergyUsage + Cooling[0].EnergyUsage + Humidification[0].EnergyUsage + Dehumidification[0].EnergyUsage + Auxiliary[0].EnergyUsage + Lighting[0].EnergyUsage;

        /// <summary>
        /// Gets the total specific thermal energy use of all items in this category (measured in MJ/m3)
        /// </summary>
        public override double SpecificEnergyUsage => Heating[0].SpecificEnergyUsage + Dhw[0].SpecificEnergyUsage + Cooling[0].SpecificEnergyUsage + Humidification[0].SpecificEnergyUsage + Dehumidification[0].SpecificEnergyUsage + Auxiliary[0].SpecificEnergyUsage + Lighting[0].SpecificEnergyUsage;

        /// <summary>
        /// CO2 emission for the regulated energy use (measured in kg/m2)
        /// </summary>
        public override double Co2Emission => Heating[0].Co2Emission + Dhw[0].Co2Emission + Cooling[0].Co2Emission + Humidification[0].Co2Emission + Dehumidification[0].Co2Emission + Auxiliary[0].Co2Emission + Lighting[0].Co2Emission;

        /// <summary>
        /// Gets the specific CO2 emission for the regulated energy use (measured in kg/m3)
        /// </summary>
        public override double SpecificCo2Emission => Heating[0].SpecificCo2Emission + Dhw[0].SpecificCo2Emission + Cooling[0].SpecificCo2Emission + Humidification[0].SpecificCo2Emission + Dehumidification[0].SpecificCo2Emission + Auxiliary[0].SpecificCo2Emission + Lighting[0].SpecificCo2Emission;

        /// <summary>
        /// Total energy costs for the regulated energy use, price per square meter per year 
        /// </summary>
        public override double EnergyCosts => Heating[0].EnergyCosts + Dhw[0].EnergyCosts + Cooling[0].EnergyCosts + Humidification[0].EnergyCosts + Dehumidification[0].EnergyCosts + Auxiliary[0].EnergyCosts + Lighting[0].EnergyCosts;

        /// <summary>
        /// Gets the total specific energy costs for the regulated energy use, price per cubic meter per year 
        /// </summary>
        public override double SpecificEnergyCosts => Heating[0].SpecificEnergyCosts + Dhw[0].SpecificEnergyCosts + Cooling[0].SpecificEnergyCosts + Humidification[0].SpecificEnergyCosts + Dehumidification[0].SpecificEnergyCosts + Auxiliary[0].SpecificEnergyCosts + Lighting[0].SpecificEnergyCosts;

        /// <summary>
        /// Primary energy for the regulated energy use (measured in MJ/m2)
        /// </summary>
        public override double PrimaryEnergy => Heating[0].PrimaryEnergy + Dhw[0].PrimaryEnergy + Cooling[0].PrimaryEnergy + Humidification[0].PrimaryEnergy + Dehumidification[0].PrimaryEnergy + Auxiliary[0].PrimaryEnergy + Lighting[0].PrimaryEnergy;

        /// <summary>
        /// Gets the specific primary energy for the regulated energy use (measured in MJ/m3)
        /// </summary>
        public override double SpecificPrimaryEnergy => Heating[0].SpecificPrimaryEnergy + Dhw[0].SpecificPrimaryEnergy + Cooling[0].SpecificPrimaryEnergy + Humidification[0].SpecificPrimaryEnergy + Dehumidification[0].SpecificPrimaryEnergy + Auxiliary[0].SpecificPrimaryEnergy + Lighting[0].SpecificPrimaryEnergy;
    }
}
