global using Gardavik.Tests;
using System;
using System.Collections.Specialized;
using System.IO;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Host;
using Moq;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Tests
{
    /// <summary>
    /// The program's start as the container initializer does it: settings, project manager, a plug-in folder holding
    /// PluginMock1 and the plug-in modules; the licence provider is the test's own, licensing module one only. What a test
    /// project adds to it stands in that project's part of this class.
    /// </summary>
    public sealed partial class ProgramHost : IDisposable
    {
        public static readonly Guid ModuleOneId = new Guid("DE07EDDD-EB82-4F05-B630-FA3EFB72CD64");

        public readonly EventAggregator Events = new EventAggregator();
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        public readonly ProjectManager ProjectManager;
        public readonly PluginModuleInfoContainer Modules;
        public readonly GroupDefinitionFilter GroupDefinitions;
        private readonly string _pluginFolder = Path.Combine(Path.GetTempPath(), "GardavikPluginHost_" + Guid.NewGuid().ToString("N"));

        public ProgramHost()
        {
            Directory.CreateDirectory(_pluginFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gardavik.Plugin.PluginMock1.dll"), Path.Combine(_pluginFolder, "Gardavik.Plugin.PluginMock1.dll"));
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(Events);
            ServiceLocator.Container.Register(Area);
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "PluginFolder", _pluginFolder } }));
            Area.ClearHistory();
            ProjectManager = new ProjectManager(Events);
            ServiceLocator.Container.Register<IProjectManager>(ProjectManager);

            var licenseProvider = new Mock<LicenseProvider>(new LicenseLoader(null));
            licenseProvider.Setup(l => l.GetModuleLicenseType(ModuleOneId)).Returns(ModuleLicenseType.Full);
            Modules = new PluginModuleInfoContainer(Events.GetEvent<ProjectChangedEvent>(), licenseProvider.Object, Area);
            Modules.Init(Mock.Of<IHostModuleInfoProvider>(), Mock.Of<INativeModuleInfoProvider>(), new PluginInfoProvider());

            GroupDefinitions = new GroupDefinitionFilter(Modules.LicensedAndActiveModules);
            GroupDefinitions.Init();
            var guard = new ProjectConsistencyGuard(Events.GetEvent<ProjectChangedEvent>(), GroupDefinitions);
            guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(guard);
            Opening();
            ProjectManager.CurrentProject = new Project { Name = "House" };
            Opened();
        }

        public ProjectVersion Version => ProjectManager.CurrentProjectVersion;

        /// <summary>
        /// A box-shaped room added to the geometry as the geometry wizard adds a rectangular room.
        /// </summary>
        public Room AddRoom(double width, double depth, double height)
        {
            var geometry = Version.Geometry;
            var cell = new Cell(geometry);
            using (Area.Start("Geometry wizard"))
            {
                Box.Add(geometry, cell, 0, 0, width, depth, height);
                Area.Commit();
            }
            return cell.Room;
        }

        /// <summary>
        /// A named room of 5 by 4 by 3 metres.
        /// </summary>
        public Room AddRoom(string name)
        {
            var room = AddRoom(5, 4, 3);
            room.Name = name;
            return room;
        }

        public void Dispose()
        {
            ProjectManager.CurrentProject = null;
            Modules.Dispose();
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(_pluginFolder, true);
        }

        /// <summary>Runs before the project is opened.</summary>
        partial void Opening();

        /// <summary>Runs after the project is opened.</summary>
        partial void Opened();
    }
}
