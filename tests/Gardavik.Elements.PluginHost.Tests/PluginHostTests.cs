/*
 * Tests of the plugin host. One test loads module one of the mock plugin and stores its room data
 * on a room. Two tests drive the calculation host: once with no licence, and once with a
 * calculation whose success event arrives before its start call returns. The last test checks that
 * building requirements data reads the building of whichever variant it was last initialised with.
 * The last test registers a guard in the shared ServiceLocator container and releases it at its
 * end; the other tests build their own objects.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.PluginMock1;
using Moq;
using Xunit;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;

namespace Gardavik.Elements.PluginHost.Tests
{
    public class PluginHostTests
    {
        [Fact]
        public void LoadsPluginMock1AndAppliesItsRoomAspectToARoom()
        {
            using (var program = new ProgramHost())
            {
                // Module one is activated before the filter is built, because the filter is built
                // from LicensedAndActiveModules and the lookup at 36 must find the module's room
                // aspect.
                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                var dataDefinitionFilter = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                // Init runs before any FindDataDefinition call on the filter.
                dataDefinitionFilter.Init();
                var room = program.AddRoom(5, 4, 3);

                // Assert.Single also proves that activating module one leaves no other module
                // licensed and active.
                var module = Assert.Single(program.Modules.LicensedAndActiveModules);
                Assert.IsType<ModuleOne>(module);
                var roomAspect = dataDefinitionFilter.FindDataDefinition(typeof(RoomAspectAData));
                var facade = new DataContainerFacade(room, dataDefinitionFilter);
                var data = (RoomAspectAData)facade.GetData(roomAspect);
                data.NumberOfWindows = 3;

                // A second, separate facade over the same room and filter returns the very same
                // object. So the data lives on the room and not on the facade, and the window
                // count set above stays with it.
                Assert.Same(data, new DataContainerFacade(room, dataDefinitionFilter).GetData(roomAspect));
                // Exactly one applied data entry carries the aspect's TypeId, so a second GetData
                // does not apply the aspect again.
                Assert.Single(room.GetAppliedDataList(), applied => applied.DefinitionId == roomAspect.TypeId);
                Assert.Contains(program.Version.Settings.UsedPluginModules, used => used.ModuleId == ProgramHost.ModuleOneId);
            }
        }

        [Fact]
        public void CalculationHostRefusesToCalculateWithoutALicence()
        {
            var module = new ModuleOne();
            // The module is initialised with an empty definition collection; the filter then
            // covers this one module only.
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
            var calculationDefinitionFilter = new CalculationDefinitionFilter(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase> { module }));
            calculationDefinitionFilter.Init();
            var events = new EventAggregator();
            var changes = 0;
            // Counts every CalculationChangedEvent. A count still at zero after the call shows
            // that the refusal publishes no change.
            events.GetEvent<CalculationChangedEvent>().Subscribe(change => changes++);
            // The licence provider is real and built on a loader given null, and the project
            // version is null. The test expects TryExecuteCalculation to return false with these.
            var host = new CalculationHost(calculationDefinitionFilter, new LicenseProvider(new LicenseLoader(null)), events, null);
            host.Init();

            // The process is a loose Moq mock, so any member the host might call on it returns a
            // default.
            Assert.False(host.TryExecuteCalculation(module.CalculationDefinition, Mock.Of<CalculationProcessBase>()));
            Assert.Equal(0, changes);
        }

        [Fact]
        public void ACalculationThatEndsWhileItIsStartedReleasesTheCaller()
        {
            var module = new ModuleOne();
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
            var calculationDefinitionFilter = new CalculationDefinitionFilter(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase> { module }));
            calculationDefinitionFilter.Init();
            var events = new EventAggregator();
            var licenseProvider = new Mock<LicenseProvider>(new LicenseLoader(null));
            // Moq can only set up CheckActivityAllowance because it is overridable; only the
            // Calculate activity is allowed.
            licenseProvider.Setup(l => l.CheckActivityAllowance(ProjectActivity.Calculate)).Returns(true);
            var host = new CalculationHost(calculationDefinitionFilter, licenseProvider.Object, events, new ProjectVersion());
            host.Init();
            var process = new CalculationProcess(module.CalculationDefinition, null, events, null);
            // Success for this process is published from inside the activation event, while
            // TryExecuteCalculation is still starting the calculation.
            events.GetEvent<CalculationActivatedEvent>().Subscribe(a => events.GetEvent<CalculationChangedEvent>().Publish(new CalculationChange(process, CalculationChangeState.Success)));

            // The call runs on the thread pool with a five-second limit, so a caller that is never
            // released fails the test instead of hanging it. Only the wait result is asserted, not
            // the call's return value.
            Assert.True(Task.Run(() => host.TryExecuteCalculation(module.CalculationDefinition, process)).Wait(5000));
            // The host has recorded the early Success for this definition and process.
            Assert.True(host.CalculationHasSucceeded(module.CalculationDefinition, process));
        }

        [Fact]
        public void BuildingRequirementsFollowTheVariantOfEachInit()
        {
            Group group = new GroupOfNone();
            var first = new Variant();
            var second = new Variant();
            // LINQ to Mocks makes the building answer with a different shape type for each
            // variant: BuildingWithHood for the first, MultiStoreyBuilding for the second.
            var building = Mock.Of<Building>(b => b.GetActualBuildingRequirements(first).Conditions.BuildingShapeType == BuildingShapeType.BuildingWithHood
                && b.GetActualBuildingRequirements(second).Conditions.BuildingShapeType == BuildingShapeType.MultiStoreyBuilding);
            var access = new Mock<IBuildingGroupAccess>();
            // Moq hands back, as the out value, the building held by the variable when the setup
            // is made.
            access.Setup(a => a.TryGetBuilding(group, out building)).Returns(true);
            var accessObject = access.Object;
            var guard = new Mock<IProjectConsistencyGuard>();
            guard.Setup(g => g.TryGetBuildingGroupAccess(out accessObject)).Returns(true);
            // The guard goes into the shared container; ReleaseAll at the end removes it for other
            // tests.
            ServiceLocator.Container.Register(guard.Object);
            var data = new HostPluginModule.BuildingRequirementsData();

            data.Init(group, null, first);
            // The second Init with the other variant must replace what the first Init read, so the
            // assertion expects the second variant's shape.
            data.Init(group, null, second);

            Assert.Equal(BuildingShapeType.MultiStoreyBuilding, data.BuildingShapeType);
            ServiceLocator.Container.ReleaseAll();
        }
    }
}
