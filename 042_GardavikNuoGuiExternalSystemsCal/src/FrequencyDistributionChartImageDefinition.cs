/*
 * Frequency-distribution chart image for a room. The constructor stores the aspect ratio, creates
 * a settings definition bound to this image, registers it on the module, and wraps it in a
 * value-list definition for rendering. When an image is drawn, CompleteSettings attaches the last
 * ModuleRoom's Room from the data container context, or throws ElementsException if there is none.
 * A frequency-distribution producer for the calculation process's variant then renders the image
 * at the given width with a height derived from the aspect ratio.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Drawing;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
    using Gardavik.Plugin.Framework;

    using Annotations = Gardavik.ComponentModel.DataAnnotations;

    [Gardavik.ComponentModel.DataAnnotations.Icon(IconType = Gardavik.ComponentModel.DataAnnotations.IconType.Symbolic)]
    public class FrequencyDistributionChartImageDefinition : ImageDefinitionBase, ISettingsProvider
    {
        /// <summary>
        /// Width divided by height, for example 2.0 with width 600 gives a height of 300.
        /// </summary>
        private readonly double _aspectRatio;
        private readonly FrequencyDistributionChartSettingsDefinition _settingsDefinition;
        private readonly FrequencyDistributionChartSettingsValueListDefinition _settingsRenderDefinition;

        public override Guid TypeId => new Guid("6EB19F34-EEA4-477C-92EE-A9F7DCDEC31F");

        public override string Caption => Resources.BuildingSimulation_FrequencyDistributionChart;

        /// <summary>
        /// Registration on the module must follow creation of the settings definition, and the
        /// render definition is built from the same instance.
        /// </summary>
        public FrequencyDistributionChartImageDefinition([Presenters.Library.Annotations.NotNull] ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth)
        {
            _aspectRatio = aspectRatio;
            _settingsDefinition = new FrequencyDistributionChartSettingsDefinition(this);
            module.SettingsDefinitions.Add(_settingsDefinition);
            _settingsRenderDefinition = new FrequencyDistributionChartSettingsValueListDefinition(_settingsDefinition);
        }

        /// <summary>
        /// Drawing without settings is unsupported; only the settings overload produces an image.
        /// </summary>
        public override Image CreateImage(int width, DataContainerContext dataContainerContext)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The settings must be a FrequencyDistributionDisplaySettings and the process a
        /// CalculationProcess, or the casts throw. The producer is disposed once the image is
        /// returned, and the integer cast truncates any fractional height.
        /// </summary>
        public override Image CreateImage(int width, object settings, DataContainerContext dataContainerContext)
        {
            FrequencyDistributionDisplaySettings frequencyDistributionDisplaySettings = CompleteSettings((FrequencyDistributionDisplaySettings)settings, dataContainerContext);
            IImageProducerFactory imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
            CalculationProcess calculationProcess = (CalculationProcess)dataContainerContext.CalculationProcess;

            using (IDisposableImageProducer imageProducer = imageProducerFactory.CreateFrequencyDistributionImageProducer(frequencyDistributionDisplaySettings, calculationProcess.Variant))
            {
                int height = (int)(width / _aspectRatio);
                return imageProducer.CreateImage(width, height);
            }
        }

        /// <summary>
        /// Unlike the daily-graph images, these ISettingsProvider members are implemented directly
        /// rather than overriding an abstract base.
        /// </summary>
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Always returns true with the single render definition built in the constructor.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = _settingsRenderDefinition;
            return true;
        }

        /// <summary>
        /// Sets only the room on the passed-in settings; no display level is set here, unlike the
        /// daily-graph images.
        /// </summary>
        private FrequencyDistributionDisplaySettings CompleteSettings(FrequencyDistributionDisplaySettings settings, Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            if (!TryGetRoom(dataContainerContext, out Room room))
            {
                var message = string.Format(Resources.CompleteSettings_RoomNotFoundFormat, Caption);
                throw new ElementsException(message);
            }

            settings.Room = room;
            return settings;
        }

        /// <summary>
        /// The last ModuleRoom in the context wins. A wrapped container that is not a Room makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private static bool TryGetRoom(DataContainerContext dataContainerContext, out Room room)
        {
            var moduleRoom = dataContainerContext.GetLastDataContainer<Gardavik.Elements.PluginHost.ModuleRoom>();
            if (moduleRoom != null)
            {
                room = (Room)moduleRoom.WrappedDataContainer;
                return true;
            }
            else
            {
                room = null;
                return false;
            }
        }
    }
}
