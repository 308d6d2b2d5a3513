/*
 * Produces a plain text report part by joining a helper-made heading with a text part built from
 * the definition's text. GetText is called without the data container context, so the text is the
 * same for every container.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Plugin.Framework;

    public class PlainTextPartProducer : IReportPartProducer {
        private readonly IDocumentPartFactory _documentPartFactory;
        private readonly ReportPartProducerHelper _reportPartProducerHelper;
        private readonly PlainTextDefinitionBase _plainTextDefinition;

        public PlainTextPartProducer(PlainTextDefinitionBase plainTextDefinition, IDocumentPartFactory documentPartFactory, ReportPartProducerHelper reportPartProducerHelper) {
            _plainTextDefinition = plainTextDefinition;
            _documentPartFactory = documentPartFactory;
            _reportPartProducerHelper = reportPartProducerHelper;
        }

        public DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level) {
            var heading = _reportPartProducerHelper.CreateHeading(_plainTextDefinition, definitionIndex, level);

            // Built without the lock that the formatted text producer takes around its body.
            var plainTextPart = CreatePart();

            return _reportPartProducerHelper.CombineParts(heading, plainTextPart);
        }

        /// <summary>
        /// This method is virtual, so a derived producer can change the body while keeping the
        /// heading logic in CreatePart.
        /// </summary>
        internal virtual DocumentPartBase CreatePart() {
            return _documentPartFactory.CreatePlainText(_plainTextDefinition.GetText());
        }
    }
}
