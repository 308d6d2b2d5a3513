global using Gardavik.Tests;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using BuildingPart = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPart;
using BuildingPartType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Tests
{
    /// <summary>
    /// A new project made current the way the program's container initializer and model manager do it, shared by the
    /// test projects; what one of them adds (settings, plug-in host, building) stands in that project's part of this class.
    /// </summary>
    public sealed partial class OpenProject : IDisposable
    {
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        public readonly Building Building = new Building();
        public readonly EventAggregator Events = new EventAggregator();
        public readonly NativeModelModule Module = new NativeModelModule();
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private ProjectManager _projectManager;

        public ProjectVersion Version => _projectManager.CurrentProjectVersion;

        /// <summary>
        /// Registers the given settings, the project manager and its consistency guard and opens a new project.
        /// </summary>
        private void Open(ApplicationSettings settings = null, UserSettings userSettings = null)
        {
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(Events);
            ServiceLocator.Container.Register(Area);
            if (settings != null)
            {
                ServiceLocator.Container.Register(settings);
            }
            if (userSettings != null)
            {
                ServiceLocator.Container.Register(userSettings);
            }
            Area.ClearHistory();
            _projectManager = new ProjectManager(Events);
            ServiceLocator.Container.Register<IProjectManager>(_projectManager);
            var guard = new ProjectConsistencyGuard(Events.GetEvent<ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(guard);
            _projectManager.CurrentProject = new Project { Name = "House" };
        }

        /// <summary>
        /// Closes and opens the project again, as on loading a saved project.
        /// </summary>
        private void Reopen()
        {
            var project = _projectManager.CurrentProject;
            _projectManager.CurrentProject = null;
            _projectManager.CurrentProject = project;
        }

        /// <summary>
        /// The plug-in host that the calculation modules see, as the program joins it: the host modules expose their
        /// definitions, which with the given groups the model and calculation modules see. The modules read the open
        /// project in Init, so the project is reopened for the host.
        /// </summary>
        private void JoinHost(ObservableCollection<DefinitionBase> groups, ModuleBase[] hostModules, params ModuleBase[] calculationModules)
        {
            foreach (var hostModule in hostModules)
            {
                hostModule.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
                foreach (var definition in hostModule.GetExposedDefinitions())
                {
                    groups.Add(definition);
                }
            }
            var modules = new ModuleBase[] { Module }.Concat(calculationModules).ToList();
            var definitions = new ReadOnlyObservableCollection<DefinitionBase>(groups);
            modules.ForEach(module => module.Init(definitions));
            var dataDefinitions = new DataDefinitionFilter(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase>(hostModules.Concat(modules))));
            dataDefinitions.Init();
            ServiceLocator.Container.Register<ISimplifiedInputDataContainerFacade>(new SimplifiedInputDataContainerFacade(dataDefinitions));
            var content = new ModuleHostContentProvider(Events.GetEvent<ProjectChangedEvent>(), dataDefinitions);
            content.Init();
            Reopen();
            var host = new ModuleHost(content, null);
            host.Init();
            foreach (var module in modules.Concat(hostModules))
            {
                module.Host = host;
            }
        }

        public Construction Add(Construction construction)
        {
            using (Area.Start("Add construction"))
            {
                construction.SetNumberedName(typeof(Construction), Version.Libraries.ConstructionLibrary);
                Version.Libraries.ConstructionLibrary.Add(construction);
                Area.Commit();
            }
            return construction;
        }

        private Ahu AddAhu()
        {
            var ahu = new Ahu();
            using (Area.Start("Add AHU"))
            {
                ahu.SetNumberedName(typeof(Ahu), Version.Libraries.AhuLibrary);
                Version.Libraries.AhuLibrary.Add(ahu);
                Area.Commit();
            }
            return ahu;
        }

        /// <summary>
        /// The building, whose template sets the floor, roof and wall constructions and, with an AHU, whose rooms share it.
        /// </summary>
        private void AddBuilding(Construction floor, Construction roof, Construction wall, Ahu ahu = null)
        {
            var template = new ArchitecturalTemplate();
            template.Data.Envelope.Floors.Construction = Add(floor);
            template.Data.Envelope.FlatRoofs.Construction = Add(roof);
            template.Data.Envelope.Facades.Simple.Construction = Add(wall);
            Version.Templates.ArchitecturalTemplates.Add(template);
            if (ahu != null)
            {
                var emission = new EmissionTemplate();
                emission.Data.AirHandlingUnit = ahu;
                Version.Templates.EmissionTemplates.Add(emission);
            }
            Building.SetNumberedName(Version.Buildings);
            Version.SetDefaultTemplates(Building);
            Version.Buildings.Add(Building);
        }

        /// <summary>
        /// A box-shaped room added to the geometry as the geometry wizard adds a rectangular room, with the face areas
        /// that the geometry kernel works out.
        /// </summary>
        public Room AddBox(double x, double y, double width, double depth, double height) =>
            AddCell(x, y, width, depth, height, AreaType.CentreToCentreDimensions).Room;

        /// <summary>
        /// A box-shaped room at the origin, as the geometry wizard adds it, with its parts' outside and inside areas and its volumes
        /// of every type set, as the calculations read them.
        /// </summary>
        public Room AddMeasuredBox(double width, double depth, double height)
        {
            var room = AddCell(0, 0, width, depth, height, AreaType.CentreToCentreDimensions, AreaType.ExternalDimensions, AreaType.InternalDimensionsBelowPlenum).Room;
            foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
            {
                room.SetVolume(type, (VolumeInMeter3)(width * depth * height), Version.CurrentVariant);
            }
            return room;
        }

        /// <summary>
        /// A box-shaped cell added to the geometry as the geometry wizard adds a rectangular room, each face's area set
        /// for the given area types.
        /// </summary>
        private Cell AddCell(double x, double y, double width, double depth, double height, params AreaType[] areaTypes)
        {
            var geometry = Version.Geometry;
            var cell = new Cell(geometry);
            using (Area.Start("Geometry wizard"))
            {
                var faces = Box.Add(geometry, cell, x, y, width, depth, height);
                Area.Commit();
                var areas = new[] { width * depth, depth * height, width * height, depth * height, width * height, width * depth };
                for (var i = 0; i < faces.Count; i++)
                {
                    foreach (var type in areaTypes)
                    {
                        faces[i].BuildingPart.SetArea(null, type, (Area)areas[i], Version.CurrentVariant);
                    }
                }
            }
            return cell;
        }

        /// <summary>
        /// A door of 1 x 2 m in the west wall of a box at the origin, with its areas of every type a calculation reads, of the
        /// given construction of the project's library.
        /// </summary>
        public BuildingPart AddDoor(Room room, Construction construction)
        {
            var geometry = Version.Geometry;
            using (Area.Start("Add door"))
            {
                var corners = new[] { new Vertex(geometry, 0, 1, 0), new Vertex(geometry, 0, 1, 2), new Vertex(geometry, 0, 2, 2), new Vertex(geometry, 0, 2, 0) };
                var door = room.Cell.Faces[1].CreateChildFace(corners, BuildingPartType.Door).BuildingPart;
                foreach (var type in new[] { AreaType.CentreToCentreDimensions, AreaType.ExternalDimensions, AreaType.InternalDimensionsBelowPlenum })
                {
                    door.SetArea(null, type, (Area)2, Version.CurrentVariant);
                }
                door.HasConstruction = true;
                door.Construction = construction;
                Area.Commit();
                return door;
            }
        }

        /// <summary>
        /// Equipment of the given power in the room, on at every hour of its schedule, as the organisation screen adds a group.
        /// </summary>
        public void AddEquipment(Room room, double watt)
        {
            var equipment = new IhgEquipment { Data = new IhgEquipmentData { Ihg = new IhgPower { Power = watt, Unit = IhgPowerUnit.Watt } } };
            var schedule = new FractionSchedule { Data = ScheduleData<Fraction>.CreateSchedule((Fraction)1) };
            room.GetActualOrganization(Version.CurrentVariant).OrganisationIhg.Groups.Add(new OrganisationGroup { IhgType = IhgType.Equipment, IhgEquipment = equipment, OccupancyPeriod = schedule });
        }

        public void Dispose()
        {
            _projectManager.CurrentProject = null;
            ServiceLocator.Container.ReleaseAll();
            Directory.Delete(Folder, true);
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
