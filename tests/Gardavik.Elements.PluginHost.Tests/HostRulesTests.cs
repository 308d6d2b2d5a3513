/*
 * Checks rules the plug-in host keeps, using a ProgramHost and a mock module. These cover the
 * definition filters and the table and template containers that follow module activation, KPI
 * marks with their weighted root mark, and the runtime row types built for report tables. Filters
 * are built from the licensed and active modules and initialised before they are used. Containers
 * take the filters' definitions and the project-changed event, and are disposed at the end of the
 * test. Project edits go through the host's undo area and are committed before they are checked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.PluginMock1;
using Xunit;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

namespace Gardavik.Elements.PluginHost.Tests
{
    public class HostRulesTests
    {
        [Fact]
        public void DefinitionFiltersFollowTheActivatedModules()
        {
            using (var program = new ProgramHost())
            {
                // Both filters are initialised while module one is still inactive, so they must
                // pick up the activation that follows.
                var aspectFilter = new AspectDefinitionFilter(program.Modules.LicensedAndActiveModules);
                aspectFilter.Init();
                var dataFilter = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataFilter.Init();
                // Bound to the project version before activation. The test expects its items to
                // change with the module's state.
                var tables = new TableConfigurationContainer(dataFilter.Definitions, program.Events.GetEvent<ProjectChangedEvent>());
                tables.InitWithProjectVersion(program.Version);

                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                // Module one brings six aspect definitions. The count is pinned here, so adding
                // one to the mock module changes it.
                Assert.Equal(6, aspectFilter.Definitions.Count);
                Assert.NotNull(aspectFilter.FindAspectDefinition(typeof(RoomAspectAData)));
                // A user's table of the module's data is listed while the module is active.
                var table = new TableConfiguration { Name = "Windows" };
                // The property refers to the data definition by TypeId and to the member by name.
                table.Properties.Add(new TableProperty { DataDefinitionId = dataFilter.FindDataDefinition(typeof(RoomAspectAData)).TypeId, PropertyName = nameof(RoomAspectAData.NumberOfWindows) });
                // The table is added inside a named undo area and committed before the list is
                // checked.
                using (program.Area.Start("New table"))
                {
                    program.Version.TableConfigurations.Add(table);
                    program.Area.Commit();
                }
                Assert.Same(table, Assert.Single(tables.ProjectItems));

                // Deactivation clears the aspect filter, drops the module from the project's used
                // plug-in modules and removes the table from the container's items.
                program.Modules.DeactivateModule(ProgramHost.ModuleOneId);
                Assert.Empty(aspectFilter.Definitions);
                Assert.Empty(program.Version.Settings.UsedPluginModules);
                Assert.Empty(tables.ProjectItems);
                tables.Dispose();
            }
        }

        [Fact]
        public void KpiMarksFollowTheThresholdsAndTheRootMarkWeighsTheThemes()
        {
            using (var program = new ProgramHost())
            {
                var energy = new RoomKpi(new Guid("5C0F4D2B-5B1E-4D47-9A4B-3E1B7F7C1A01"), "Energy");
                var comfort = new RoomKpi(new Guid("5C0F4D2B-5B1E-4D47-9A4B-3E1B7F7C1A02"), "Comfort");
                var room = program.AddRoom(5, 4, 3);
                // Acceptable 20 gives mark 6 and excellent 28 mark 10: 24 is halfway, 8; 20 is 6.
                room.AddNewResult(energy.TypeId).Data = 24.0;
                room.AddNewResult(comfort.TypeId).Data = 20.0;
                // The calculator reads only these two definitions, and each has its own theme, so
                // the root has two themes.
                var definitions = new ReadOnlyObservableCollection<ResultDefinitionBase>(new ObservableCollection<ResultDefinitionBase> { energy, comfort });
                var calculator = new KpiRootResultCalculator(definitions, program.Events.GetEvent<CalculationChangedEvent>(), program.Events.GetEvent<ProjectChangedEvent>());
                // Init computes Result from the results of the project's rooms.
                calculator.Init(program.ProjectManager.CurrentProject);
                var root = calculator.Result;
                var energyTheme = root.ThemeResults.Single(t => t.Theme == "Energy");

                // The precision argument 6 compares the values to six decimal places.
                Assert.Equal(8, energyTheme.Mark.Value, 6);
                // With equal weights, (8 + 6) / 2 = 7.
                Assert.Equal(7, root.Mark.Value, 6);

                energyTheme.Weight = 5;
                root.ThemeResults.Single(t => t.Theme == "Comfort").Weight = 1;
                // With weights 5 and 1, (40 + 6) / 6 ≈ 7.667. Setting a Weight updates the root
                // mark without another Init.
                Assert.Equal((8 * 5 + 6 * 1) / 6.0, root.Mark.Value, 6);

                energyTheme.KpiResults.Single().Enabled = false;
                // With its only KPI disabled, the theme has no mark, and the root takes only
                // Comfort's 6.
                Assert.Null(energyTheme.Mark);
                Assert.Equal(6, root.Mark.Value, 6);
            }
        }

        [Fact]
        public void ReportTableRowsCarryTheRoomNameAndTheChosenAspectMember()
        {
            using (var program = new ProgramHost())
            {
                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                // The filters are created after activation, so their Init already holds module
                // one's definitions.
                var dataDefinitionFilter = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataDefinitionFilter.Init();
                var memberDefinitionFilter = new MemberDefinitionFilter(dataDefinitionFilter);
                memberDefinitionFilter.Init();
                var roomAspect = dataDefinitionFilter.FindDataDefinition(typeof(RoomAspectAData));
                var room = program.AddRoom(5, 4, 3);
                // The room is named and its aspect data written through the facade before the row
                // is built. Both values must show up in the row.
                room.Name = "Kitchen";
                ((RoomAspectAData)new DataContainerFacade(room, dataDefinitionFilter).GetData(roomAspect)).NumberOfWindows = 3;
                var table = new TableConfiguration { ContainerLevel = ContainerLevel.Room };
                table.Properties.Add(new TableProperty { DataDefinitionId = roomAspect.TypeId, PropertyName = nameof(RoomAspectAData.NumberOfWindows) });
                // No group definitions are given, so the row type carries only the container name
                // and the table's member.
                var typeFactory = new DataTypeFactory(memberDefinitionFilter, new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>()), dataDefinitionFilter, new SourceToTargetConverter());

                typeFactory.SetTableConfiguration(table);
                // Builds the row for the room, with null as the second argument.
                var row = typeFactory.CreateDataFactory().CreateTarget(room, null);

                // The row type is generated at run time, so its properties are read by reflection.
                // ContainerName carries the room's name.
                Assert.Equal("Kitchen", row.GetType().GetProperty("ContainerName").GetValue(row));
                // Convert.ToInt32 keeps the check independent of the property's exact numeric
                // type.
                Assert.Equal(3, Convert.ToInt32(row.GetType().GetProperty(nameof(RoomAspectAData.NumberOfWindows)).GetValue(row)));
            }
        }

        [Fact]
        public void ATemplateListMadeWhileTheModuleIsActiveShowsTheProjectsTemplates()
        {
            using (var program = new ProgramHost())
            {
                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                var aspectFilter = new AspectDefinitionFilter(program.Modules.LicensedAndActiveModules);
                aspectFilter.Init();
                var roomAspect = aspectFilter.FindAspectDefinition(typeof(RoomAspectAData));
                var templates = new AspectTemplateContainer(aspectFilter.Definitions, program.Events.GetEvent<ProjectChangedEvent>());
                templates.Init();
                var project = program.ProjectManager.CurrentProject;
                // Closing and reopening the project raises the project change the container was
                // given, after its Init, so it binds to the open project.
                program.ProjectManager.CurrentProject = null;
                program.ProjectManager.CurrentProject = project;

                // The template's data is created from the same definition it names.
                var template = new AspectTemplate { Data = { DefinitionId = roomAspect.TypeId, Data = roomAspect.CreateData() } };
                using (program.Area.Start("New template"))
                {
                    program.Version.ModuleAspectTemplates.Add(template);
                    program.Area.Commit();
                }
                // Only templates of the given definition are returned, and the committed one must
                // be among them.
                Assert.Same(template, Assert.Single(templates.GetAspectTemplates(roomAspect.TypeId)));
                templates.Dispose();
            }
        }

        [Fact]
        public void AColumnOfTheSameNameStaysWhenTheOtherLeavesTheTableAndComesBack()
        {
            using (var program = new ProgramHost())
            {
                program.Modules.ActivateModule(ProgramHost.ModuleOneId);
                var dataDefinitionFilter = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataDefinitionFilter.Init();
                var memberDefinitionFilter = new MemberDefinitionFilter(dataDefinitionFilter);
                memberDefinitionFilter.Init();
                var roomAspect = dataDefinitionFilter.FindDataDefinition(typeof(RoomAspectAData));
                var roomResult = dataDefinitionFilter.FindDataDefinition(typeof(RoomResultAData));
                var table = new TableConfiguration { ContainerLevel = ContainerLevel.Room };
                // Two columns share the member name NumberOfWindows, one from the aspect and one
                // from the result. SortNumber orders them.
                table.Properties.Add(new TableProperty { DataDefinitionId = roomAspect.TypeId, PropertyName = nameof(RoomAspectAData.NumberOfWindows), SortNumber = 1 });
                table.Properties.Add(new TableProperty { DataDefinitionId = roomResult.TypeId, PropertyName = nameof(RoomResultAData.NumberOfWindows), SortNumber = 2 });
                var typeFactory = new DataTypeFactory(memberDefinitionFilter, new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>()), dataDefinitionFilter, new SourceToTargetConverter());
                typeFactory.SetTableConfiguration(table);
                // Matches selects the aspect's member definitions with that name, and the same
                // array is removed and then added back.
                var aspectMember = memberDefinitionFilter.Definitions.Where(m => m.Matches(roomAspect.TypeId, nameof(RoomAspectAData.NumberOfWindows))).ToArray();

                // The aspect's column leaves the table and comes back; the result's column of the same name stays.
                typeFactory.Remove(aspectMember);
                typeFactory.Add(aspectMember);

                // Both generated property names start with NumberOfWindows but must differ, so
                // StartsWith counts both. A count of two means neither column was lost or merged.
                Assert.Equal(2, typeFactory.TargetType.GetProperties().Count(p => p.Name.StartsWith(nameof(RoomAspectAData.NumberOfWindows), StringComparison.Ordinal)));
            }
        }

        /// <summary>
        /// A room indicator as a plug-in declares one: its value is the room's result, acceptable at 20, excellent at 28.
        /// </summary>
        private class RoomKpi : KpiDefinitionBase<double>
        {
            public RoomKpi(Guid typeId, string theme)
            {
                TypeId = typeId;
                Theme = theme;
            }

            /// <summary>
            /// TypeId comes from the constructor, so each instance is a separate definition.
            /// </summary>
            public override Guid TypeId { get; }
            public override string Caption => Theme;
            public override string Theme { get; }
            public override string ValueUnit => "-";
            /// <summary>
            /// Average aggregation combines a KPI's values across the rooms it is coupled to.
            /// </summary>
            public override KpiAggregationType AggregationType => KpiAggregationType.Average;
            public override double DefaultValueForKpiMarkAcceptable => 20;
            public override double DefaultValueForKpiMarkExcellent => 28;
            public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
            /// <summary>
            /// GetValue unboxes the result data directly to double, which is why the test stores
            /// 24.0 and 20.0. A boxed int would throw InvalidCastException.
            /// </summary>
            public override double GetValue(object resultData) => (double)resultData;
        }
    }
}
