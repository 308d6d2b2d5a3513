/*
 * Builds the application's shared services at startup and registers each one in a ServiceContainer
 * so that later code can resolve it. Initialize is the single entry point: it loads settings,
 * starts building the session factory on a thread-pool thread, and registers core services such as
 * the event aggregator, the edit lock and the undo/redo area. It then builds project management,
 * the plugin modules with their definition filters and serializers, and finally a project
 * consistency guard. One EventAggregator instance and one UndoRedoArea are passed through every
 * step, so all services share the same events and undo history. Subclasses supply the version
 * string, exception logging and GUI configuration, and may replace the plugin module setup.
 */
namespace Gardavik.Elements.Main.Shared
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.Operations;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Elements.PluginHost.SimplifiedInput;
    using Gardavik.Elements.Views;
    using Gardavik.Elements.Views.Plugin;
    using Gardavik.NuoGui.DataAccess;
    using Gardavik.NuoGui.DataAccess.ModelManager;
    using Gardavik.NuoGui.DataAccess.SessionManager;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
    using Gardavik.NuoGui.DomainModel.Library;
    using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
    using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Views.Gui.ActivationView;
    using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.Host;
    using Project = Gardavik.NuoGui.DomainModel.ProjectManagementModel.Project;

    /// <summary>
    /// For general register of non-module services.
    /// </summary>
    internal abstract class ContainerInitializerBase
    {
        /// <summary>
        /// The container that every step registers into; it is set once in the constructor and
        /// shared with subclasses.
        /// </summary>
        protected readonly ServiceContainer ServiceContainer;

        /// <summary>
        /// Written into the copied app settings under the "AppVersion" key before
        /// ApplicationSettings is built from them.
        /// </summary>
        protected abstract string AppVersion { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerInitializerBase"/> class.
        /// </summary>
        /// <param name="serviceContainer">The service container.</param>
        internal ContainerInitializerBase(ServiceContainer serviceContainer)
        {
            ServiceContainer = serviceContainer;
        }

        /// <summary>
        /// Initializes the ServiceContainer (see options in inner lines)
        /// </summary>
        internal void Initialize(bool enableFloorPlans)
        {
            // intialize configuration
            (ApplicationSettings applicationSettings, UserSettings userSettings) = InitializeConfiguration();

            // initialize sessionfactory and ormmapping
            ThreadPool.QueueUserWorkItem(state =>
            {
                // This runs concurrently with the rest of Initialize, so the session factory
                // factory is registered at an unknown later point. If building it throws, the
                // exception is only passed to LogException, startup continues, and nothing is
                // registered.
                RegisterSessionFactory();
            });

            // initialize eventaggregator
            var eventAggregator = new EventAggregator();
            // This single instance is handed to every service built below, so events raised by one
            // component reach all the others.
            ServiceContainer.Register(eventAggregator);

            // init log4net
            log4net.LogManager.GetRepository(Assembly.GetEntryAssembly());

            // initialize userloggingappender
            ServiceContainer.Register(() => log4net.LogManager.GetRepository().GetAppenders().OfType<UserLoggingAppender>().First());

            // initialize errormessage builder
            var errorDisplayInfoProviderBuilder = new ErrorDisplayInfoProviderBuilder();
            // The container receives the provider that Build returns, not the builder itself.
            ServiceContainer.Register(errorDisplayInfoProviderBuilder.Build());

            // initialize persisteditlock and operationinfo
            var persistEditLock = new PersistEditLock();
            ServiceContainer.Register(persistEditLock);

            var operationInfo = new ApplicationOperationInfo();
            // Registered under the base type, so consumers resolve it as OperationInfoBase.
            ServiceContainer.Register<OperationInfoBase>(operationInfo);

            // initialize preaktivationcontent
            var displayControlSettings = new DisplayControlSettings(eventAggregator);
            ServiceContainer.Register(displayControlSettings);

            // initialize undoredomanager and (undoredo)area for sharing with non-dependency-initialized classes
            UndoRedoArea undoRedoArea = UndoRedoManager.Instance.CurrentArea;
            // The area is read once from the UndoRedoManager singleton, and this same instance
            // goes to project management and to the plugin modules.
            ServiceContainer.Register(undoRedoArea);

            // init project management
            ProjectManager projectManager = InitProjectManagement(eventAggregator, undoRedoArea);

            // init modules
            IGroupDefinitionFilter groupDefinitionFilter = InitModules(
                applicationSettings,
                userSettings,
                eventAggregator,
                projectManager,
                undoRedoArea,
                enableFloorPlans);

            // init consistency guard
            var projectConsistencyGuard = new ProjectConsistencyGuard(
                eventAggregator.GetEvent<ProjectChangedEvent>(),
                groupDefinitionFilter);
            // The guard needs the group definition filter produced by InitModules, so it can only
            // be built and initialized after module setup.
            projectConsistencyGuard.Init();
            ServiceContainer.Register<IProjectConsistencyGuard>(projectConsistencyGuard);
        }

        /// <summary>
        /// Registers ApplicationSettings and UserSettings.Default, and returns both so that
        /// InitModules can pass them to the license server.
        /// </summary>
        private (ApplicationSettings applicationSettings, UserSettings userSettings) InitializeConfiguration()
        {
            // appSettings mocking
            var appSettings = new System.Collections.Specialized.NameValueCollection(System.Configuration.ConfigurationManager.AppSettings);
            // Set works on a copy of ConfigurationManager.AppSettings, so the process-wide
            // configuration collection is left unchanged.
            appSettings.Set("AppVersion", AppVersion);

            // intialize prefilled settings for application
            var applicationSettings = new ApplicationSettings(appSettings);
            ServiceContainer.Register(applicationSettings);

            // When CallUpgrade is set, values are upgraded and the flag is cleared. If the upgrade
            // throws ConfigurationErrorsException, the settings are reset to their defaults
            // instead, and the flag is not cleared on that path.
            if (UserSettings.Default.CallUpgrade)
            {
                // upgrade the user settings, it cannot be initialized after an installation update
                try
                {
                    UserSettings.Default.Upgrade();
                    UserSettings.Default.CallUpgrade = false;
                }
                catch (System.Configuration.ConfigurationErrorsException)
                {
                    UserSettings.Default.Reset();
                }

                // Runs after both the upgrade path and the reset path, so whichever state results
                // is persisted.
                UserSettings.Default.Save();
            }

            // Runs before the settings are registered and before InitializeGuiConfiguration, so
            // the thread's UI culture is already set when GUI configuration runs.
            AssureCorrectCultureSetting(UserSettings.Default);

            // initialize usersettings
            ServiceContainer.Register(UserSettings.Default);

            InitializeGuiConfiguration();

            return (applicationSettings, UserSettings.Default);
        }

        /// <summary>
        /// Subclass hook. It is called from RegisterSessionFactory's catch block, which runs on a
        /// thread-pool thread rather than the startup thread.
        /// </summary>
        protected abstract void LogException(Exception exception);

        /// <summary>
        /// Uses the stored GuiCulture if it has one. Otherwise it takes the two-letter OS UI
        /// language, keeps it only if it is "nl" or "en", and falls back to "en". For example, a
        /// de-DE system yields "de", which becomes "en". Only the calling thread's CurrentUICulture
        /// is changed.
        /// </summary>
        internal static void AssureCorrectCultureSetting(UserSettings userSettings)
        {
            var culture = userSettings.GuiCulture;
            if (string.IsNullOrEmpty(culture))
            {
                culture = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (culture != "nl" && culture != "en")
                {
                    culture = "en"; // fallback
                }

                // Written back to the settings object so that later reads see the chosen value;
                // this method does not save it.
                userSettings.GuiCulture = culture;
            }

            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
        }

        /// <summary>
        /// Subclass hook, called last in InitializeConfiguration, after the culture is set and the
        /// user settings are registered.
        /// </summary>
        protected abstract void InitializeGuiConfiguration();

        private void RegisterSessionFactory()
        {
            try
            {
                // NHibernate mappings are taken from the assembly that contains Project.
                var configurationBuilder = new ConfigurationBuilder
                {
                    ActiveComponentSetting = ActiveComponentSetting.Instance,
                    MappingsAssembly = typeof(Project).Assembly,
                };

                // initialize sessionfactory
                var sessionFactoryFactory = new SessionFactoryFactory(configurationBuilder.Build());
                ServiceContainer.Register(sessionFactoryFactory);
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        /// <summary>
        /// Builds and registers the project manager, ORM utility, model manager, variant manager
        /// and geometry cache and monitor, then returns the project manager for module setup.
        /// </summary>
        private ProjectManager InitProjectManagement(EventAggregator eventAggregator, UndoRedoArea undoRedoArea)
        {
            // initialize projectmanager
            var projectManager = new ProjectManager
                (eventAggregator);
            ServiceContainer.Register<IProjectManager>(projectManager);

            // initialize ormutility for sharing with non-dependency-initialized classes
            var ormUtility = new NHibernateUtility();
            ServiceContainer.Register<IOrmUtility>(ormUtility);

            // initialize modelmanager
            var modelManager = new NHibernateModelManager(projectManager);
            modelManager.Add(new ProjectPersistValidator());
            modelManager.PreLoadProjects = true;
            ServiceContainer.Register(modelManager);
            // The same instance is registered twice: once under its concrete type and once under
            // IModelManager.
            ServiceContainer.Register<IModelManager>(modelManager);

            // initialize variantmanager
            var variantManager = new VariantManager(eventAggregator);
            variantManager.Init();
            ServiceContainer.Register(variantManager);

            // initialize buildingpartconstructioncache for sharing with non-dependency-initialized classes
            var buildingPartConstructionCache = new BuildingPartConstructionCache();
            ServiceContainer.Register<IBuildingPartConstructionCache>(buildingPartConstructionCache);

            // Connects the undo/redo area, project-changed and geometry-recalculation events, and
            // the construction cache registered just above.
            var geometryChangedMonitor = new GeometryChangedMonitor(undoRedoArea,
                    eventAggregator.GetEvent<ProjectChangedEvent>(),
                    eventAggregator.GetEvent<GeometryRecalculationEvent>(),
                    buildingPartConstructionCache);
            geometryChangedMonitor.Init();
            ServiceContainer.Register(geometryChangedMonitor);

            return projectManager;
        }

        /// <summary>
        /// The license provider is created before the plugin container because the container's
        /// constructor takes it. The provider's Init, however, waits until the end because it needs
        /// that container, and ModuleInfoContainer wraps the same container.
        /// </summary>
        private IGroupDefinitionFilter InitModules(ApplicationSettings applicationSettings,
            UserSettings userSettings,
            EventAggregator eventAggregator,
            ProjectManager projectManager,
            UndoRedoArea undoRedoArea,
            bool enableFloorPlans)
        {
            var idplicenseServer = new IdpLicenseServer(applicationSettings, userSettings);
            ServiceContainer.Register<IIdpLicenseServer>(idplicenseServer);

            var licenseProvider = new LicenseProvider(new LicenseLoader(new LicenseMigrationDialog()));
            ServiceContainer.Register(licenseProvider);

            (PluginModuleInfoContainer pluginModuleInfoContainer, IGroupDefinitionFilter groupDefinitionFilter) = InitializePluginModules(eventAggregator, projectManager, licenseProvider, undoRedoArea, enableFloorPlans);

            var calculationModuleInfoChangedEvent = eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>();
            var moduleInfoContainer = new ModuleInfoContainer(pluginModuleInfoContainer, calculationModuleInfoChangedEvent);
            moduleInfoContainer.Init();
            ServiceContainer.Register(moduleInfoContainer);

            // Must come after InitializePluginModules, which is what produces
            // pluginModuleInfoContainer.
            licenseProvider.Init(pluginModuleInfoContainer);

            return groupDefinitionFilter;
        }

        /// <summary>
        /// Virtual so that subclasses can replace the plugin setup, but callers still need a
        /// container and a group filter back. Filters built after the container's Init read its
        /// LicensedAndActiveModules.
        /// </summary>
        protected virtual (PluginModuleInfoContainer pluginModuleInfoContainer, IGroupDefinitionFilter groupDefinitionFilter) InitializePluginModules(
            EventAggregator eventAggregator,
            ProjectManager projectManager,
            LicenseProvider licenseProvider,
            UndoRedoArea undoRedoArea,
            bool enableFloorPlans)
        {
            var pluginModuleInfoContainer = new PluginModuleInfoContainer(
                eventAggregator.GetEvent<ProjectChangedEvent>(),
                licenseProvider,
                undoRedoArea);
            // The group slots listen for project changes before the modules do: the slots of the
            // modules a new project activates are made while that change is told, too late to
            // hear it, and are given the project's groups that their container already holds.
            IGroupDefinitionFilter groupDefinitionFilter = InitModuleGroups(eventAggregator, projectManager, pluginModuleInfoContainer);
            // The providers for host, native and plugin modules feed the container's module list.
            // This runs after the group slots exist, as the comment above requires.
            pluginModuleInfoContainer.Init(new HostModuleInfoProvider(), new NativeModuleInfoProvider(), new PluginInfoProvider());
            ServiceContainer.Register(pluginModuleInfoContainer);

            // init modules from a different perspective of interest
            CalculationDefinitionFilter calculationDefinitionFilter = InitModuleCalculations(eventAggregator, projectManager, pluginModuleInfoContainer);

            // The returned data filter is passed on to InitModuleHost together with the
            // calculation filter, so both helpers must run first.
            DataDefinitionFilter dataDefinitionFilter = InitModuleData(eventAggregator, pluginModuleInfoContainer);

            InitModuleHost(
                eventAggregator,
                licenseProvider,
                dataDefinitionFilter,
                calculationDefinitionFilter,
                pluginModuleInfoContainer);

            InitModuleOutput(pluginModuleInfoContainer);

            InitModuleReport(eventAggregator, enableFloorPlans);

            return (pluginModuleInfoContainer, groupDefinitionFilter);
        }

        private CalculationDefinitionFilter InitModuleCalculations(
            EventAggregator eventAggregator,
            ProjectManager projectManager,
            PluginModuleInfoContainer pluginModuleInfoContainer)
        {
            // CurrentProjectVersion is read once, when the handler is constructed.
            var moduleCalculationHandler = new ModuleCalculationHandler(eventAggregator, projectManager.CurrentProjectVersion);
            moduleCalculationHandler.Init();
            ServiceContainer.Register(moduleCalculationHandler);

            var calculationDefinitionFilter =
                new CalculationDefinitionFilter(pluginModuleInfoContainer.LicensedAndActiveModules);
            calculationDefinitionFilter.Init();
            ServiceContainer.Register(calculationDefinitionFilter);
            return calculationDefinitionFilter;
        }

        private DataDefinitionFilter InitModuleData(
            EventAggregator eventAggregator,
            PluginModuleInfoContainer pluginModuleInfoContainer)
        {
            // Each serializer below takes the Definitions of a filter, so that filter's Init is
            // called before the serializer is created.
            AspectDefinitionFilter definitionFilter
                = new AspectDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            definitionFilter.Init();
            ServiceContainer.Register(definitionFilter);

            var resultDefinitionFilter =
                new ResultDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            resultDefinitionFilter.Init();
            ServiceContainer.Register(resultDefinitionFilter);

            var dataDefinitionFilter = new DataDefinitionFilter(pluginModuleInfoContainer.LicensedAndActiveModules);
            dataDefinitionFilter.Init();
            ServiceContainer.Register(dataDefinitionFilter);

            // Built from the data filter rather than from the module list.
            var memberDefinitionFilter = new MemberDefinitionFilter(dataDefinitionFilter);
            memberDefinitionFilter.Init();
            ServiceContainer.Register(memberDefinitionFilter);

            var aspectTemplateContainer = new AspectTemplateContainer(definitionFilter.Definitions, eventAggregator.GetEvent<ProjectChangedEvent>());
            aspectTemplateContainer.Init();
            ServiceContainer.Register(aspectTemplateContainer);

            var moduleAspectDataSerializer = new ModuleAspectDataSerializer(definitionFilter.Definitions);
            moduleAspectDataSerializer.Init();
            ServiceContainer.Register<IModuleAspectDataSerializer>(moduleAspectDataSerializer);

            var moduleResultDataSerializer = new ModuleResultDataSerializer(resultDefinitionFilter.Definitions);
            moduleResultDataSerializer.Init();
            ServiceContainer.Register<IModuleResultDataSerializer>(moduleResultDataSerializer);

            SettingsDefinitionFilter settingsDefinitionFilter =
                new SettingsDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            settingsDefinitionFilter.Init();
            ServiceContainer.Register(settingsDefinitionFilter);

            var moduleSettingsDataSerializer =
                new ModuleSettingsDataSerializer(settingsDefinitionFilter.Definitions);
            moduleSettingsDataSerializer.Init();
            ServiceContainer.Register<IModuleSettingsDataSerializer>(
                moduleSettingsDataSerializer);

            var simplifiedInputDataContainerFacade = new SimplifiedInputDataContainerFacade(dataDefinitionFilter);
            ServiceContainer.Register<ISimplifiedInputDataContainerFacade>(simplifiedInputDataContainerFacade);

            return dataDefinitionFilter;
        }

        private void InitModuleHost(
            EventAggregator eventAggregator,
            LicenseProvider licenseProvider,
            DataDefinitionFilter dataDefinitionFilter,
            CalculationDefinitionFilter calculationDefinitionFilter,
            PluginModuleInfoContainer pluginModuleInfoContainer)
        {
            // The content provider and the module host are not registered themselves; they can be
            // reached only through the moduleHostProvider registered at the end.
            var moduleHostContentProvider = new ModuleHostContentProvider(
                eventAggregator.GetEvent<ProjectChangedEvent>(),
                dataDefinitionFilter);
            moduleHostContentProvider.Init();

            var reportProducerFactory = new ReportProducerFactory();

            var moduleHost = new ModuleHost(moduleHostContentProvider, reportProducerFactory);

            var calculationHostFactory = new CalculationHostFactory(calculationDefinitionFilter, licenseProvider, eventAggregator);
            var crossModuleUseChecker = new CrossModuleUseChecker();

            var moduleHostProvider = new ModuleHostProvider(
                pluginModuleInfoContainer.LicensedAndActiveModules,
                moduleHost,
                calculationHostFactory,
                crossModuleUseChecker);
            moduleHostProvider.Init();
            ServiceContainer.Register(moduleHostProvider);
        }

        /// <summary>
        /// Registers the group filter under IGroupDefinitionFilter and builds the group slots from
        /// its Definitions. The slots are seeded with the current project's groups, if a project
        /// version exists.
        /// </summary>
        private IGroupDefinitionFilter InitModuleGroups(
            EventAggregator eventAggregator,
            IProjectManager projectManager,
            PluginModuleInfoContainer pluginModuleInfoContainer)
        {
            var groupDefinitionFilter =
                   new GroupDefinitionFilter(
                       pluginModuleInfoContainer.LicensedAndActiveModules);
            groupDefinitionFilter.Init();
            ServiceContainer.Register<IGroupDefinitionFilter>(
                groupDefinitionFilter);

            var groupSlotContainer = new GroupSlotContainer(
                groupDefinitionFilter.Definitions,
                eventAggregator.GetEvent<ProjectChangedEvent>());
            // For example, when no project version is current yet, Init receives null instead of a
            // group collection.
            var groups = projectManager.CurrentProjectVersion == null
                             ? null
                             : projectManager.CurrentProjectVersion.Groups;
            groupSlotContainer.Init(groups);
            ServiceContainer.Register(groupSlotContainer);
            return groupDefinitionFilter;
        }

        private void InitModuleOutput(
            PluginModuleInfoContainer pluginModuleInfoContainer)
        {
            // All three output filters are built from the same LicensedAndActiveModules
            // collection.
            var reportDefinitionFilter =
                new ReportDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            reportDefinitionFilter.Init();
            ServiceContainer.Register(reportDefinitionFilter);

            var tableDefinitionFilter =
                new TableDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            tableDefinitionFilter.Init();
            ServiceContainer.Register(tableDefinitionFilter);

            var clusterDefinitionFilter =
                new ClusterDefinitionFilter(
                    pluginModuleInfoContainer.LicensedAndActiveModules);
            clusterDefinitionFilter.Init();
            ServiceContainer.Register(clusterDefinitionFilter);
        }

        private void InitModuleReport(EventAggregator eventAggregator, bool enableFloorPlans)
        {
            var imageProducerFactory =
                new ImageProducerFactory(
                    eventAggregator.GetEvent<ProjectClosingEvent>(),
                    eventAggregator.GetEvent<ProjectChangedEvent>());
            // enableFloorPlans from Initialize is used only here.
            imageProducerFactory.Init(enableFloorPlans);
            ServiceContainer.Register<IImageProducerFactory>(
                imageProducerFactory);

            var documentPartFactory = new DocumentPartFactory(new ImageSupport());
            ServiceContainer.Register<IDocumentPartFactory>(documentPartFactory);
        }
    }
}
