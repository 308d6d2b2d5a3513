/*
 * Renders an energy demand profile image from caller-supplied settings. The constructor creates a
 * settings definition tied to this image and registers it with the module. It also wraps that
 * definition in a value-list render definition, which TryGetSettingsRenderDefinition hands out.
 * CreateImage passes the settings unchanged to an image producer for the calculation variant and
 * sizes the bitmap from the width and the aspect ratio.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Image)]
	public class EnergyDemandProfileImageDefinition : ImageDefinitionBase, ISettingsProvider
	{
		/// <summary>
		/// Width divided by height. It must be non-zero for the height computation.
		/// </summary>
		private readonly double _aspectRatio;
		private readonly EnergyDemandProfileSettingsDefinition _settingsDefinition;
		private readonly EnergyDemandProfileSettingsValueListDefinition _settingsRenderDefinition;

		public EnergyDemandProfileImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio) : base(relativeWidth)
		{
			_aspectRatio = aspectRatio;
			_settingsDefinition = new EnergyDemandProfileSettingsDefinition(this);
			// Registration happens here, so every instance adds one settings definition to the
			// module.
			module.SettingsDefinitions.Add(_settingsDefinition);

			_settingsRenderDefinition = new EnergyDemandProfileSettingsValueListDefinition(_settingsDefinition);
		}

		public override Guid TypeId
		{
			get { return new Guid("198AC9C5-0BFE-4FF1-9C1E-61C6C302C3DE"); }
		}

		public override string Caption
		{
			get { return Resources.BuildingSimulation_EnergyDemandProfile; }
		}

		public override Image CreateImage(int width, DataContainerContext dataContainerContext)
		{
			// Only the settings-taking overload is supported.
			throw new NotSupportedException();
		}

		public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
		{
			// The cast throws if the object is not EnergyDemandDisplaySettings. There is no
			// completion step, so the settings reach the producer as given.
			var energyDemandProfileSettings = (EnergyDemandDisplaySettings)settings;
			var imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
			var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;

			using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateEnergyDemandProfileImageProducer(energyDemandProfileSettings, calculationProcess.Variant))
			{
				// For example, width 800 with ratio 2.0 gives height 400. Fractions are truncated.
				int height = (int)(width / _aspectRatio);
				return imageProducer.CreateImage(width, height);
			}
		}

		/// <summary>
		/// Always succeeds and returns the value-list definition built in the constructor.
		/// </summary>
		public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
		{
			settingsRenderDefinition = _settingsRenderDefinition;
			return true;
		}

		public SettingsDefinitionBase SettingsDefinition
		{
			get { return _settingsDefinition; }
		}
	}
}
