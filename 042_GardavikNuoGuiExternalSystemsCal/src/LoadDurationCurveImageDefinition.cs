/*
 * Shared base for load duration curve images. CreateImage casts the caller's settings to
 * LoadCurveDisplaySettings and lets the subclass complete them from the data context. It then
 * hands them to an image producer for the calculation variant and sizes the bitmap by dividing the
 * width by the stored aspect ratio. Subclasses supply the settings definition and the completion
 * step. The settings-free overload is not supported, and no render definition is offered.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public abstract class LoadDurationCurveImageDefinition : ImageDefinitionBase, ISettingsProvider
	{
		/// <summary>
		/// Width divided by height. It must be non-zero.
		/// </summary>
		private readonly double _aspectRatio;

		public abstract SettingsDefinitionBase SettingsDefinition { get; }
		/// <summary>
		/// Receives the caller's settings and returns the object to render. The shown subclasses
		/// change it in place and return the same instance.
		/// </summary>
		protected abstract LoadCurveDisplaySettings CompleteSettings(LoadCurveDisplaySettings settings, DataContainerContext dataContainerContext);

		protected LoadDurationCurveImageDefinition(double relativeWidth, double aspectRatio)
			: base(relativeWidth)
		{
			_aspectRatio = aspectRatio;
		}

		public override string Caption
		{
			get { return Resources.BuildingSimulation_LoadDurationCurve; }
		}

		public override Image CreateImage(int width, DataContainerContext dataContainerContext)
		{
			// Rendering always needs settings, so callers must use the other overload.
			throw new NotSupportedException();
		}

		public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
		{
			// The cast throws if the settings are of another type. Completion runs before the
			// producer is created, because the factory consumes the completed settings.
			LoadCurveDisplaySettings completeSettings = CompleteSettings((LoadCurveDisplaySettings)settings, dataContainerContext);
			var imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
			var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;

			using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateLoadDurationCurveImageProducer(completeSettings, calculationProcess.Variant))
			{
				// For example, width 600 with ratio 1.5 gives height 400. Fractional results are
				// truncated.
				int height = (int)(width / _aspectRatio);
				return imageProducer.CreateImage(width, height);
			}
		}

		public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
		{
			// Render definition not provided
			settingsRenderDefinition = null;
			return false;
		}
	}
}
