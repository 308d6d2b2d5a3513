/*
 * Specializes ImagesPartProducer for floor plans through two overrides. One supplies the image
 * list producer from the injected factory, and the other supplies the text shown when there are no
 * images. Everything else comes from the base class.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;

    public class FloorPlanImagesPartProducer : ImagesPartProducer {
        private readonly IImageProducerFactory _imageProducerFactory;

        public FloorPlanImagesPartProducer(FloorPlanImagesDefinitionBase floorPlanImagesDefinition,
                                           IDocumentPartFactory documentPartFactory,
                                           ReportPartProducerHelper reportPartProducerHelper,
                                           IImageProducerFactory imageProducerFactory) :
            base(floorPlanImagesDefinition, documentPartFactory, reportPartProducerHelper) {
                _imageProducerFactory = imageProducerFactory;
            }

        #region Overrides of ImagesPartProducer

        protected internal override IImageListProducer CreateImageListProducer() {
            // The factory is asked again on every call, and nothing is cached here.
            return _imageProducerFactory.CreateFloorPlanImagesProducer(false);
        }

        /// <summary>
        /// Read from the generated resources on each access, so the text follows the resource
        /// culture in effect at that moment.
        /// </summary>
        protected internal override string NoImagesPresent { get { return Properties.Resources.NoProjectImagesPresent; } }

        #endregion
    }
}
