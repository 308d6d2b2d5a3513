/*
 * Checks that activating module one makes it the only licensed and active module. Its room aspect
 * data can then be created on a room, is held there, and is recorded in the version's used plug-in
 * modules. It also checks that a calculation host whose licence provider is built over a null
 * loader refuses a calculation without raising any change event. Each filter needs Init after
 * construction before lookups work.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.PluginMock1;
using Moq;
using Xunit;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;

namespace Gardavik.Elements.PluginHost.Tests
{
    public class PluginHostTests
    {
        [Fact]
        public void LoadsPluginMock1AndAppliesItsRoomAspectToARoom()
        {
            using (var program = new ProgramHost())
            {
                // The module is activated first so that the filter's Init finds it among the
                // licensed and active modules.
                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                var dataDefinitionFilter = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataDefinitionFilter.Init();
                var room = program.AddRoom(5, 4, 3);

                var module = Assert.Single(program.Modules.LicensedAndActiveModules);
                Assert.IsType<ModuleOne>(module);
                var roomAspect = dataDefinitionFilter.FindDataDefinition(typeof(RoomAspectAData));
                var facade = new DataContainerFacade(room, dataDefinitionFilter);
                var data = (RoomAspectAData)facade.GetData(roomAspect);
                data.NumberOfWindows = 3;

                // A second facade over the same room returns the same instance, so the data lives
                // on the room rather than in the facade. The room then holds exactly one applied
                // entry for the aspect.
                Assert.Same(data, new DataContainerFacade(room, dataDefinitionFilter).GetData(roomAspect));
                Assert.Single(room.GetAppliedDataList(), applied => applied.DefinitionId == roomAspect.TypeId);
                Assert.Contains(program.Version.Settings.UsedPluginModules, used => used.ModuleId == ProgramHost.ModuleOneId);
            }
        }

        [Fact]
        public void CalculationHostRefusesToCalculateWithoutALicence()
        {
            var module = new ModuleOne();
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase>()));
            var calculationDefinitionFilter = new CalculationDefinitionFilter(new ReadOnlyObservableCollection<ModuleBase>(new ObservableCollection<ModuleBase> { module }));
            calculationDefinitionFilter.Init();
            var events = new EventAggregator();
            // Counts every CalculationChangedEvent; a count of zero shows that a refused
            // calculation publishes nothing.
            var changes = 0;
            events.GetEvent<CalculationChangedEvent>().Subscribe(change => changes++);
            var host = new CalculationHost(calculationDefinitionFilter, new LicenseProvider(new LicenseLoader(null)), events, null);
            host.Init();

            Assert.False(host.TryExecuteCalculation(module.CalculationDefinition, Mock.Of<CalculationProcessBase>()));
            Assert.Equal(0, changes);
        }
    }
}
