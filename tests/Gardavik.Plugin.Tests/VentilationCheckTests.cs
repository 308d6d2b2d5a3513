/*
 * Runs the ventilation check module against mocked rooms and a mocked host, then reads back the
 * result record the module writes for each room. CreateRoom answers the room's aspect data lookups
 * with organization and ventilation data, and its SetResultData callback stores each written
 * RoomVentilationCheck in the shared _results dictionary, keyed by room. CreateHost exposes the
 * given rooms and leaves groups, building parts, constructions and layers empty. Each test sets
 * Host, then calls Init with an empty definition collection, and only then calls Calculate on
 * CalculationDefinition.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationCheck;
using Moq;
using Xunit;

namespace Gardavik.Plugin.Tests
{
    public class VentilationCheckTests
    {
        /// <summary>
        /// Filled only through the SetResultData callback, so a room the module wrote no result for
        /// has no key, and indexing it throws KeyNotFoundException; xUnit builds a new test class
        /// instance per test, so entries never carry over between tests.
        /// </summary>
        private readonly Dictionary<RoomBase, RoomVentilationCheck> _results = new Dictionary<RoomBase, RoomVentilationCheck>();

        [Fact]
        public void ChecksEachRoomAgainstTheRequirementTables()
        {
            // Supply 16 is split into 8 natural plus 8 mechanical; 16 against the 14 required
            // makes the room compliant.
            var livingRoom = CreateRoom(RoomType.HabitableRoom, 20, supply: 16, exhaust: 0);
            // Exhaust 10 is all mechanical, with natural exhaust 0, so the room falls 4 short of
            // the 14 required.
            var bathroom = CreateRoom(RoomType.Bathroom, 5, supply: 0, exhaust: 10);
            var module = new VentilationCheckModule { Host = CreateHost(livingRoom, bathroom) };
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));

            module.CalculationDefinition.Calculate(new Mock<CalculationProcessBase>().Object);

            // Residential habitable room: max(7 dm3/s, 0.7 dm3/s per m2 * 20 m2) = 14 dm3/s supply.
            Assert.Equal(14, _results[livingRoom].SupplyFlowRateRequirement, 6);
            Assert.True(_results[livingRoom].IsCompliant);
            // Bathroom: 14 dm3/s exhaust required, 10 dm3/s present.
            Assert.Equal(14, _results[bathroom].ExhaustFlowRateRequirement, 6);
            Assert.False(_results[bathroom].IsCompliant);
        }

        [Fact]
        public void RoomWithoutVentilationDataIsReportedAsAnError()
        {
            // No TryGetAspectData setup here, so the lookups go to RoomBase's own implementation.
            var room = new Mock<RoomBase> { CallBase = true }.Object;
            var module = new VentilationCheckModule { Host = CreateHost(room) };
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
            var process = new Mock<CalculationProcessBase>();

            module.CalculationDefinition.Calculate(process.Object);

            // Exactly one error report is expected; none, or two, fails the test.
            process.Verify(p => p.ReportError(), Times.Once);
        }

        private RoomBase CreateRoom(RoomType roomType, double area, double supply, double exhaust)
        {
            var organization = Mock.Of<RoomOrganizationDataBase>(o => o.RoomType == roomType && o.UsageFunction == UsageFunction.Residential);
            var ventilation = Mock.Of<RoomVentilationDataBase>(v =>
                v.SupplyFlowRateNaturalHeatLoss == supply / 2 && v.SupplyFlowRateMechanicalHeatLoss == supply / 2 &&
                v.ExhaustFlowRateNaturalHeatLoss == 0 && v.ExhaustFlowRateMechanicalHeatLoss == exhaust);
            var room = new Mock<RoomBase> { CallBase = true };
            // Typed as object to match the out parameter, and Moq hands back each variable's value
            // at setup time through that out argument.
            object organizationData = organization, ventilationData = ventilation;
            room.Setup(r => r.TryGetAspectData(typeof(RoomOrganizationDataBase), It.IsAny<CalculationProcessBase>(), out organizationData)).Returns(true);
            room.Setup(r => r.TryGetAspectData(typeof(RoomVentilationDataBase), It.IsAny<CalculationProcessBase>(), out ventilationData)).Returns(true);
            room.Setup(r => r.GetUsageArea(It.IsAny<CalculationProcessBase>())).Returns(area);
            // The callback's type arguments must match SetResultData's parameter list, or Moq
            // throws when the callback is invoked.
            room.Setup(r => r.SetResultData(typeof(RoomVentilationCheck), It.IsAny<CalculationProcessBase>(), It.IsAny<object>()))
                .Callback<System.Type, CalculationProcessBase, object>((t, p, data) => _results[room.Object] = (RoomVentilationCheck)data);
            return room.Object;
        }

        private static HostBase CreateHost(params RoomBase[] rooms)
        {
            var host = new Mock<HostBase> { CallBase = true };
            host.Setup(h => h.Project).Returns(new Mock<ProjectBase> { CallBase = true }.Object);
            host.Setup(h => h.Rooms).Returns(new ReadOnlyObservableCollection<RoomBase>(new ObservableCollection<RoomBase>(rooms)));
            host.Setup(h => h.Groups).Returns(new ReadOnlyObservableCollection<GroupBase>(new ObservableCollection<GroupBase>()));
            host.Setup(h => h.BuildingParts).Returns(new ReadOnlyObservableCollection<BuildingPartBase>(new ObservableCollection<BuildingPartBase>()));
            host.Setup(h => h.Constructions).Returns(new ReadOnlyObservableCollection<ConstructionBase>(new ObservableCollection<ConstructionBase>()));
            host.Setup(h => h.ConstructionLayers).Returns(new ReadOnlyObservableCollection<ConstructionLayerBase>(new ObservableCollection<ConstructionLayerBase>()));
            return host.Object;
        }
    }
}
