using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Tests
{
    /// <summary>
    /// A new project made current as the program's container initializer does it, with one building whose template
    /// sets the floor, roof and wall constructions and whose rooms share one AHU, the settings of the test's app.config, and the plug-in host with the
    /// host's project, construction, building part, organization and model modules and the given calculation module. The
    /// building, building complex and AHU group definitions and the building complex aspect, which no host module exposes
    /// yet, are handed in.
    /// </summary>
    public sealed class OpenProject : IDisposable
    {
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        public readonly Building Building = new Building();
        public readonly NativeModelModule Module = new NativeModelModule();
        public readonly EventAggregator Events = new EventAggregator();
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly ProjectManager _projectManager;

        public OpenProject(Construction floor, Construction roof, Construction wall, ModuleBase calculationModule)
        {
            var events = Events;
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(Area);
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "TempLocation", Folder } }));
            ServiceLocator.Container.Register(new UserSettings { EnableFlexibleReports = false }); // the host here has no report producer
            Area.ClearHistory();
            _projectManager = new ProjectManager(events);
            ServiceLocator.Container.Register<IProjectManager>(_projectManager);
            var guard = new ProjectConsistencyGuard(events.GetEvent<ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(guard);
            _projectManager.CurrentProject = new Project { Name = "House" };
            // The 2023 method always stores formatted reports, which need the program's report views; 2017 without them does not.
            Version.Settings.HeatLossCalculationSettings.CalculationMethod = HeatLossCalculationMethod.Method2017;
            Version.Settings.EnableFlexibleReports = false;
            var buildings = new BuildingGroupDefinition();
            var complex = new BuildingComplexGroupDefinition(buildings);
            var hostModules = new ModuleBase[] { new Exposing(new BuildingComplexAspectDefinition(complex)), new NativeProjectModule(), new NativeConstructionModule(), new NativeBuildingPartModule(), new NativeOrganizationModule() };
            var all = new ObservableCollection<DefinitionBase> { buildings, complex, new EpgSpaceGroupDefinition(), new AhuGroupDefinition() };
            foreach (var hostModule in hostModules)
            {
                hostModule.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
                foreach (var definition in hostModule.GetExposedDefinitions())
                {
                    all.Add(definition);
                }
            }
            var groups = new ReadOnlyObservableCollection<DefinitionBase>(all);
            Module.Init(groups);
            calculationModule.Init(groups);
            var dataDefinitions = new DataDefinitionFilter(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase>(hostModules.Concat(new[] { Module, calculationModule }))));
            dataDefinitions.Init();
            ServiceLocator.Container.Register<ISimplifiedInputDataContainerFacade>(new SimplifiedInputDataContainerFacade(dataDefinitions));
            var content = new ModuleHostContentProvider(events.GetEvent<ProjectChangedEvent>(), dataDefinitions);
            content.Init();
            // The modules read the open project in Init, so the project is opened before them and reopened for the host.
            var project = _projectManager.CurrentProject;
            _projectManager.CurrentProject = null;
            _projectManager.CurrentProject = project;
            var host = new ModuleHost(content, null);
            host.Init();
            Module.Host = host;
            calculationModule.Host = host;
            foreach (var hostModule in hostModules)
            {
                hostModule.Host = host;
            }

            var template = new ArchitecturalTemplate();
            template.Data.Envelope.Floors.Construction = Add(floor);
            template.Data.Envelope.FlatRoofs.Construction = Add(roof);
            template.Data.Envelope.Facades.Simple.Construction = Add(wall);
            Version.Templates.ArchitecturalTemplates.Add(template);
            var ahu = new Ahu();
            using (Area.Start("Add AHU"))
            {
                ahu.SetNumberedName(typeof(Ahu), Version.Libraries.AhuLibrary);
                Version.Libraries.AhuLibrary.Add(ahu);
                Area.Commit();
            }
            var emission = new EmissionTemplate();
            emission.Data.AirHandlingUnit = ahu;
            Version.Templates.EmissionTemplates.Add(emission);
            Building.SetNumberedName(Version.Buildings);
            Version.SetDefaultTemplates(Building);
            Version.Buildings.Add(Building);
            // A building joins a building complex when the project is opened, as on loading a saved project.
            _projectManager.CurrentProject = null;
            _projectManager.CurrentProject = project;
        }

        public ProjectVersion Version => _projectManager.CurrentProjectVersion;

        private Construction Add(Construction construction)
        {
            using (Area.Start("Add construction"))
            {
                construction.SetNumberedName(typeof(Construction), Version.Libraries.ConstructionLibrary);
                Version.Libraries.ConstructionLibrary.Add(construction);
                Area.Commit();
            }
            return construction;
        }

        /// <summary>
        /// A box-shaped room added to the geometry as the geometry wizard adds a rectangular room, with the face areas
        /// that the geometry kernel works out.
        /// </summary>
        public Room AddBox(double x, double y, double width, double depth, double height)
        {
            var geometry = Version.Geometry;
            var cell = new Cell(geometry);
            using (Area.Start("Geometry wizard"))
            {
                var a = new Vertex(geometry, x, y, 0);
                var b = new Vertex(geometry, x, y + depth, 0);
                var c = new Vertex(geometry, x + width, y + depth, 0);
                var d = new Vertex(geometry, x + width, y, 0);
                var e = new Vertex(geometry, x, y, height);
                var f = new Vertex(geometry, x + width, y, height);
                var g = new Vertex(geometry, x + width, y + depth, height);
                var h = new Vertex(geometry, x, y + depth, height);
                var faces = new[] { new[] { a, b, c, d }, new[] { a, e, h, b }, new[] { b, h, g, c }, new[] { c, g, f, d }, new[] { d, f, e, a }, new[] { e, f, g, h } }.Select(cell.CreateMainFace).ToList();
                geometry.AddCell(cell);
                Area.Commit();
                var areas = new[] { width * depth, depth * height, width * height, depth * height, width * height, width * depth };
                for (var i = 0; i < faces.Count; i++)
                {
                    faces[i].BuildingPart.SetArea(null, AreaType.CentreToCentreDimensions, (Area)areas[i], Version.CurrentVariant);
                }
            }
            return cell.Room;
        }

        public void Dispose()
        {
            _projectManager.CurrentProject = null;
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(Folder, true);
        }

        /// <summary>Hands in the building complex aspect, which no host module exposes yet.</summary>
        private class Exposing : ModuleBase
        {
            public Exposing(AspectDefinitionBase definition) => AspectDefinitions.Add(definition);

            public override IEnumerable<DefinitionBase> GetExposedDefinitions() => AspectDefinitions;

            public override IEnumerable<Type> RequiredExternalDefinitionTypes => new Type[0];

            public override ReportDefinitionBase DefaultReportDefinition => null;

            public override CalculationDefinitionBase CalculationDefinition => null;
        }

        private class NoGroupDefinitions : IGroupDefinitionFilter
        {
            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; } =
                new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>());

            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => null;

            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => null;
        }
    }
}
