/*
 * Tests the main window presenter against a mock window, a real project and model manager, and a
 * file folder of its own. The constructor clears the static ServiceLocator container and registers
 * settings, events, the session factory, the project manager, the model manager and the
 * consistency guard. Only then is the presenter built and initialised, so each test starts from a
 * fresh registry; Dispose releases it again and deletes the folder. The container and
 * UndoRedoManager.Instance are static, so tests in this assembly run one at a time. Projects are
 * saved through the model manager and then opened through the presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views;
using Gardavik.NuoGui.DataAccess.ModelManager;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.DataAccess;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Gui.ActivationView;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;
using Gardavik.Elements.Presenters;
using log4net.Core;
using Moq;
using Xunit;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Presenters.Gui.Tests
{
    /// <summary>
    /// The main window's presenter wired as the program's container initializer does, with a mock window; no licence is
    /// activated, so the licence server refuses the login and the program runs as Demo.
    /// </summary>
    public class MdiParentViewPresenterTests : IDisposable
    {
        // Not under the temporary folder, whose files the recent-files list never records.
        private readonly string _folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gui" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saves and closes the files the tests later open; PreLoadProjects is set to true when it
        /// is built.
        /// </summary>
        private readonly NHibernateModelManager _modelManager;
        private readonly ProjectManager _projectManager;
        /// <summary>
        /// This is the current area of the static undo manager. It goes into the container and to
        /// the presenter, and tests commit changes through it so the presenter sees the project as
        /// changed.
        /// </summary>
        private readonly UndoRedoArea _area = UndoRedoManager.Instance.CurrentArea;
        private readonly Mock<IMdiParentView> _view = new Mock<IMdiParentView>();
        /// <summary>
        /// Starts empty. The mock window returns it as its recent-projects list, so whatever the
        /// presenter records can be read here.
        /// </summary>
        private readonly MruFiles _recentFiles = new MruFiles(new string[0]);
        /// <summary>
        /// No licence is loaded into it, so the login fails and the licence type stays Demo.
        /// </summary>
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Passed to the presenter; the errors-log test appends events to it directly.
        /// </summary>
        private readonly UserLoggingAppender _appender = new UserLoggingAppender();
        private readonly MdiParentViewPresenter _presenter;

        public MdiParentViewPresenterTests()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "temp"));
            var container = ServiceLocator.Container;
            // Drops whatever an earlier test instance registered, since the container outlives
            // each instance.
            container.ReleaseAll();
            // Temporary files, climate files and local application data all go under this test's
            // own folder, which Dispose deletes.
            var applicationSettings = new ApplicationSettings(new NameValueCollection { { "TempLocation", Path.Combine(_folder, "temp") }, { "ClimateFiles", _folder }, { "LocalApplicationFolder", _folder }, { "UseProjectParallelLoading", "False" } });
            container.Register(applicationSettings);
            container.Register(UserSettings.Default);
            container.Register<OperationInfoBase>(new ApplicationOperationInfo());
            container.Register(new PersistEditLock());
            container.Register(_area);
            container.Register(new SessionFactoryFactory(new ConfigurationBuilder { ActiveComponentSetting = ActiveComponentSetting.Instance, MappingsAssembly = typeof(Project).Assembly }.Build()));
            var events = new EventAggregator();
            container.Register(events);
            _projectManager = new ProjectManager(events);
            container.Register<IProjectManager>(_projectManager);
            container.Register<IOrmUtility>(new NHibernateUtility());
            _modelManager = new NHibernateModelManager(_projectManager) { PreLoadProjects = true };
            container.Register<IModelManager>(_modelManager);
            // The guard listens to the project-changed event of the same aggregator and uses an
            // empty group definition list; Init runs before it is registered.
            var guard = new ProjectConsistencyGuard(events.GetEvent<Gardavik.Elements.Operations.ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            container.Register<IProjectConsistencyGuard>(guard);

            // LicenseLoader is given null, so no licence is read.
            _licenseProvider = new LicenseProvider(new LicenseLoader(null));
            var modules = new Mock<IModuleInfoContainer>();
            // The licence check is given one installed module, listed by code and caption.
            modules.Setup(m => m.InstalledModulesForLicenseCheck).Returns(new Dictionary<string, string> { { "EPG", "Energy performance" } });
            _licenseProvider.Init(modules.Object);

            _view.Setup(v => v.MruProjects).Returns(_recentFiles);
            _view.Setup(v => v.ErrorsLogView).Returns(Mock.Of<IErrorsLogView>());
            _view.Setup(v => v.SaveReminderDialogView).Returns(Mock.Of<ISaveReminderDialogView>());
            // Any caption gets a disposable mock, so disposing the indicator does nothing.
            _view.Setup(v => v.GetActivityIndicator(It.IsAny<string>())).Returns(Mock.Of<IDisposable>());
            // Title is kept as a real property, so tests can read what the presenter last set.
            _view.SetupProperty(v => v.Title);
            // Built after every mock setup, because Init, which runs next, already performs the
            // licence login and calls the view, as the Demo test shows without any further action.
            _presenter = new MdiParentViewPresenter(_view.Object, applicationSettings, UserSettings.Default, events, _appender, _area,
                _modelManager, new ModuleCalculationHandler(events, null), _projectManager, null, _licenseProvider, Mock.Of<IIdpLicenseServer>());
            _presenter.Init();
        }

        /// <summary>
        /// Disposes the presenter before clearing the container, then deletes the folder with every
        /// file the test wrote.
        /// </summary>
        public void Dispose()
        {
            _presenter.Dispose();
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Writes a one-room project named House to house.vp and closes it, so the presenter starts
        /// with no project open; returns the path.
        /// </summary>
        private string SaveHouse()
        {
            var project = _modelManager.CreateProject(new NewProjectData());
            project.CurrentProjectVersion.Rooms.Add(new Room { Name = "Kitchen" });
            var filePath = Path.Combine(_folder, "house.vp");
            _modelManager.SaveProjectAs(project, filePath, true);
            _modelManager.CloseProject();
            return filePath;
        }

        [Fact]
        public void ANewProjectFromTheWizardIsBoundWithoutAFileName()
        {
            // The project is built from the wizard data alone, so it has no file name yet and the
            // title shows its name, "House".
            var project = _presenter.CreateProject(new NewProjectData());

            Assert.True(_presenter.ProjectIsActive);
            Assert.Same(project, _projectManager.CurrentProject);
            Assert.Equal("", _presenter.CurrentFileName);
            Assert.Equal("House", _view.Object.Title);
            _view.Verify(v => v.BindProject(), Times.Once);
        }

        [Fact]
        public void AnOpenedProjectFileIsBoundAndBecomesARecentFile()
        {
            var filePath = SaveHouse();

            // Open reads the file back, so the room saved by SaveHouse must be present.
            Assert.True(_presenter.Open(filePath));

            Assert.Equal(filePath, _presenter.CurrentFileName);
            Assert.Equal("Kitchen", Assert.Single(_projectManager.CurrentProjectVersion.Rooms).Name);
            Assert.Contains(filePath, _recentFiles.GetFileList());
            _view.Verify(v => v.BindProject(), Times.Once);
            _view.Verify(v => v.OpenDefaultForm(), Times.Once);
        }

        [Fact]
        public void ClosingAChangedProjectThatCannotBeSavedAsksFirstAndKeepsItWhenTheUserDeclines()
        {
            _presenter.Open(SaveHouse());
            // Committing the rename in an undo area marks the project as changed.
            using (_area.Start("Rename"))
            {
                _projectManager.CurrentProject.Name = "Villa";
                _area.Commit();
            }

            // AskForConfirmation returns false until it is set up otherwise, so the first close is
            // declined and the project stays open.
            Assert.False(_presenter.CloseProject());
            Assert.True(_presenter.ProjectIsActive);
            _view.Verify(v => v.AskForConfirmation(It.IsAny<string>()), Times.Once);

            _view.Setup(v => v.AskForConfirmation(It.IsAny<string>())).Returns(true);
            // Once the user confirms, the project closes and the title is cleared; in Demo no save
            // is offered first.
            Assert.True(_presenter.CloseProject());
            Assert.False(_presenter.ProjectIsActive);
            Assert.Equal(string.Empty, _view.Object.Title);
            _view.Verify(v => v.AskForSaveProjectBecauseOfChanges(), Times.Never);
        }

        [Fact]
        public void ARefusedLoginLeavesTheProgramInDemoWithTheDemoDisclaimer()
        {
            // No action is needed, because Init in the constructor already ran the refused login.
            Assert.Equal(LicenseType.Demo, _licenseProvider.LicenseType);
            Assert.Equal(DisclaimerType.Demo, _presenter.DisclaimerType);
            _view.Verify(v => v.ShowDeactivateLicenses(false));
        }

        [Fact]
        public void WhenTheDisclaimerIsNotAcceptedSavingIsRefusedAndNothingIsWritten()
        {
            var filePath = SaveHouse();
            _presenter.Open(filePath);
            var written = File.GetLastWriteTimeUtc(filePath);

            // The mocked disclaimer form is never accepted, so Save returns false and the file
            // keeps its last write time.
            Assert.False(_presenter.Save(false));

            _view.Verify(v => v.ShowDisclaimerLicenseForm(), Times.Once);
            Assert.Equal(written, File.GetLastWriteTimeUtc(filePath));
            Assert.True(_presenter.ProjectIsActive);
        }

        [Fact]
        public void TheErrorsLogOpensForAnErrorGetsFocusForAWarningAndStaysPutForAMessage()
        {
            // Each event carries the level's name as its message.
            void Log(Level level) => _appender.DoAppend(new LoggingEvent(GetType(), null, "test", level, level.Name, null));

            Log(Level.Info);
            // The appender's error handler holds no exception, so appending the message did not
            // fail.
            Assert.Null(((log4net.Util.OnlyOnceErrorHandler)_appender.ErrorHandler).Exception);
            _view.Verify(v => v.ShowView(It.IsAny<IView>()), Times.Never);
            _view.Verify(v => v.FocusView(It.IsAny<IView>()), Times.Never);

            // A warning brings the log view to the front without opening it.
            Log(Level.Warn);
            _view.Verify(v => v.FocusView(It.IsAny<IView>()), Times.Once);

            Log(Level.Error);
            // An error opens the log view.
            _view.Verify(v => v.ShowView(It.IsAny<IView>()), Times.Once);
        }

        /// <summary>
        /// A group definition filter with no definitions; both lookups return null.
        /// </summary>
        private class NoGroupDefinitions : IGroupDefinitionFilter
        {
            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; } = new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>());
            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => null;
            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => null;
        }

        /// <summary>
        /// Fixed wizard data. Its name, "House", is the title the tests expect, and both module
        /// lists are empty.
        /// </summary>
        private class NewProjectData : INewProjectData
        {
            public string Name => "House";
            public string ReferenceNumber => "H-1";
            public string Description => "Terraced house";
            public ICollection<UsedPluginModuleInfo> UsedPluginModules { get; } = new List<UsedPluginModuleInfo>();
            public ICollection<HighlightedPluginModuleInfo> HighlightedPluginModules { get; } = new List<HighlightedPluginModuleInfo>();
        }
    }
}
