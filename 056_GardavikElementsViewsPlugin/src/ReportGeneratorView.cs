/*
 * Wires up report generation. Outside design mode, the constructor resolves services and settings
 * from the service locator and builds facades over the current project version. It then creates a
 * report part producer factory and a parts creator, and hands them with a data container to a new
 * ReportGeneratorPresenter. The view is also the table part producer factory given to
 * ReportPartProducerFactory, so table and value list producers are created here. They share one
 * ReportPartProducerHelper with the factory and the parts creator.
 */
using System.ComponentModel;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public class ReportGeneratorView : ComponentBase, IReportGeneratorView, ITablePartProducerFactory
    {
        private readonly ReportPartProducerHelper _reportPartProducerHelper;

        private IContainer components;

        /// <summary>
        /// Chains with a null calculation process and a null progress.
        /// </summary>
        public ReportGeneratorView() : this(null, null)
        {
        }

        public ReportGeneratorView(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress)
        {
            InitializeComponent();

            // In design mode no presenter is created and _reportPartProducerHelper stays null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();

                Project project = projectManager.CurrentProject;
                var parmFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                // The data container applies the resolved DataDefinitionFilter to the project's
                // current version.
                var dataContainer = new DataContainerFacade(project.CurrentProjectVersion, parmFilter);
                var reportDefinitionFilter = ServiceLocator.Container.Resolve<ReportDefinitionFilter>();

                var applicationSettings = ServiceLocator.Container.Resolve<Gardavik.Elements.Config.ApplicationSettings>();
                var userSettings = ServiceLocator.Container.Resolve<Gardavik.Elements.Config.UserSettings>();

                var projectVersionReportPartStateFacade = new ProjectVersionReportPartStateFacade(project.CurrentProjectVersion);
                // The calculation process, which may be null, reaches the settings facade only
                // through this context.
                var dataContainerContext = new DataContainerContext(calculationProcess);
                var projectVersionSettingsFacade = new ProjectVersionSettingsFacade(project.CurrentProjectVersion, dataContainerContext);
                var imageSupport = new ImageSupport();

                var imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
                var documentPartFactory = ServiceLocator.Container.Resolve<IDocumentPartFactory>();
                // This one helper instance is shared by the part producer factory, the parts
                // creator and every producer created by this view.
                _reportPartProducerHelper = new ReportPartProducerHelper(documentPartFactory);

                // This view itself is passed as the factory's table part producer factory.
                var reportPartProducerFactory = new ReportPartProducerFactory(reportDefinitionFilter, applicationSettings, userSettings, project,
                                                                              projectVersionSettingsFacade, documentPartFactory, imageProducerFactory, imageSupport, _reportPartProducerHelper, this);

                // The project passed here comes from the module host, while the objects above use
                // the project manager's current project.
                var partsCreator = new ReportPartsCreator(applicationSettings, new ReportDefinitionSort(), projectVersionReportPartStateFacade, reportPartProducerFactory, _reportPartProducerHelper,
                                                          moduleHostProvider.ModuleHost.Project);
                // The progress is null when the parameterless constructor was used.
                partsCreator.SetCalculationProgress(calculationProgress);

                base.Presenter = new ReportGeneratorPresenter(this, dataContainer, partsCreator);
            }
        }

        /// <summary>
        /// Hides the base property with a typed view of the same presenter object.
        /// </summary>
        public virtual new ReportGeneratorPresenter Presenter
        {
            get { return (ReportGeneratorPresenter)base.Presenter; }
        }

        /// <remarks>The caller is responsible for disposing the producer</remarks> 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The caller is responsible for disposing the producer")]
        public IReportPartProducer CreateTablePartProducer(TableDefinitionBase tableDefinition, IDocumentPartFactory documentPartFactory)
        {
            var producer = new ReportTableDefinitionView(tableDefinition, _reportPartProducerHelper, documentPartFactory);
            // Initialized before it is returned, so callers receive a ready producer.
            producer.Initialize();
            return producer;
        }

        /// <remarks>The caller is responsible for disposing the producer</remarks> 
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The caller is responsible for disposing the producer")]
        public IReportPartProducer CreateValueListPartProducer(TableDefinitionBase valueListDefinition, IDocumentPartFactory documentPartFactory)
        {
            var producer = new ReportValueListView(valueListDefinition, _reportPartProducerHelper, documentPartFactory);
            // Same pattern as for tables, here for value lists.
            producer.Initialize();
            return producer;
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and disposed together with the view.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
