using System;
using System.Collections.ObjectModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using GroupDefinitionBase = Gardavik.Plugin.Framework.GroupDefinitionBase;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.DomainModel.Tests
{
    /// <summary>
    /// A new project made current the way the program's container initializer and model manager do it.
    /// </summary>
    public sealed class OpenProject : IDisposable
    {
        public readonly UndoRedoArea Area = UndoRedoManager.Instance.CurrentArea;
        private readonly ProjectManager _projectManager;

        public OpenProject()
        {
            var events = new EventAggregator();
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(Area);
            Area.ClearHistory();
            _projectManager = new ProjectManager(events);
            ServiceLocator.Container.Register<IProjectManager>(_projectManager);
            var guard = new ProjectConsistencyGuard(events.GetEvent<ProjectChangedEvent>(), new NoGroupDefinitions());
            guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(guard);
            _projectManager.CurrentProject = new Project { Name = "House" };
        }

        public ProjectVersion Version => _projectManager.CurrentProjectVersion;

        public Variant Variant => Version.CurrentVariant;

        /// <summary>
        /// A construction added to the project library as the construction view adds one.
        /// </summary>
        public Construction AddConstruction(ConstructionType type, double thickness)
        {
            var construction = new Construction();
            using (Area.Start("Add construction"))
            {
                construction.SetNumberedName(typeof(Construction), Version.Libraries.ConstructionLibrary);
                Version.Libraries.ConstructionLibrary.Add(construction);
                construction.Data.Type = type;
                construction.Data.OpaqueConstructionData.IsLayered = false;
                construction.Data.OpaqueConstructionData.StandardConstruction.Thickness = thickness;
                Area.Commit();
            }
            return construction;
        }

        /// <summary>
        /// A box-shaped cell added to the geometry as the geometry wizard adds a rectangular room.
        /// </summary>
        public Cell AddBox(double width, double depth, double height)
        {
            var geometry = Version.Geometry;
            var cell = new Cell(geometry);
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
                foreach (var face in new[] { new[] { a, b, c, d }, new[] { a, e, h, b }, new[] { b, h, g, c }, new[] { c, g, f, d }, new[] { d, f, e, a }, new[] { e, f, g, h } })
                {
                    cell.CreateMainFace(face);
                }
                geometry.AddCell(cell);
                Area.Commit();
            }
            return cell;
        }

        public void Dispose()
        {
            _projectManager.CurrentProject = null;
            ServiceLocator.Container.ReleaseAll();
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
