/*
 * Settings definition for the frequency-distribution chart. It borrows its caption from the chart
 * image and lazily creates a default FrequencyDistributionDisplaySettings, keeping it for later
 * calls.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
    using Gardavik.Plugin.Framework;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;

    public class FrequencyDistributionChartSettingsDefinition : SettingsDefinition<FrequencyDistributionDisplaySettings>
    {
        private readonly FrequencyDistributionChartImageDefinition _chartImageDefinition;
        /// <summary>
        /// Created on first request and reused afterwards.
        /// </summary>
        private FrequencyDistributionDisplaySettings _settings;

        public override Guid TypeId => new Guid("3BB36135-450D-4D15-B4A9-6ED7EF13AF52");

        public FrequencyDistributionChartSettingsDefinition(FrequencyDistributionChartImageDefinition chartImageDefinition)
        {
            _chartImageDefinition = chartImageDefinition;
        }

        public override string Caption => _chartImageDefinition.Caption;

        /// <summary>
        /// Unlike the daily-graph settings, this starts from a freshly constructed default object
        /// rather than a clone of application-wide settings.
        /// </summary>
        protected override FrequencyDistributionDisplaySettings CreateTypedData()
        {
            if (_settings != null)
            {
                return _settings;
            }
            
            _settings = new FrequencyDistributionDisplaySettings();

            return _settings;
        }
    }
}
