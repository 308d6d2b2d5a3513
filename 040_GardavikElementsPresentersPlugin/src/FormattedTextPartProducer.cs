/*
 * Produces a formatted text report part. The helper makes the heading, and the document part
 * factory builds the body from the definition's text type, its text and data for the given data
 * container context, its formats and its null display texts.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Plugin.Framework;

    public class FormattedTextPartProducer : IReportPartProducer {
        private readonly IDocumentPartFactory _documentPartFactory;
        private readonly ReportPartProducerHelper _reportPartProducerHelper;
        private readonly FormattedTextDefinitionBase _formattedTextDefinition;
        /// <summary>
        /// Static, so every instance of this producer shares one lock and only one formatted text
        /// body is built at a time.
        /// </summary>
        private static readonly object LockObject = new object();

        public FormattedTextPartProducer(FormattedTextDefinitionBase formattedTextDefinition, IDocumentPartFactory documentPartFactory, ReportPartProducerHelper reportPartProducerHelper) {
            _formattedTextDefinition = formattedTextDefinition;
            _documentPartFactory = documentPartFactory;
            _reportPartProducerHelper = reportPartProducerHelper;
        }

        public DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level) {
            var heading = _reportPartProducerHelper.CreateHeading(_formattedTextDefinition, definitionIndex, level);

            var formattedTextPart = CreatePart(dataContainerContext);

            // The body is passed to CombineParts without a null check.
            return _reportPartProducerHelper.CombineParts(heading, formattedTextPart);
        }

        internal virtual DocumentPartBase CreatePart(DataContainerContext dataContainerContext) {
            // Arguments are evaluated inside the lock, so GetText and GetData on the definition
            // are serialized along with the factory call.
            lock (LockObject) {
                // The false flag and the trailing null are fixed; this producer never varies those
                // two factory arguments.
                return _documentPartFactory.CreateFormattedText(_formattedTextDefinition.TextType, _formattedTextDefinition.GetText(dataContainerContext),
                                                                false,
                                                                _formattedTextDefinition.GetData(dataContainerContext),
                                                                _formattedTextDefinition.Formats,
                                                                _formattedTextDefinition.NullDisplayTexts,
                                                                null);
            }
        }
    }
}
