/*
 * Shared base for daily-graph settings definitions. It takes its caption from the owning image
 * definition, and it creates the typed settings object lazily as a clone of the application-wide
 * daily-graph display settings, then keeps that object.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System.ComponentModel;

    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.Plugin.Framework;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;

    public abstract class DailyGraphSettingsDefinition : SettingsDefinition<DailyGraphDisplaySettings>
    {
        private readonly DailyGraphImageDefinition _dailyGraphImageDefinition;
        /// <summary>
        /// Null until the first CreateTypedData call, then held for the life of this definition.
        /// </summary>
        private DailyGraphDisplaySettings _settings;

        protected DailyGraphSettingsDefinition([Presenters.Library.Annotations.NotNull] DailyGraphImageDefinition dailyGraphImageDefinition)
        {
            _dailyGraphImageDefinition = dailyGraphImageDefinition;
        }

        public override string Caption => _dailyGraphImageDefinition.Caption;

        /// <summary>
        /// The first call clones the application-wide daily-graph settings resolved from the
        /// service container. Later calls return the same instance, so edits persist between calls
        /// and are not made on the shared object itself.
        /// </summary>
        protected override DailyGraphDisplaySettings CreateTypedData()
        {
            if (_settings != null)
            {
                return _settings;
            }

            DailyGraphDisplaySettings displaySettings = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.DailyGraphDisplaySettings;
            _settings = (DailyGraphDisplaySettings)displaySettings.Clone();

            return _settings;
        }
    }
}
