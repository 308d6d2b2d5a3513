/*
 * Value-list form of the report table definition view. It supplies its own presenter built on a
 * data type factory. It also replaces how the merge table is created, by setting the formatted
 * table part creator.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Operations;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.Plugin.Framework;

    internal class ReportValueListView : ReportTableDefinitionView
    {
        public ReportValueListView(TableDefinitionBase tableDefinition, ReportPartProducerHelper reportPartProducerHelper, IDocumentPartFactory documentPartFactory)
            : base(tableDefinition, reportPartProducerHelper, documentPartFactory)
        {
        }

        /// <summary>
        /// Each call creates a new SourceToTargetConverter and DataTypeFactory from the member,
        /// group and data filters. The presenter also receives the project's current version and
        /// the group definitions.
        /// </summary>
        protected override ReportTableDefinitionPresenter CreatePresenter(MemberDefinitionFilter memberDefinitionFilter, IGroupDefinitionFilter groupDefinitionFilter, DataDefinitionFilter dataDefinitionFilter, IProjectManager projectManager, TableConfigurationFactory tableConfigurationFactory, EventAggregator eventAggregator)
        {
            var sourceToTargetConverter = new SourceToTargetConverter();
            var dataTypeFactory = new DataTypeFactory(memberDefinitionFilter, groupDefinitionFilter.Definitions, dataDefinitionFilter, sourceToTargetConverter);
            return new ReportValueListPresenter(this, dataTypeFactory, memberDefinitionFilter, projectManager.CurrentProjectVersion, groupDefinitionFilter.Definitions, tableConfigurationFactory, eventAggregator);
        }

        public override void CreateMergeTable(System.Collections.Generic.IDictionary<string, ColumnConfiguration> columnConfigurations, bool suppressColumnHeaders, string rowStyle, Gardavik.ComponentModel.DataAnnotations.TypographyWidth tableWidth, Gardavik.ComponentModel.DataAnnotations.TypographyWidth tableHeaderWidth)
        {
            // Each call replaces the previous creator, so the formatted table is built from the
            // column configurations and widths of the latest call.
            FormattedTablePartCreator = new FormattedTablePartCreator(columnConfigurations, tableWidth, tableHeaderWidth);
        }
    }
}
