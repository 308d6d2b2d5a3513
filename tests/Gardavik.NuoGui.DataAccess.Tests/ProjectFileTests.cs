/*
 * Runs whole save and open cycles through NHibernateModelManager, with services registered in the
 * shared ServiceLocator container. It then checks that project content and version handling
 * survive the round trip through the file. Every test resets the container in its constructor and
 * again in Dispose, and each works in its own temp folder. SaveSchool writes a fixed project that
 * AssertSchool checks field by field. SetFileVersion rewrites the active version row so the
 * upgrade and refusal paths of projects and central libraries can be reached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DataAccess.ModelManager;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using Xunit;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.DataAccess.Tests
{
    /// <summary>
    /// Saves and opens project files through the model manager, wired as the program's container initializer does.
    /// </summary>
    public class ProjectFileTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance; it holds the temp location, the climate files setting and
        /// every saved file.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dat" + Guid.NewGuid().ToString("N"));
        private readonly NHibernateModelManager _modelManager;
        private readonly ProjectManager _projectManager;

        public ProjectFileTests()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "temp"));
            var container = ServiceLocator.Container;
            // Clears what an earlier test registered, since the container is static and shared.
            container.ReleaseAll();
            container.Register(new ApplicationSettings(new NameValueCollection { { "TempLocation", Path.Combine(_folder, "temp") }, { "ClimateFiles", _folder } }));
            container.Register(UserSettings.Default);
            container.Register(new PersistEditLock());
            container.Register(UndoRedoManager.Instance.CurrentArea);
            var configurationBuilder = new ConfigurationBuilder { ActiveComponentSetting = ActiveComponentSetting.Instance, MappingsAssembly = typeof(Project).Assembly };
            // Mappings come from the assembly that holds Project, and the built configuration
            // feeds the session factory.
            container.Register(new SessionFactoryFactory(configurationBuilder.Build()));
            var eventAggregator = new EventAggregator();
            container.Register(eventAggregator);
            // The project manager and the guard share this aggregator, so the guard receives the
            // ProjectChangedEvent from the same instance the manager uses.
            _projectManager = new ProjectManager(eventAggregator);
            container.Register<IProjectManager>(_projectManager);
            container.Register<IOrmUtility>(new NHibernateUtility());
            // Registered both as itself and as IModelManager, so either lookup finds this one
            // instance.
            _modelManager = new NHibernateModelManager(_projectManager) { PreLoadProjects = true };
            container.Register(_modelManager);
            container.Register<IModelManager>(_modelManager);
            var guard = new ProjectConsistencyGuard(eventAggregator.GetEvent<Gardavik.Elements.Operations.ProjectChangedEvent>(), new NoGroupDefinitions());
            // Init runs before the guard is registered; NoGroupDefinitions gives it no group
            // definitions.
            guard.Init();
            container.Register<IProjectConsistencyGuard>(guard);
        }

        public void Dispose()
        {
            // UserSettings.Default is static, so a central library path set by one test would
            // otherwise carry into the next.
            UserSettings.Default.CentralLibraryFilePath = string.Empty;
            // Closes any project a test left open before the services it relies on are released.
            _modelManager.CloseProject();
            ServiceLocator.Container.ReleaseAll();
            // Read-only files must be reset before the recursive delete.
            foreach (var file in Directory.GetFiles(_folder, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(_folder, true);
        }

        private string SaveSchool(string name)
        {
            var project = _modelManager.CreateProject(new NewProjectData());
            var version = project.CurrentProjectVersion;
            var building = new Building { NumberOfFloors = 3 };
            version.Buildings.Add(building);
            version.Rooms.Add(new Room { Name = "Classroom", RoomNumber = "1.01" });
            version.Rooms.Add(new Room { Name = "Hall", RoomNumber = "1.02" });
            version.BuildingParts.Add(new BuildingPart { Name = "Front wall", OpenableFraction = new Fraction(0.25) });
            var filePath = Path.Combine(_folder, name + ".vp");
            // Saves to name.vp in the test folder; the project is then closed, so the next open
            // starts from the file alone.
            _modelManager.SaveProjectAs(project, filePath, true);
            _modelManager.CloseProject();
            return filePath;
        }

        private static void AssertSchool(Project project)
        {
            Assert.Equal("School", project.Name);
            Assert.Equal("R-17", project.ProjectData.ReferenceNumber);
            var version = project.CurrentProjectVersion;
            Assert.Same(project, version.Project);
            var building = version.Buildings.Single();
            Assert.Equal(3, building.NumberOfFloors);
            // Rooms must come back in the order they were added.
            Assert.Equal(new[] { "Classroom 1.01", "Hall 1.02" }, version.Rooms.Select(x => x.Name + " " + x.RoomNumber).ToArray());
            // The building's rooms, sorted by name, must be the same rooms as the version's list.
            Assert.Equal(version.Rooms.ToArray(), building.GetRooms().OrderBy(x => x.Name).ToArray());
            var part = version.BuildingParts.Single();
            Assert.Equal("Front wall", part.Name);
            // Fraction is compared by value.
            Assert.Equal(new Fraction(0.25), part.OpenableFraction);
        }

        [Fact]
        public void ASavedProjectOpensAgainWithItsBuildingRoomsAndBuildingParts()
        {
            var filePath = SaveSchool("school");

            AssertSchool(_modelManager.OpenProject(filePath));
        }

        /// <summary>
        /// Rewrites the active version row of a saved file, as an older or newer program would have left it.
        /// </summary>
        private void SetFileVersion(string filePath, Version version)
        {
            var zipper = new ProjectFileZipper { FilePath = filePath };
            zipper.Extract(Path.Combine(_folder, "edit"));
            using (var connection = zipper.OpenDbConnection())
            using (var command = connection.CreateCommand())
            {
                // Only the active row (Actual = 1) gets the new numbers; older rows are left
                // alone.
                command.CommandText = string.Format("UPDATE Version SET Major = {0}, Minor = {1}, Build = {2}, Revision = {3} WHERE Actual = 1", version.Major, version.Minor, version.Build, version.Revision);
                command.ExecuteNonQuery();
            }
            zipper.Zip();
            zipper.RemoveExtractedFiles();
        }

        [Fact]
        public void AnOlderFileIsUpgradedOnOpeningAndKeepsABackupOfItsOldVersion()
        {
            var filePath = SaveSchool("old");
            var oldVersion = new Version(3, 12, 0, 8);
            SetFileVersion(filePath, oldVersion);

            AssertSchool(_modelManager.OpenProject(filePath));

            // The backup name appends an underscore, the old version and .backup to the file path,
            // here old.vp_3.12.0.8.backup.
            Assert.True(File.Exists(filePath + "_" + oldVersion + ".backup"));
            _modelManager.CloseProject();
            // The file on disk now carries CurrentVersion, so the second open needs no upgrade.
            Assert.Equal(ProjectFileUpdaterFactory.CurrentVersion, new ProjectFileInfo().GetVersion(new ProjectFileZipper { FilePath = filePath }));
            AssertSchool(_modelManager.OpenProject(filePath));
        }

        [Fact]
        public void OpeningAMissingFileOrOneThatIsNoProjectFileIsRefused()
        {
            Assert.Throws<FileNotFoundException>(() => _modelManager.OpenProject(Path.Combine(_folder, "missing.vp")));

            var text = Path.Combine(_folder, "notes.txt");
            File.WriteAllText(text, "no project");
            Assert.Throws<ArgumentException>(() => _modelManager.OpenProject(text));
            // A failed open leaves no current project.
            Assert.Null(_projectManager.CurrentProject);
        }

        /// <summary>
        /// Points the user setting at the file, expects the open to fail with a
        /// DiagnosticException, checks that no library was set, and returns the error key for
        /// comparison.
        /// </summary>
        private ErrorKey OpenCentralLibraryFails(string filePath)
        {
            UserSettings.Default.CentralLibraryFilePath = filePath;
            var exception = Assert.Throws<DiagnosticException>(() => _modelManager.OpenCentralLibrary());
            Assert.Null(_projectManager.CentralLibrary);
            return exception.LogEvent.Id;
        }

        private string SaveLibrary(string name, Version version)
        {
            var filePath = Path.Combine(_folder, name + ".vl");
            // A library is a saved project copied under the .vl extension and then given the
            // requested version.
            File.Copy(SaveSchool(name), filePath);
            SetFileVersion(filePath, version);
            return filePath;
        }

        [Fact]
        public void ACentralLibraryThatCannotBeOpenedIsReportedWithTheReason()
        {
            // The file-layer refusals reach the library as distinct keys: newer than the program,
            // and below the supported range.
            Assert.Equal(ErrorKey.Error_CentralLibraryDoesNotMatchSoftwareVersion, OpenCentralLibraryFails(SaveLibrary("newer", new Version(3, 13, 0, 0))));
            Assert.Equal(ErrorKey.Error_CentralLibraryIsNotUpToDate, OpenCentralLibraryFails(SaveLibrary("ancient", new Version(0, 9, 0, 3))));

            var readOnly = SaveLibrary("locked", new Version(3, 12, 0, 8));
            File.SetAttributes(readOnly, FileAttributes.ReadOnly);
            Assert.Equal(ErrorKey.Core_FileOperationNotPermitted, OpenCentralLibraryFails(readOnly));

            var text = Path.Combine(_folder, "notes.vl");
            File.WriteAllText(text, "no library");
            // A text file that is no library reports an invalid library version.
            Assert.Equal(ErrorKey.Info_InvalidLibraryVersion, OpenCentralLibraryFails(text));
        }

        /// <summary>
        /// Group filter with no definitions; both lookups always return null.
        /// </summary>
        private class NoGroupDefinitions : IGroupDefinitionFilter
        {
            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; } = new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>());

            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => null;

            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => null;
        }

        /// <summary>
        /// Fixed project data whose name and reference number AssertSchool expects; the plugin
        /// module lists are empty.
        /// </summary>
        private class NewProjectData : INewProjectData
        {
            public string Name => "School";
            public string ReferenceNumber => "R-17";
            public string Description => "Primary school";
            public ICollection<UsedPluginModuleInfo> UsedPluginModules { get; } = new List<UsedPluginModuleInfo>();
            public ICollection<HighlightedPluginModuleInfo> HighlightedPluginModules { get; } = new List<HighlightedPluginModuleInfo>();
        }
    }
}
