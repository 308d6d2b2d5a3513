/*
 * Project-wide load duration curve image. The constructor creates its own settings definition and
 * registers it with the module. Completion only sets the curve level to building, so no room
 * lookup is needed and the context is ignored.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Image)]
	public class LoadDurationCurveProjectImageDefinition : LoadDurationCurveImageDefinition
	{
		private readonly LoadDurationCurveProjectSettingsDefinition _settingsDefinition;

		public LoadDurationCurveProjectImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
			: base(relativeWidth, aspectRatio)
		{
			// Registering here adds one settings definition to the module for each instance.
			_settingsDefinition = new LoadDurationCurveProjectSettingsDefinition(this);
			module.SettingsDefinitions.Add(_settingsDefinition);
		}

		public override Guid TypeId
		{
			get { return new Guid("CBF7815B-1E4A-45E0-8C51-A7656981A38F"); }
		}

		public override SettingsDefinitionBase SettingsDefinition
		{
			get { return _settingsDefinition; }
		}

		/// <summary>
		/// Overwrites Level on the passed object and returns that same instance.
		/// </summary>
		protected override LoadCurveDisplaySettings CompleteSettings(LoadCurveDisplaySettings settings, DataContainerContext dataContainerContext)
		{
			settings.Level = ResultsLoadCurveLevelType.Building;
			return settings;
		}
	}
}
