/*
 * Exercises the console presenter against a real NHibernate model manager. The constructor
 * registers settings, the session factory, the event aggregator, the project manager, the ORM
 * utility, the model manager and a consistency guard in the static service locator. It then builds
 * the presenter over a view that records every message. One test saves a newly created project,
 * reopens it through the presenter and saves a copy. The other opens a plain text file and expects
 * a single message and no open project. Because the container is static, each instance empties it
 * on construction and again on disposal.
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
using Gardavik.NuoGui.DataAccess;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DataAccess.ModelManager;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Plugin.Framework;
using Xunit;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

namespace Gardavik.Elements.Presenters.Console.Tests
{
    /// <summary>
    /// The presenter opening, creating and saving projects through the model manager, wired as the program's container initializer does.
    /// </summary>
    public class ConsolePresenterTests : IDisposable
    {
        /// <summary>
        /// A new GUID-named folder for each test instance keeps the projects and temp files of
        /// separate tests apart; Dispose deletes it recursively.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "con" + Guid.NewGuid().ToString("N"));
        private readonly NHibernateModelManager _modelManager;
        private readonly ConsolePresenter _presenter;
        private readonly List<string> _messages = new List<string>();

        public ConsolePresenterTests()
        {
            // The temp subfolder must exist before it is registered as TempLocation; ClimateFiles
            // points at the test folder itself.
            Directory.CreateDirectory(Path.Combine(_folder, "temp"));
            var container = ServiceLocator.Container;
            // Clears anything an earlier test left in the shared static container before this
            // test's services are registered.
            container.ReleaseAll();
            container.Register(new ApplicationSettings(new NameValueCollection { { "TempLocation", Path.Combine(_folder, "temp") }, { "ClimateFiles", _folder } }));
            container.Register(UserSettings.Default);
            container.Register(new PersistEditLock());
            container.Register(UndoRedoManager.Instance.CurrentArea);
            var configurationBuilder = new ConfigurationBuilder { ActiveComponentSetting = ActiveComponentSetting.Instance, MappingsAssembly = typeof(Project).Assembly };
            container.Register(new SessionFactoryFactory(configurationBuilder.Build()));
            var eventAggregator = new EventAggregator();
            container.Register(eventAggregator);
            var projectManager = new ProjectManager(eventAggregator);
            container.Register<IProjectManager>(projectManager);
            container.Register<IOrmUtility>(new NHibernateUtility());
            // Kept in a field so that tests can create and save projects directly, without going
            // through the presenter.
            _modelManager = new NHibernateModelManager(projectManager) { PreLoadProjects = true };
            container.Register<IModelManager>(_modelManager);
            // The guard listens to project change events and has no group definitions to check
            // against.
            var guard = new ProjectConsistencyGuard(eventAggregator.GetEvent<Gardavik.Elements.Operations.ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            container.Register<IProjectConsistencyGuard>(guard);
            _presenter = new ConsolePresenter(new RecordingView(_messages), new UserLoggingAppender(), eventAggregator, _modelManager, null, null);
        }

        public void Dispose()
        {
            // Closes any project a test left open before the presenter is disposed, the container
            // is emptied and the folder is deleted.
            _presenter.CloseProject();
            _presenter.Dispose();
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AnOpenedProjectIsSavedUnderAnotherName()
        {
            var original = Path.Combine(_folder, "project.vp");
            // Creates and saves the source project through the model manager, then closes it, so
            // that the presenter's OpenProject has to read it from disk.
            _modelManager.SaveProjectAs(_modelManager.CreateProject(new NewProjectData()), original, true);
            _modelManager.CloseProject();

            Assert.NotNull(_presenter.OpenProject(original));
            var copy = Path.Combine(_folder, "copy.vp");
            _presenter.SaveProject(copy);
            _presenter.CloseProject();

            // The name comes from NewProjectData, so reading "School" back from the copy shows the
            // content survived the save under another name. An empty message list means no step
            // reported a problem.
            Assert.Equal("School", _presenter.OpenProject(copy).Name);
            Assert.Empty(_messages);
        }

        [Fact]
        public void AFileThatIsNoProjectIsReportedAndLeavesNoProjectOpen()
        {
            var text = Path.Combine(_folder, "notes.vp");
            File.WriteAllText(text, "no project");

            // For content that is no project, OpenProject returns null, CurrentProject stays null
            // and exactly one message is shown.
            Assert.Null(_presenter.OpenProject(text));
            Assert.Null(_presenter.CurrentProject);
            Assert.Contains("geen geldig projectbestand", Assert.Single(_messages));
        }

        private class RecordingView : IConsoleView
        {
            private readonly List<string> _messages;

            public RecordingView(List<string> messages)
            {
                _messages = messages;
            }

            /// <summary>
            /// Both overloads store only the text and drop the levels, so the tests assert on
            /// wording alone.
            /// </summary>
            public void ShowMessage(string message, ProblemLevel problemLevel, AttentionLevel attentionLevel) => _messages.Add(message);

            public void ShowMessage(string message, ProblemLevel problemLevel) => _messages.Add(message);
        }

        private class NewProjectData : INewProjectData
        {
            public string Name => "School";
            public string ReferenceNumber => "R-17";
            public string Description => "Primary school";
            public ICollection<UsedPluginModuleInfo> UsedPluginModules { get; } = new List<UsedPluginModuleInfo>();
            public ICollection<HighlightedPluginModuleInfo> HighlightedPluginModules { get; } = new List<HighlightedPluginModuleInfo>();
        }

        /// <summary>
        /// A group definition filter with an empty list, whose lookups always return null.
        /// </summary>
        private class NoGroupDefinitions : IGroupDefinitionFilter
        {
            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; } = new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>());

            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => null;

            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => null;
        }
    }
}
