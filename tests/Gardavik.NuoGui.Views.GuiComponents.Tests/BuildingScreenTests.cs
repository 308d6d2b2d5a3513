using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiComponents.MaterialView;
using Gardavik.NuoGui.Views.GuiComponents.ProjectView;
using Gardavik.NuoGui.Views.GuiComponents.RoomListView;
using Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// Project, building, room list and building-part screens opened from the navigation bar's keys. The building, room and
    /// architectural detail screens bind three-part paths, which Mono's WinForms binding refuses, so they are reached through
    /// their lists here.
    /// </summary>
    public class BuildingScreenTests
    {
        private static IEnumerable<ToolStrip> AllToolStrips(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => c is ToolStrip s ? new[] { s } : AllToolStrips(c));

        [Fact]
        public void ProjectDataShowsTheProjectAndTakesANewName()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<ProjectDetailsUserControl>("ProjectData");
                var name = ScreenHost.Find<UltraTextEditor>(view, "txtName");
                Assert.Equal("House", name.Text);

                name.Value = "Villa";

                Assert.Equal("Villa", host.Version.Project.Name);
            }
        }

        [Fact]
        public void ProjectSettingsShowTheVersionsSettingAndTakeAChange()
        {
            using (var host = new ScreenHost())
            {
                var settings = host.Version.Settings;
                var view = host.Open<ProjectSettingsUserControl>("ProjectSettings");
                var check = ScreenHost.Find<UltraCheckEditor>(view, "chkSaveResultsInProject");
                Assert.Equal(settings.SaveResultsInProject, check.Checked);

                check.Checked = !check.Checked;

                Assert.Equal(check.Checked, settings.SaveResultsInProject);
            }
        }

        [Fact]
        public void BuildingListAddsABuildingAndRefusesToDeleteTheOnlyOneInTheCalculation()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<BuildingListUserControl>("Buildings");

                AllToolStrips(view).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "btnNew").PerformClick();

                var building = Assert.Single(host.Version.Buildings);
                Assert.True(building.UseInCalculations);
                var grid = ScreenHost.Find<UltraGrid>(view, "grdBuildings");
                Assert.Same(building, Assert.Single(grid.Rows).ListObject);

                ((BuildingListViewPresenter)view.ViewPresenter).DeleteBuildings(new List<Building> { building });

                Assert.Same(building, Assert.Single(host.Version.Buildings));
            }
        }

        [Fact]
        public void RoomListShowsTheRoomsAndTakesANewName()
        {
            using (var host = new ScreenHost())
            {
                var room = host.AddRoom("Kitchen");
                var view = host.Open<RoomListUserControl>("Rooms");
                var row = Assert.Single(ScreenHost.Find<UltraGrid>(view, "grdRooms").Rows);
                Assert.Equal("Kitchen", row.Cells["Name"].Text);

                row.Cells["Name"].Value = "Living";

                Assert.Equal("Living", room.Name);
            }
        }

        [Fact]
        public void MaterialsShowTheLibrarysMaterialAndTakeANewConductivity()
        {
            using (var host = new ScreenHost())
            {
                var material = new Material();
                host.Edit("Add material", () =>
                {
                    material.SetNumberedName(typeof(Material), host.Version.Libraries.MaterialLibrary);
                    host.Version.Libraries.MaterialLibrary.Add(material);
                });
                var view = host.Open<MaterialOperationsUserControl>("Materials", typeof(MaterialData));
                Assert.Equal(material.Name, ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);

                ScreenHost.Find<UltraNumericEditor>(view, "uneThermalConduction").Value = 0.5;

                Assert.Equal(0.5, (double)material.Data.HeatConductivity, 3);
            }
        }

        [Fact]
        public void ThermalBridgesAddABridgeAndClampATypedLengthToItsRange()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<ThermalBridgeUserControl>("ThermalBridges");

                AllToolStrips(view).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();

                var bridge = Assert.Single(host.Version.ThermalBridges);
                var grid = ScreenHost.Find<UltraGrid>(view, "grdList");
                Assert.Same(bridge, Assert.Single(grid.Rows).ListObject);
                grid.CurrentCell = grid[grid.Columns["Length"].Index, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "5000";
                grid.EndEdit();

                Assert.Equal(999, (double)bridge.Length, 3);
            }
        }
    }
}
