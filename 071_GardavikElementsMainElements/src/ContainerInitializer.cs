/*
 * Fills the main window program's service container through the hooks of ContainerInitializerBase.
 * Errors are shown in a message box, and Windows Forms rendering is set up with the form size
 * context and control factory registered. InitializeFrameworkItems then builds the framework item
 * filter from the active modules' definitions and the open project's configurations. That method
 * resolves filters, the event aggregator, the project manager and user settings that it never
 * registers itself, so it has to run after the base initialization has put them in the container.
 */
namespace Gardavik.Elements.Main.Elements
{
    using System.Windows.Forms;
    using Common;
    using Config;
    using NuoGui.DomainModel.Interfaces;
    using Operations;
    using PluginHost;
    using Shared;
    using Views.Forms;
    using WinForms.Control;

    /// <summary>
    /// Container initializer of the main window's program.
    /// </summary>
    internal class ContainerInitializer : ContainerInitializerBase
    {
        /// <inheritdoc />
        internal ContainerInitializer(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
        }

        /// <inheritdoc />
        protected override string AppVersion => ThisAssembly.AssemblyFileVersion;

        /// <inheritdoc />
        protected override void LogException(System.Exception exception)
        {
            // Only the message is shown, in a modal error dialog captioned with the product name;
            // the stack trace and inner exceptions go nowhere.
            MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The screens list the framework items (actions, flow visualizations, tables, aspects, reports,
        /// groups, clusters) of the licensed and active modules, and the open project's table and cluster
        /// configurations; nothing else creates them.
        /// </summary>
        internal void InitializeFrameworkItems()
        {
            // Actions and flow visualizations are narrowed to the licensed and active modules; the
            // other definition filters are taken from the container as they are.
            var activeModules = ServiceContainer.Resolve<PluginModuleInfoContainer>().LicensedAndActiveModules;
            var actionDefinitionFilter = new ActionDefinitionFilter(activeModules);
            // Each filter is initialised before it is registered and before its Definitions are
            // read below.
            actionDefinitionFilter.Init();
            ServiceContainer.Register(actionDefinitionFilter);
            var flowVisualizationDefinitionFilter = new FlowVisualizationDefinitionFilter(activeModules);
            flowVisualizationDefinitionFilter.Init();
            ServiceContainer.Register(flowVisualizationDefinitionFilter);

            var frameworkItemFilter = new FrameworkItemFilter();
            frameworkItemFilter.Init(actionDefinitionFilter.Definitions);
            frameworkItemFilter.Init(flowVisualizationDefinitionFilter.Definitions);
            frameworkItemFilter.Init(ServiceContainer.Resolve<TableDefinitionFilter>().Definitions);
            var aspectDefinitions = ServiceContainer.Resolve<AspectDefinitionFilter>().Definitions;
            frameworkItemFilter.InitForAspectTemplates(aspectDefinitions);
            frameworkItemFilter.InitForAppliedAspect(aspectDefinitions);
            var reportDefinitions = ServiceContainer.Resolve<ReportDefinitionFilter>().Definitions;
            frameworkItemFilter.InitForControlReport(reportDefinitions);
            frameworkItemFilter.InitForFormattedReport(reportDefinitions);
            frameworkItemFilter.Init(ServiceContainer.Resolve<IGroupDefinitionFilter>().Definitions);
            frameworkItemFilter.Init(ServiceContainer.Resolve<ClusterDefinitionFilter>().Definitions);

            var projectChangedEvent = ServiceContainer.Resolve<EventAggregator>().GetEvent<ProjectChangedEvent>();
            var projectVersion = ServiceContainer.Resolve<IProjectManager>().CurrentProjectVersion;
            // The table container is built from the data definitions, follows the project changed
            // event and starts from the current project version.
            var tableConfigurationContainer = new TableConfigurationContainer(ServiceContainer.Resolve<DataDefinitionFilter>().Definitions, projectChangedEvent);
            tableConfigurationContainer.InitWithProjectVersion(projectVersion);
            ServiceContainer.Register(tableConfigurationContainer);
            // The table configurations must enter the framework filter before the cluster
            // container is built, because that container receives frameworkItemFilter.Items and so
            // sees them.
            frameworkItemFilter.Init(tableConfigurationContainer.ProjectItems);
            var clusterConfigurationContainer = new ClusterConfigurationContainer(frameworkItemFilter.Items, projectChangedEvent);
            clusterConfigurationContainer.InitWithProjectVersion(projectVersion);
            ServiceContainer.Register(clusterConfigurationContainer);
            frameworkItemFilter.Init(clusterConfigurationContainer.ProjectItems);
            // Registered only last, once every group of items has been added to it.
            ServiceContainer.Register(frameworkItemFilter);
        }

        /// <inheritdoc />
        protected override void InitializeGuiConfiguration()
        {
            // Both calls must come before the first window is created;
            // SetCompatibleTextRenderingDefault throws InvalidOperationException after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // UserSettings must already be in the container, since the form size context keeps it
            // to read and write window bounds.
            ServiceContainer.Register<IFormSizeContext>(new FormSizeContext(ServiceContainer.Resolve<UserSettings>()));
            // The plug-ins' aspect screens compile their data controls with it.
            ServiceContainer.Register(new ControlFactory(new ControlCompileUnitBuilder(), new ControlAssemblyBuilder()));
        }
    }
}
