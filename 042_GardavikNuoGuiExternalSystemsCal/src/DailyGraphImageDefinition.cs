/*
 * Abstract base for daily-graph images that draw only from supplied settings. CreateImage passes
 * the settings to the subclass's CompleteSettings to attach the target object. It then resolves
 * the image producer factory from the service container, builds a daily-graph producer for the
 * calculation process's variant, and renders at the given width with a height derived from the
 * stored aspect ratio.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Drawing;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.Plugin.Framework;

    public abstract class DailyGraphImageDefinition : ImageDefinitionBase, ISettingsProvider
    {
        /// <summary>
        /// Width divided by height, fixed at construction and used to derive the image height.
        /// </summary>
        private readonly double _aspectRatio;

        public abstract SettingsDefinitionBase SettingsDefinition { get; }

        public abstract bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition);

        public override string Caption => Resources.BuildingSimulation_DailyGraph;

        protected DailyGraphImageDefinition(double relativeWidth, double aspectRatio)
            : base(relativeWidth)
        {
            _aspectRatio = aspectRatio;
        }

        /// <summary>
        /// The overload without settings is unsupported, so callers must use the settings overload.
        /// </summary>
        public override Image CreateImage(int width, DataContainerContext dataContainerContext)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The settings must be a DailyGraphDisplaySettings and the context's process a
        /// CalculationProcess, or the casts throw InvalidCastException. The producer is disposed
        /// after it returns the image.
        /// </summary>
        public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
        {
            DailyGraphDisplaySettings dailyGraphDisplaySettings = CompleteSettings((DailyGraphDisplaySettings)settings, dataContainerContext);
            IImageProducerFactory imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
            CalculationProcess calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;

            using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateDailyGraphImageProducer(dailyGraphDisplaySettings, calculationProcess.Variant))
            {
                // The integer cast truncates: width 800 with ratio 1.5 gives 533.33, so the height
                // is 533.
                int height = (int)(width / _aspectRatio);
                return imageProducer.CreateImage(width, height);
            }
        }

        /// <summary>
        /// Subclasses attach the graph target to the settings and return the object to render, or
        /// throw if the target is missing.
        /// </summary>
        protected abstract DailyGraphDisplaySettings CompleteSettings(DailyGraphDisplaySettings settings, DataContainerContext dataContainerContext);
    }
}
