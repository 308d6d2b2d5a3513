/*
 * Supplies settings for productivity charts. The caption is read from the owning image definition,
 * and the data is a clone of the application-wide productivity display settings resolved from the
 * service locator.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public abstract class ProductivityChartSettingsDefinition : SettingsDefinition<ProductivityDisplaySettings>
    {
        private readonly ProductivityChartImageDefinition _productivityChartImageDefinition;
        private ProductivityDisplaySettings _settings;

        protected ProductivityChartSettingsDefinition(ProductivityChartImageDefinition productivityChartImageDefinition)
        {
            _productivityChartImageDefinition = productivityChartImageDefinition;
        }

        public override string Caption => _productivityChartImageDefinition.Caption;

        protected override ProductivityDisplaySettings CreateTypedData()
        {
            // The clone is made once for each instance and kept in _settings, so every later call
            // returns the same object and edits to it stay.
            if (_settings != null) return _settings;
            var displaySettings = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.ProductivityDisplaySettings;
            // Cloning gives this chart its own settings object rather than handing out the
            // instance held by DisplayControlSettings.
            _settings = (ProductivityDisplaySettings) displaySettings.Clone();
            return _settings;
        }
    }
}
