/*
 * Produces a report document part for a table definition. CreatePart builds a heading through the
 * helper, hands the data container context and table definition to the presenter, and returns the
 * part held in _documentPart. The presenter is given this view. Content reaches _documentPart only
 * through SetText, which appends plain text, and SetData, which appends a merge table from the
 * creator that CreateMergeTable sets up. The presenter's services are resolved from the service
 * locator during construction.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
	internal class ReportTableDefinitionView : ComponentBase, IReportPartProducer, IReportTableView
	{
		private readonly TableDefinitionBase _tableDefinition;
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly ReportPartProducerHelper _reportPartProducerHelper;
		private DocumentPartBase _documentPart;

		protected FormattedTablePartCreator FormattedTablePartCreator;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "The creation of the presenter does not depend on the order in which the constructors are called.")]
		public ReportTableDefinitionView(TableDefinitionBase tableDefinition, ReportPartProducerHelper reportPartProducerHelper, IDocumentPartFactory documentPartFactory)
		{
			// These fields are set before InitPresenter runs, so an override of CreatePresenter
			// can already read them.
			_tableDefinition = tableDefinition;
			_documentPartFactory = documentPartFactory;
			_reportPartProducerHelper = reportPartProducerHelper;
			InitPresenter();
			_reportPartProducerHelper = reportPartProducerHelper;
		}

		private void InitPresenter()
		{
			var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
			var memberDefinitionFilter = ServiceLocator.Container.Resolve<MemberDefinitionFilter>();
			var groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
			var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
			var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
			var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();

			// The undo/redo area reaches the presenter only through this factory.
			var tableConfigurationFactory = new TableConfigurationFactory(undoRedoArea);

			base.Presenter = CreatePresenter(memberDefinitionFilter, groupDefinitionFilter, dataDefinitionFilter, projectManager, tableConfigurationFactory, eventAggregator);
		}

		protected virtual ReportTableDefinitionPresenter CreatePresenter(MemberDefinitionFilter memberDefinitionFilter,
		                                                                 IGroupDefinitionFilter groupDefinitionFilter,
		                                                                 DataDefinitionFilter dataDefinitionFilter,
		                                                                 IProjectManager projectManager,
		                                                                 TableConfigurationFactory tableConfigurationFactory,
		                                                                 EventAggregator eventAggregator)
		{
			var converter = new SourceToTargetConverter();
			// The data type factory and the presenter share the filter's Definitions collection,
			// and the presenter receives the project version read once, at creation.
			var dataTypeFactory = new DataTypeFactory(memberDefinitionFilter, groupDefinitionFilter.Definitions, dataDefinitionFilter, converter);

			return new ReportTableDefinitionPresenter(this, dataTypeFactory, memberDefinitionFilter, projectManager.CurrentProjectVersion, groupDefinitionFilter.Definitions, tableConfigurationFactory, eventAggregator);
		}

		private ReportTableDefinitionPresenter Presenter => (ReportTableDefinitionPresenter) base.Presenter;

		public DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level)
		{
			var heading = _reportPartProducerHelper.CreateHeading(_tableDefinition, definitionIndex, level);
			// Heading and table part are joined with the heading as the first argument, the same
			// argument order AppendToDocumentPart uses.
			var part = CreatePart(dataContainerContext);

			return _reportPartProducerHelper.CombineParts(heading, part);
		}

		private DocumentPartBase CreatePart(DataContainerContext dataContainerContext)
		{
			// The context is set before the table definition. The method then returns
			// _documentPart as it stands after these two presenter calls, including anything
			// SetText or SetData appended during them.
			Presenter.SetDataContainerContext(dataContainerContext);
			Presenter.TableDefinition = _tableDefinition;

			return _documentPart;
		}

		public virtual void SetData(IEnumerable data)
		{
			// CreateMergeTable must run first, since FormattedTablePartCreator stays null until it
			// does.
			AppendToDocumentPart(FormattedTablePartCreator.CreateMergeTable(data));
		}

		public virtual void CreateMergeTable(IDictionary<string, ColumnConfiguration> columnConfigurations, bool suppressColumnHeaders, string rowStyle, TypographyWidth tableWidth,
		                                     TypographyWidth tableHeaderWidth)
		{
			// Each call replaces the previous creator, so SetData uses the configuration from the
			// latest call.
			FormattedTablePartCreator = new FormattedTablePartCreator(columnConfigurations, suppressColumnHeaders, rowStyle, tableWidth);
		}

		public void SetText(string message)
		{
			AppendToDocumentPart(_documentPartFactory.CreatePlainText(message));
		}

		private void AppendToDocumentPart(DocumentPartBase documentPart)
		{
			// The existing part is the first argument and the new one the second, so successive
			// SetText and SetData calls are combined in call order.
			_documentPart = _reportPartProducerHelper.CombineParts(_documentPart, documentPart);
		}
	}
}
