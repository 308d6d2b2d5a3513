/*
 * Runs a CSV export of an output table from start to finish. Two rooms get room aspect data with
 * their number of windows, and a room-level table configuration asks for that member. The
 * configuration presenter is built over mocked views. The export action that the presenter gives
 * its grid's toolbar button is captured and invoked, the mocked view supplies a temp file path,
 * and the written file is read back to check one line per room.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.PluginMock1;
using Moq;
using Xunit;

namespace Gardavik.Elements.Presenters.Plugin.Tests
{
    public class OutputTableTests
    {
        [Fact]
        public void CsvExportWritesOneRowPerRoomWithTheChosenAspectMember()
        {
            using (var program = new ProgramHost())
            {
                var dataDefinitions = new DataDefinitionFilter(program.Modules.LicensedAndActiveModules);
                dataDefinitions.Init();
                // The member filter is built over the data filter, and both need Init before use.
                var memberDefinitions = new MemberDefinitionFilter(dataDefinitions);
                memberDefinitions.Init();
                var roomAspect = dataDefinitions.FindDataDefinition(typeof(RoomAspectAData));
                foreach (var (name, windows) in new[] { ("Kitchen", 3), ("Hall", 1) })
                {
                    ((RoomAspectAData)new DataContainerFacade(program.AddRoom(name), dataDefinitions).GetData(roomAspect)).NumberOfWindows = windows;
                }
                var table = new TableConfiguration { Name = "Windows", ContainerLevel = ContainerLevel.Room };
                table.Properties.Add(new TableProperty { DataDefinitionId = roomAspect.TypeId, PropertyName = nameof(RoomAspectAData.NumberOfWindows) });
                var typeFactory = new DataTypeFactory(memberDefinitions, program.GroupDefinitions.Definitions, dataDefinitions, new SourceToTargetConverter());

                Action export = null;
                var grid = new Mock<IOutputTableGridView>();
                // Captures the action behind the CsvExport button. If the presenter never creates
                // that button, export stays null and calling it fails.
                grid.Setup(g => g.CreateButtonToStandardToolbar("CsvExport", It.IsAny<string>(), It.IsAny<Image>(), It.IsAny<Action>(), It.IsAny<int>(), It.IsAny<bool>()))
                    .Callback<string, string, Image, Action, int, bool>((key, caption, image, action, position, state) => export = action);
                var view = new Mock<IOutputTableView>();
                view.Setup(v => v.OutputTableGridView).Returns(grid.Object);
                var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                // Moq returns the file path through the out parameter and true to confirm the
                // choice, so no dialog is involved.
                view.Setup(v => v.TryGetCsvExportFilePath("Windows", out file)).Returns(true);

                using (var presenter = new OutputTableConfigurationPresenter(view.Object, typeFactory, memberDefinitions, program.Version, program.GroupDefinitions.Definitions,
                           new OutputTableConfiguratorPresenterFactory(), program.Area, new FrameworkItemFilter().Items, program.Events, new UserSettings()))
                {
                    presenter.InitView();
                    presenter.TableConfigurationItem = new TableConfigurationItem(table);
                    // Invoked while the presenter is still alive and after the table item is set,
                    // so the export knows which table to write.
                    export();
                }

                var lines = File.ReadAllLines(file);
                File.Delete(file);
                // Columns are found by header name, so the check does not depend on column order.
                // The plain comma split relies on the values holding no commas.
                var header = lines[0].Split(',');
                var nameColumn = Array.IndexOf(header, "ContainerName");
                var windowsColumn = Array.IndexOf(header, nameof(RoomAspectAData.NumberOfWindows));
                Assert.Equal(new[] { "Kitchen:3", "Hall:1" }, lines.Skip(1).Select(l => l.Split(',')).Select(c => c[nameColumn] + ":" + c[windowsColumn]));
            }
        }
    }
}
