using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using GroupDefinitionBase = Gardavik.Plugin.Framework.GroupDefinitionBase;
using Xunit;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EpgCalculation.Tests
{
    /// <summary>
    /// A new project made current as the program does it, with the settings of the test's app.config, one building
    /// whose templates set the floor, roof and wall constructions and one air handling unit, and box-shaped rooms in it.
    /// </summary>
    public sealed class OpenProject : IDisposable
    {
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        public readonly Building Building = new Building();
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly ProjectManager _projectManager;

        public OpenProject()
        {
            var events = new EventAggregator();
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(Area);
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "TempLocation", Folder } }));
            ServiceLocator.Container.Register(new UserSettings());
            Area.ClearHistory();
            _projectManager = new ProjectManager(events);
            ServiceLocator.Container.Register<IProjectManager>(_projectManager);
            var guard = new ProjectConsistencyGuard(events.GetEvent<ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(guard);
            _projectManager.CurrentProject = new Project { Name = "House" };

            var template = new ArchitecturalTemplate();
            template.Data.Envelope.Floors.Construction = Add(Opaque(ConstructionType.Floor));
            template.Data.Envelope.FlatRoofs.Construction = Add(Opaque(ConstructionType.FlatRoof));
            template.Data.Envelope.Facades.Simple.Construction = Add(Opaque(ConstructionType.Wall));
            Version.Templates.ArchitecturalTemplates.Add(template);
            Ahu = new Ahu();
            using (Area.Start("Add AHU"))
            {
                Ahu.SetNumberedName(typeof(Ahu), Version.Libraries.AhuLibrary);
                Version.Libraries.AhuLibrary.Add(Ahu);
                Area.Commit();
            }
            var generation = new Generation();
            var boiler = new Generator(generation.Data) { Type = GeneratorType.DomesticHotWaterGenerator };
            boiler.DomesticHotWaterGeneratorData.SubtypeIndividual = DomesticHotWaterGeneratorTypeIndividual.ElectricalBoiler;
            generation.Data.Generators.Add(boiler);
            var distribution = new DistributionDhw();
            distribution.Data.Generation = generation;
            using (Area.Start("Add hot water system"))
            {
                generation.SetNumberedName(typeof(Generation), Version.Libraries.GenerationLibrary);
                Version.Libraries.GenerationLibrary.Add(generation);
                distribution.SetNumberedName(typeof(DistributionDhw), Version.Libraries.DistributionDhwLibrary);
                Version.Libraries.DistributionDhwLibrary.Add(distribution);
                Area.Commit();
            }
            DhwDistribution = distribution;
            var emission = new EmissionTemplate();
            emission.Data.AirHandlingUnit = Ahu;
            Version.Templates.EmissionTemplates.Add(emission);
            Building.SetNumberedName(Version.Buildings);
            Version.SetDefaultTemplates(Building);
            Version.Buildings.Add(Building);
        }

        public Ahu Ahu { get; }

        public DistributionDhw DhwDistribution { get; }

        public ProjectVersion Version => _projectManager.CurrentProjectVersion;

        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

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
        /// A box-shaped room added to the geometry as the geometry wizard adds a rectangular room, every area and volume
        /// type set to the box's own figures.
        /// </summary>
        public Room AddBox(double width, double depth, double height)
        {
            var geometry = Version.Geometry;
            var cell = new Cell(geometry);
            var variant = Version.CurrentVariant;
            using (Area.Start("Geometry wizard"))
            {
                var a = new Vertex(geometry, 0, 0, 0);
                var b = new Vertex(geometry, 0, depth, 0);
                var c = new Vertex(geometry, width, depth, 0);
                var d = new Vertex(geometry, width, 0, 0);
                var e = new Vertex(geometry, 0, 0, height);
                var f = new Vertex(geometry, width, 0, height);
                var g = new Vertex(geometry, width, depth, height);
                var h = new Vertex(geometry, 0, depth, height);
                var faces = new[] { new[] { a, b, c, d }, new[] { a, e, h, b }, new[] { b, h, g, c }, new[] { c, g, f, d }, new[] { d, f, e, a }, new[] { e, f, g, h } }.Select(cell.CreateMainFace).ToList();
                geometry.AddCell(cell);
                Area.Commit();
                var areas = new[] { width * depth, depth * height, width * height, depth * height, width * height, width * depth };
                for (var i = 0; i < faces.Count; i++)
                {
                    foreach (AreaType type in Enum.GetValues(typeof(AreaType)))
                    {
                        faces[i].BuildingPart.SetArea(null, type, (Area)areas[i], variant);
                    }
                }
                foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
                {
                    cell.Room.SetVolume(type, (VolumeInMeter3)(width * depth * height), variant);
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

        private class NoGroupDefinitions : IGroupDefinitionFilter
        {
            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; } =
                new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>());

            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => null;

            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => null;
        }
    }
}
