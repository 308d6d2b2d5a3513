/*
 * A construction is stored per building part and variant. The monitor ties the cache to the undo
 * area and to the project-changed and geometry-recalculation events, so that replacing the current
 * project empties the cache. Init must come before the change, and Dispose comes after it.
 */
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Xunit;

namespace Gardavik.Elements.Operations.Tests
{
    public class ConstructionCacheTests
    {
        [Fact]
        public void AConstructionIsCachedPerBuildingPartAndVariantUntilTheProjectChanges()
        {
            using (var program = new ProgramSetup())
            {
                var cache = new BuildingPartConstructionCache();
                var monitor = new GeometryChangedMonitor(UndoRedoManager.Instance.CurrentArea,
                    program.EventAggregator.GetEvent<ProjectChangedEvent>(),
                    program.EventAggregator.GetEvent<GeometryRecalculationEvent>(), cache);
                // Initialised before any change, so that replacing the project below reaches the
                // cache.
                monitor.Init();
                var part = new BuildingPart();
                Variant a = new Variant("A"), b = new Variant("B");
                Construction first = new Construction(), second = new Construction(), replacement = new Construction();

                Assert.Null(cache.Get(part, a));
                cache.Add(part, a, first);
                cache.Add(part, b, second);
                Assert.Same(first, cache.Get(part, a));
                Assert.Same(second, cache.Get(part, b));

                // Adding under an existing key replaces the stored construction, and removal
                // affects only its own variant.
                cache.Add(part, a, replacement);
                cache.Remove(part, b);
                Assert.Same(replacement, cache.Get(part, a));
                Assert.Null(cache.Get(part, b));

                // A new current project clears every entry.
                program.ProjectManager.CurrentProject = new Project();
                Assert.Null(cache.Get(part, a));
                monitor.Dispose();
            }
        }
    }
}
