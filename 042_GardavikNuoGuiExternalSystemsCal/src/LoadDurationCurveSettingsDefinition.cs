/*
 * Base settings definition for load duration curve images. Its caption comes from the image it
 * belongs to. The first call to CreateTypedData clones the application-wide load curve display
 * settings, and every later call returns that same instance.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public abstract class LoadDurationCurveSettingsDefinition : SettingsDefinition<LoadCurveDisplaySettings>
	{
		private readonly LoadDurationCurveImageDefinition _loadDurationCurveImageDefinition;
		/// <summary>
		/// Null until the first CreateTypedData call, then holds the clone that every later call
		/// returns.
		/// </summary>
		private LoadCurveDisplaySettings _settings;

		protected LoadDurationCurveSettingsDefinition(LoadDurationCurveImageDefinition loadDurationCurveImageDefinition)
		{
			_loadDurationCurveImageDefinition = loadDurationCurveImageDefinition;
		}

		public override string Caption
		{
			get { return _loadDurationCurveImageDefinition.Caption; }
		}

		/// <summary>
		/// Caches the clone so that later changes to the returned object stay with this definition
		/// instead of being replaced by a new copy. Cloning keeps the shared ResultsDisplaySettings
		/// object itself separate from this definition's object.
		/// </summary>
		protected override LoadCurveDisplaySettings CreateTypedData()
		{
			if (_settings != null)
			{
				return _settings;
			}

			var displayControlSettings = ServiceLocator.Container.Resolve<DisplayControlSettings>();
			LoadCurveDisplaySettings originalSettings = displayControlSettings.ResultsDisplaySettings.LoadCurveDisplaySettings;
			_settings = (LoadCurveDisplaySettings)originalSettings.Clone();
			return _settings;
		}
	}
}
