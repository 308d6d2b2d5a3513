/*
 * Builds a test fixture that fills the shared static service container with the program's
 * services, makes a small project current, and opens screens on a real WinForms form. The
 * constructor registers settings that point every folder at a fresh temp folder, then the module
 * container, whose LicensedAndActiveModules feeds each definition filter, and sets the project
 * last. Later services take earlier ones as constructor arguments, so the order of steps matters.
 * Tests shape the project with Activate, AddRoom, Edit or Climate and show a screen with Open,
 * which first closes any open screen. Every instance shares the static container and undo manager,
 * so test parallelization is turned off.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Tests;
using Gardavik.Elements.Config;
using Gardavik.Elements.Main.Shared;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DataAccess;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.Elements.Views;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.Plugin.Host;
using Moq;
using Xunit;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectClosingEvent = Gardavik.Elements.Operations.ProjectClosingEvent;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using VariantManager = Gardavik.Elements.Operations.VariantManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// The program's container as its container initializer fills it (no licence: Demo), a small project made current,
    /// and a screen opened on a form as the main window's child form opens it.
    /// </summary>
    public sealed class ScreenHost : IDisposable
    {
        /// <summary>
        /// One aggregator is shared by every service registered below, so events raised by one
        /// reach the others.
        /// </summary>
        public readonly EventAggregator Events = new EventAggregator();
        /// <summary>
        /// Taken from the singleton undo manager; the constructor clears its history so each
        /// fixture starts with no undo steps.
        /// </summary>
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        public readonly ProjectManager ProjectManager;
        /// <summary>The program's settings, as its config file gives them; a test may change one.</summary>
        public readonly NameValueCollection Settings;
        /// <summary>
        /// A unique folder per instance ("N" gives 32 hex digits without dashes), used by every
        /// folder setting and by Climate; Dispose deletes it recursively.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "screens" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Activate can switch modules on and Dispose can dispose it.
        /// </summary>
        private readonly PluginModuleInfoContainer _modules;
        /// <summary>
        /// The form of the open screen, or null when none is open.
        /// </summary>
        private Form _form;

        /// <param name="licensed">The program's host and native modules, every one licensed by the test's own licence
        /// answer (otherwise none: Demo).</param>
        public ScreenHost(bool licensed = false)
        {
            // Must exist before the settings point at it; Climate writes here and Dispose removes
            // it.
            Directory.CreateDirectory(_folder);
            var container = ServiceLocator.Container;
            // Drops whatever an earlier fixture registered in the static container, so nothing
            // resolved later comes from another test.
            container.ReleaseAll();
            // The assignment inside the argument keeps the same collection in Settings; engine
            // folders resolve through Engines, every other folder is the temp folder.
            container.Register(new ApplicationSettings(Settings = new NameValueCollection { { "TempLocation", _folder }, { "ClimateFiles", _folder }, { "LocalApplicationFolder", _folder }, { "PluginFolder", _folder }, { "SampleFilesFolder", _folder }, { "GeometryExportCalculationEngineFolder", Path.Combine(Engines, "VA114gmW") }, { "BuildingSimulationEngineFolder", Path.Combine(Engines, "VA114abW") }, { "HeatTransferCoefficientConvectionIncreasedForPcm", "5" }, { "MaxNumRoomsForDetailedOutput", "10" }, { "ReportGenerationType", "Sequential" }, { "PhaseChangeMaterialDataPath", Path.Combine(_folder, "pcm.json") } }));
            container.Register(UserSettings.Default);
            container.Register(Events);
            container.Register(new PersistEditLock());
            container.Register<OperationInfoBase>(new ApplicationOperationInfo());
            container.Register(new DisplayControlSettings(Events));
            container.Register(Area);
            Area.ClearHistory();
            ProjectManager = new ProjectManager(Events);
            container.Register<IProjectManager>(ProjectManager);
            container.Register<IOrmUtility>(new NHibernateUtility());
            container.Register(ProjectManager);
            var variantManager = new VariantManager(Events);
            variantManager.Init();
            container.Register(variantManager);
            var cache = new BuildingPartConstructionCache();
            container.Register<IBuildingPartConstructionCache>(cache);
            // The monitor is neither kept nor registered; it is only initialised with the area,
            // the two events and the cache registered just above.
            new GeometryChangedMonitor(Area, Events.GetEvent<ProjectChangedEvent>(), Events.GetEvent<GeometryRecalculationEvent>(), cache).Init();

            // The real provider with a loader given null, which the class comment calls Demo.
            var licenseProvider = new LicenseProvider(new LicenseLoader(null));
            if (licensed)
            {
                // CallBase keeps every other member on the real provider; only the module licence
                // type (Full for any id) and the Calculate allowance are overridden.
                var answer = new Mock<LicenseProvider>(new LicenseLoader(null)) { CallBase = true };
                answer.Setup(l => l.GetModuleLicenseType(It.IsAny<Guid>())).Returns(ModuleLicenseType.Full);
                answer.Setup(l => l.CheckActivityAllowance(Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity.Calculate)).Returns(true);
                licenseProvider = answer.Object;
            }
            container.Register(licenseProvider);
            // Built with the provider, which is itself initialised with this container only after
            // the module info container exists.
            _modules = new PluginModuleInfoContainer(Events.GetEvent<ProjectChangedEvent>(), licenseProvider, Area);
            // Unlicensed, host and native modules come from mocks with default answers; licensed,
            // the real providers supply them, and plugins come from the plugin folder either way.
            _modules.Init(licensed ? new HostModuleInfoProvider() : Mock.Of<IHostModuleInfoProvider>(), licensed ? new NativeModuleInfoProvider() : Mock.Of<INativeModuleInfoProvider>(), new PluginInfoProvider());
            container.Register(_modules);
            var moduleInfo = new ModuleInfoContainer(_modules, Events.GetEvent<CalculationModuleInfoChangedEvent>());
            moduleInfo.Init();
            container.Register(moduleInfo);
            licenseProvider.Init(_modules);
            var calculationHandler = new ModuleCalculationHandler(Events, null);
            calculationHandler.Init();
            container.Register(calculationHandler);
            // Each definition filter reads the same LicensedAndActiveModules and is initialised
            // before it is registered and before its Definitions feed later objects.
            var aspects = new AspectDefinitionFilter(_modules.LicensedAndActiveModules);
            aspects.Init();
            container.Register(aspects);
            var data = new DataDefinitionFilter(_modules.LicensedAndActiveModules);
            data.Init();
            container.Register(data);
            container.Register<ISimplifiedInputDataContainerFacade>(new SimplifiedInputDataContainerFacade(data));
            // Built from the data filter rather than the modules, so it follows data.Init.
            var members = new MemberDefinitionFilter(data);
            members.Init();
            container.Register(members);
            var results = new ResultDefinitionFilter(_modules.LicensedAndActiveModules);
            results.Init();
            container.Register(results);
            var settings = new SettingsDefinitionFilter(_modules.LicensedAndActiveModules);
            settings.Init();
            container.Register(settings);
            var calculations = new CalculationDefinitionFilter(_modules.LicensedAndActiveModules);
            calculations.Init();
            container.Register(calculations);
            var content = new ModuleHostContentProvider(Events.GetEvent<ProjectChangedEvent>(), data);
            content.Init();
            var hosts = new ModuleHostProvider(_modules.LicensedAndActiveModules, new ModuleHost(content, new Gardavik.Elements.Views.Plugin.ReportProducerFactory()),
                new CalculationHostFactory(calculations, licenseProvider, Events), new CrossModuleUseChecker());
            hosts.Init();
            container.Register(hosts);
            // Needs aspects.Definitions, so it follows aspects.Init.
            var templates = new AspectTemplateContainer(aspects.Definitions, Events.GetEvent<ProjectChangedEvent>());
            templates.Init();
            container.Register(templates);
            var groups = new GroupDefinitionFilter(_modules.LicensedAndActiveModules);
            groups.Init();
            container.Register<IGroupDefinitionFilter>(groups);
            var guard = new ProjectConsistencyGuard(Events.GetEvent<ProjectChangedEvent>(), groups);
            guard.Init();
            container.Register<IProjectConsistencyGuard>(guard);
            var imageProducers = new ImageProducerFactory(Events.GetEvent<ProjectClosingEvent>(), Events.GetEvent<ProjectChangedEvent>());
            imageProducers.Init(true);
            container.Register<IImageProducerFactory>(imageProducers);
            var reports = new ReportDefinitionFilter(_modules.LicensedAndActiveModules);
            reports.Init();
            container.Register(reports);
            var tables = new TableDefinitionFilter(_modules.LicensedAndActiveModules);
            tables.Init();
            container.Register(tables);
            var clusters = new ClusterDefinitionFilter(_modules.LicensedAndActiveModules);
            clusters.Init();
            container.Register(clusters);
            container.Register<IDocumentPartFactory>(new Gardavik.Elements.Views.Plugin.DocumentPartFactory(new ImageSupport()));
            // The framework items of the licensed and active modules, as the main window's container initializer lists them.
            var actions = new ActionDefinitionFilter(_modules.LicensedAndActiveModules);
            actions.Init();
            container.Register(actions);
            var flows = new FlowVisualizationDefinitionFilter(_modules.LicensedAndActiveModules);
            flows.Init();
            container.Register(flows);
            // Gathers the definitions of the filters above, all already initialised, into one
            // framework item filter.
            var items = new FrameworkItemFilter();
            items.Init(actions.Definitions);
            items.Init(flows.Definitions);
            items.Init(tables.Definitions);
            items.InitForAspectTemplates(aspects.Definitions);
            items.InitForAppliedAspect(aspects.Definitions);
            items.InitForControlReport(reports.Definitions);
            items.InitForFormattedReport(reports.Definitions);
            items.Init(groups.Definitions);
            items.Init(clusters.Definitions);
            container.Register(items);
            // Set last, so every service that takes the project-changed event is already
            // registered and initialised when it fires.
            ProjectManager.CurrentProject = new Project { Name = "House" };
        }

        /// <summary>
        /// Reads the version of the current project, which the constructor sets.
        /// </summary>
        public ProjectVersion Version => ProjectManager.CurrentProjectVersion;

        /// <summary>
        /// Four levels above the test output, then bin/Engines: an output of repo/tests/X/bin/Debug
        /// resolves to repo/bin/Engines.
        /// </summary>
        private static string Engines => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Engines"));

        /// <summary>
        /// Activates the host modules and a licensed native module, as the new project's module selection does.
        /// </summary>
        public void Activate(CalculationModuleType module)
        {
            // ToList takes a snapshot so the loop does not enumerate Items while ActivateModule
            // runs.
            foreach (var hostModule in _modules.Items.OfType<HostModuleInfo>().ToList())
            {
                _modules.ActivateModule(hostModule.Id);
            }
            // Fails the test at once when no native module of that type is known, instead of
            // activating an unknown id.
            Assert.True(_modules.TryGetNativeModuleId(module, out var id));
            _modules.ActivateModule(id);
        }

        /// <summary>
        /// Opens the screen as MdiChildForm does: created in edit mode (or from its information, or bare), Init, placed
        /// on the child form, handed the project settings, shown and updated.
        /// </summary>
        public T Open<T>(string id = null, Type modelObjectType = null) where T : UserControl
        {
            // Only one screen is open at a time; the previous one is de-initialised and its form
            // disposed first.
            Close();
            var type = typeof(T);
            // Constructors are tried in order: input mode (given Edit), then
            // UserControlInformation (id defaulting to the type's name), then parameterless; a
            // type with none of these makes Activator throw.
            var control = type.GetConstructor(new[] { typeof(ComponentInputModeType) }) != null
                ? (T)Activator.CreateInstance(type, ComponentInputModeType.Edit)
                : type.GetConstructor(new[] { typeof(UserControlInformation) }) != null
                    ? (T)Activator.CreateInstance(type, new UserControlInformation(id ?? type.Name, modelObjectType))
                    : (T)Activator.CreateInstance(type);
            control.Dock = DockStyle.Fill;
            (control as ViewBase)?.Init();
            _form = new Form { Width = 1024, Height = 768 };
            _form.Controls.Add(control);
            (control as ViewComponentBase)?.SetProjectSettings(Version.Settings);
            // A fault while the screen loads goes to the application's thread-exception handler, not to the caller.
            Exception fault = null;
            // Keeps only the first fault, so the rethrown exception is the earliest one.
            ThreadExceptionEventHandler handler = (sender, e) => fault = fault ?? e.Exception;
            Application.ThreadException += handler;
            try
            {
                _form.Show();
                (control as ViewComponentBase)?.UpdateView();
                // Pumps pending messages so load handlers and posted work run while the handler is
                // still attached.
                Application.DoEvents();
            }
            finally
            {
                // In finally so the handler is removed even when Show or UpdateView throws.
                Application.ThreadException -= handler;
            }
            if (fault != null)
            {
                // Rethrows with the original stack trace, so the test fails with the screen's own
                // exception.
                ExceptionDispatchInfo.Capture(fault).Throw();
            }
            return control;
        }

        /// <summary>
        /// The default climate file: its summary and a year of hourly weather, warm by day, in the climate folder.
        /// </summary>
        public ClimateSummary Climate()
        {
            // Written as XML named after Id, beside the data file named by BaseFileName, in the
            // folder that the ClimateFiles setting gives.
            var summary = new ClimateSummary { Id = "ra2008t1", Name = "Test year", BaseFileName = "ra2008t1.dat", Latitude = 52.1, PeriodStart = new DateTime(1964, 1, 1), PeriodLength = 366 };
            using (var file = File.Create(Path.Combine(_folder, summary.Id + ".xml")))
            {
                new XmlSerializer(typeof(ClimateSummary)).Serialize(file, summary);
            }
            // One line per hour, 366*24 = 8784 lines: day as yyyyMMdd, hour, temperature, 70,
            // radiation. Temperature 15 + 8 sin((hour-9)π/12) gives 23 at hour 15 and 7 at hour 3;
            // radiation is clipped at zero, so 600 at hour 12 and 0 from hour 18 through hour 6.
            File.WriteAllLines(Path.Combine(_folder, summary.BaseFileName), Enumerable.Range(0, 366 * 24).Select(h => new DateTime(1964, 1, 1).AddHours(h))
                .Select(t => $"{t:yyyyMMdd} {t.Hour} {15 + 8 * Math.Sin((t.Hour - 9) * Math.PI / 12)} 70 {Math.Max(0, 600 * Math.Sin((t.Hour - 6) * Math.PI / 12))}"));
            return summary;
        }

        /// <summary>
        /// The first control of type T (and name, when given) below the parent.
        /// </summary>
        public static T Find<T>(Control parent, string name = null) where T : Control =>
            parent.Controls.Cast<Control>().Select(c => c is T t && (name == null || c.Name == name) ? t : Find<T>(c, name)).FirstOrDefault(c => c != null);

        /// <summary>
        /// A change to the model in one undo step, as the screens and wizards make them.
        /// </summary>
        public void Edit(string name, Action change)
        {
            // Start opens a step that Commit closes; if change throws, Commit is skipped and
            // disposing the started step ends it.
            using (Area.Start(name))
            {
                change();
                Area.Commit();
            }
        }

        /// <summary>
        /// A box-shaped room added to the geometry as the geometry wizard adds a rectangular room.
        /// </summary>
        public Room AddRoom(string name, double width = 5, double depth = 4, double height = 3)
        {
            var geometry = Version.Geometry;
            // Two undo steps, box first and name second, so one undo leaves an unnamed room. Every
            // box starts at 0,0.
            var cell = new Cell(geometry);
            Edit("Geometry wizard", () => Box.Add(geometry, cell, 0, 0, width, depth, height));
            Edit("Name", () => cell.Room.Name = name);
            return cell.Room;
        }

        /// <summary>
        /// Closes the open screen, as the main window closes its current tab before it opens another.
        /// </summary>
        private void Close()
        {
            if (_form != null)
            {
                // Only views placed directly on the form are de-initialised, before the form is
                // disposed.
                foreach (var view in _form.Controls.OfType<ViewBase>())
                {
                    view.DeInit();
                }
                _form.Dispose();
                _form = null;
            }
        }

        public void Dispose()
        {
            // Closes the screen while the project and services still exist, then clears the
            // project, disposes the modules, empties the container and deletes the temp folder
            // with everything Climate wrote.
            Close();
            ProjectManager.CurrentProject = null;
            _modules.Dispose();
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(_folder, true);
        }
    }
}
