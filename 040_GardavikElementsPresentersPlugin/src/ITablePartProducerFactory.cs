/*
 * Builds report part producers for table definitions and value-list definitions. Both methods take
 * a TableDefinitionBase and an IDocumentPartFactory that is passed to the producer.
 */
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface ITablePartProducerFactory
    {
        IReportPartProducer CreateTablePartProducer(TableDefinitionBase tableDefinition, IDocumentPartFactory documentPartFactory);
        IReportPartProducer CreateValueListPartProducer(TableDefinitionBase valueListDefinition, IDocumentPartFactory documentPartFactory);
    }
}
