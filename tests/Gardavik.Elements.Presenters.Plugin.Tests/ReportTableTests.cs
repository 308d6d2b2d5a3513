/*
 * Checks the report table presenter with a table definition, declared the way a plug-in would,
 * that lists rooms and their number of windows. A presenter created before any room exists must
 * show the definition's empty-table text. After three rooms are added, a second presenter must
 * build a merge table with the windows column. It must also hand the view rows sorted
 * alphanumerically by room name. CreatePresenter wires every presenter the same way and sets the
 * definition after InitView.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.PluginMock1;
using Moq;
using Xunit;

namespace Gardavik.Elements.Presenters.Plugin.Tests
{
    public class ReportTableTests
    {
        [Fact]
        public void ReportTableListsTheRoomsInAlphanumericNameOrderOrShowsTheEmptyTableText()
        {
            using (var program = new ProgramHost())
            {
                var dataDefinitions = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataDefinitions.Init();
                var memberDefinitions = new MemberDefinitionFilter(dataDefinitions);
                memberDefinitions.Init();
                var roomAspect = dataDefinitions.FindDataDefinition(typeof(RoomAspectAData));
                // The same definition instance serves both presenters.
                var definition = new RoomWindowsTable(roomAspect);

                var emptyView = new Mock<IReportTableView>();
                using (CreatePresenter(program, emptyView.Object, dataDefinitions, memberDefinitions, definition))
                {
                    // Verify passes only if SetText received exactly the text given to the
                    // definition's base constructor.
                    emptyView.Verify(v => v.SetText("No rooms yet"));
                }

                // The names are chosen so that alphanumeric order differs from plain string order.
                // "Room 2" comes before "Room 10" only when the numbers are compared by value.
                foreach (var (name, windows) in new[] { ("Room 10", 4), ("Attic", 1), ("Room 2", 2) })
                {
                    ((RoomAspectAData)new DataContainerFacade(program.AddRoom(name), dataDefinitions).GetData(roomAspect)).NumberOfWindows = windows;
                }
                IEnumerable rows = null;
                IDictionary<string, ColumnConfiguration> columns = null;
                var view = new Mock<IReportTableView>();
                // The callbacks keep the data and the column set that the presenter hands to the
                // view.
                view.Setup(v => v.SetData(It.IsAny<IEnumerable>())).Callback<IEnumerable>(d => rows = d);
                view.Setup(v => v.CreateMergeTable(It.IsAny<IDictionary<string, ColumnConfiguration>>(), It.IsAny<bool>(), It.IsAny<string>(), It.IsAny<TypographyWidth>(), It.IsAny<TypographyWidth>()))
                    .Callback<IDictionary<string, ColumnConfiguration>, bool, string, TypographyWidth, TypographyWidth>((c, s, r, w, h) => columns = c);
                using (CreatePresenter(program, view.Object, dataDefinitions, memberDefinitions, definition))
                {
                    Assert.Contains(nameof(RoomAspectAData.NumberOfWindows), columns.Keys);
                    // Rows are read by reflection because their type is only known at run time.
                    // Convert.ToInt32 turns the value into an int whatever numeric type it has.
                    Assert.Equal(new[] { "Attic:1", "Room 2:2", "Room 10:4" },
                        rows.Cast<object>().Select(r => r.GetType().GetProperty("ContainerName").GetValue(r) + ":" + Convert.ToInt32(r.GetType().GetProperty(nameof(RoomAspectAData.NumberOfWindows)).GetValue(r))));
                }
            }
        }

        /// <summary>
        /// Returns the initialized presenter for the caller to dispose. InitView runs before
        /// TableDefinition is set, and the view calls checked by the test happen during this
        /// sequence.
        /// </summary>
        private static ReportTableDefinitionPresenter CreatePresenter(ProgramHost program, IReportTableView view, DataDefinitionFilter dataDefinitions, MemberDefinitionFilter memberDefinitions, TableDefinitionBase definition)
        {
            var typeFactory = new DataTypeFactory(memberDefinitions, program.GroupDefinitions.Definitions, dataDefinitions, new SourceToTargetConverter());
            var presenter = new ReportTableDefinitionPresenter(view, typeFactory, memberDefinitions, program.Version, program.GroupDefinitions.Definitions, new TableConfigurationFactory(program.Area), program.Events);
            presenter.InitView();
            presenter.TableDefinition = definition;
            return presenter;
        }

        /// <summary>
        /// A report table as a plug-in declares one: the rooms with their number of windows.
        /// </summary>
        private class RoomWindowsTable : TableDefinitionBase
        {
            /// <summary>
            /// The third base argument is the text the presenter shows when there are no rows.
            /// </summary>
            public RoomWindowsTable(DataDefinitionBase roomAspect) : base(null, false, "No rooms yet")
            {
                Columns.Add(new TableColumn(roomAspect, typeof(RoomAspectAData).GetProperty(nameof(RoomAspectAData.NumberOfWindows)), 1));
            }

            /// <summary>
            /// A fixed TypeId gives the definition the same identity on every run.
            /// </summary>
            public override Guid TypeId { get; } = new Guid("6A1D4C3E-2B7F-4E8A-9C0D-1F2E3A4B5C6D");
            public override string Caption => "Windows per room";
            /// <summary>
            /// Coupled at room level, so the table's rows are rooms.
            /// </summary>
            public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        }
    }
}
