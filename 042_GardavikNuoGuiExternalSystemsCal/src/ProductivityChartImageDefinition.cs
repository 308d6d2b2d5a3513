/*
 * Shared base for productivity chart images. CreateImage casts the caller's settings to
 * ProductivityDisplaySettings and lets the subclass complete them from the data context. It then
 * renders them with an image producer for the calculation variant, with the height taken from the
 * width and the aspect ratio. Subclasses supply the settings definition, the render definition and
 * the completion step. The overload without settings throws.
 */
using System;
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	public abstract class ProductivityChartImageDefinition : ImageDefinitionBase, ISettingsProvider
	{
		/// <summary>
		/// Width divided by height. It must be non-zero.
		/// </summary>
		private readonly double _aspectRatio;

		public abstract SettingsDefinitionBase SettingsDefinition { get; }

		/// <summary>
		/// Left to subclasses, unlike the load duration curve base, which always returns false.
		/// </summary>
		public abstract bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition);
		protected abstract ProductivityDisplaySettings CompleteSettings(ProductivityDisplaySettings settings, DataContainerContext dataContainerContext);

		protected ProductivityChartImageDefinition(double relativeWidth, double aspectRatio)
			: base(relativeWidth)
		{
			_aspectRatio = aspectRatio;
		}

		public override string Caption
		{
			get { return Resources.BuildingSimulation_ProductivityChart; }
		}

		public override Image CreateImage(int width, DataContainerContext dataContainerContext)
		{
			throw new NotSupportedException();
		}

		public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
		{
			// The cast throws for another settings type. Completion must happen before the factory
			// call that consumes the settings.
			ProductivityDisplaySettings completeSettings = CompleteSettings((ProductivityDisplaySettings)settings, dataContainerContext);
			var imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
			var calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;

			using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateProductivityImageProducer(completeSettings, calculationProcess.Variant))
			{
				// For example, width 450 with ratio 1.5 gives height 300. Fractions are truncated.
				int height = (int)(width / _aspectRatio);
				return imageProducer.CreateImage(width, height);
			}
		}
	}
}
