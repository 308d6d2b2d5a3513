/*
 * Opens the project, building, room, material and thermal bridge screens through ScreenHost, each
 * under its navigation key. Each test reads a value the screen shows, edits a control, and checks
 * that the edit reached the domain object. Edits go straight to the editors' Value or Text, or
 * through tool-strip clicks found by item name. Any domain change made before a screen opens goes
 * through host.Edit.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
using Gardavik.NuoGui.Presenters.GuiComponents.EnvironmentView;
using Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiComponents.EnvironmentView;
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
    /// Project, building, room and building-part screens opened under their navigation keys. The building, room and
    /// architectural template screens bind three-part paths, which Mono's WinForms binding refuses, so their lists and the
    /// room's building-parts grid stand for them here.
    /// </summary>
    public class BuildingScreenTests
    {
        /// <summary>
        /// Searches the control tree depth first and returns every ToolStrip. It does not look
        /// inside a ToolStrip itself.
        /// </summary>
        private static IEnumerable<ToolStrip> ToolStrips(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => c is ToolStrip s ? new[] { s } : ToolStrips(c));

        /// <summary>
        /// Clicks the first tool item with the given Name in any tool strip of the view. First
        /// throws when no item has that name, so a renamed button fails the test at this point.
        /// </summary>
        private static void ClickTool(Control view, string key) =>
            ToolStrips(view).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == key).PerformClick();

        [Fact]
        public void ProjectDataShowsTheProjectAndTakesANewName()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<ProjectDetailsUserControl>("ProjectData");
                var name = ScreenHost.Find<UltraTextEditor>(view, "txtName");
                // "House" is the name of the project that ScreenHost opens.
                Assert.Equal("House", name.Text);

                // Setting Value, not Text, is what pushes the edit through the binding into the
                // project.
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
                // The check box starts with the version's setting, and toggling it writes back to
                // that same settings object.
                Assert.Equal(settings.SaveResultsInProject, check.Checked);

                check.Checked = !check.Checked;

                Assert.Equal(check.Checked, settings.SaveResultsInProject);
            }
        }

        // The fictional-year markers beside the climate period could only be hidden: once a real year had hidden them, a
        // climate of the fictional year left them hidden.
        [Fact]
        public void EnvironmentShowsTheFictionalYearMarkersAgainForAFictionalClimate()
        {
            // The environment screen is opened with the building simulation licensed and active.
            using (var host = new ScreenHost(licensed: true))
            {
                host.Activate(CalculationModuleType.BuildingSimulation);
                var view = host.Open<EnvironmentUserControl>("Environment");
                var marker = ScreenHost.Find<Control>(view, "lblStartDayFictional");

                ((IEnvironmentView)view).SetClimateRangeIsFictional(false);
                // A real year hides the marker. Switching to the fictional year afterwards must
                // show both the start and the end markers again.
                Assert.False(marker.Visible);
                ((IEnvironmentView)view).SetClimateRangeIsFictional(true);

                Assert.True(marker.Visible);
                Assert.True(ScreenHost.Find<Control>(view, "lblEndDayFictional").Visible);
            }
        }

        [Fact]
        public void BuildingListAddsABuildingAndRefusesToDeleteTheOnlyOneInTheCalculation()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<BuildingListUserControl>("Buildings");

                // The new building has to be listed in the grid as its only row, with the same
                // object as the version holds.
                ClickTool(view, "btnNew");

                var building = Assert.Single(host.Version.Buildings);
                Assert.True(building.UseInCalculations);
                var grid = ScreenHost.Find<UltraGrid>(view, "grdBuildings");
                Assert.Same(building, Assert.Single(grid.Rows).ListObject);

                ((BuildingListViewPresenter)view.ViewPresenter).DeleteBuildings(new List<Building> { building });

                // Deleting the only building used in calculations is refused, so the same building
                // is still the single one in the version.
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
                // The grid's Name column shows the room's name, and writing the cell's Value
                // renames the room itself.
                Assert.Equal("Kitchen", row.Cells["Name"].Text);

                row.Cells["Name"].Value = "Living";

                Assert.Equal("Living", room.Name);
            }
        }

        [Fact]
        public void ARoomsBuildingPartsShowTheirAreaAndWhatLiesBehindThem()
        {
            using (var host = new ScreenHost())
            {
                var room = host.AddRoom("Kitchen");
                // The floor is the main building part that IsFloor reports for this room.
                var floor = room.GetMainBuildingParts().Single(p => p.IsFloor(room));
                // The area is set for InternalDimensionsBelowPlenum in the current variant before
                // the screen opens, and the grid's Area column shows that 20.
                host.Edit("Geometry calculation", () => floor.SetArea(room, AreaType.InternalDimensionsBelowPlenum, 20, host.Version.CurrentVariant));
                var view = host.Open<RoomBuildingPartsUserControl>("Room");

                // SetRoom fills the grid, which is why the rows are read only after this call.
                view.SetRoom(room);

                var rows = ScreenHost.Find<UltraGrid>(view).Rows.ToDictionary(r => (BuildingPart)r.ListObject);
                // The room's box gives six parts: the floor lies against the ground, and the other
                // five face outside air.
                Assert.Equal(6, rows.Count);
                Assert.Equal("Ground", rows[floor].Cells["Other side"].Text);
                Assert.Equal(20.0, (double)rows[floor].Cells["Area"].Value, 6);
                Assert.Equal(5, rows.Values.Count(r => r.Cells["Other side"].Text == "Outside air"));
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
                // The materials screen is opened for the MaterialData aspect and shows the single
                // material in the library.
                var view = host.Open<MaterialOperationsUserControl>("Materials", typeof(MaterialData));
                Assert.Equal(material.Name, ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);

                ScreenHost.Find<UltraNumericEditor>(view, "uneThermalConduction").Value = 0.5;

                // The value typed as 0.5 reaches the material's data.
                Assert.Equal(0.5, (double)material.Data.HeatConductivity, 3);
            }
        }

        [Fact]
        public void ThermalBridgesAddABridgeAndClampATypedLengthToItsRange()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<ThermalBridgeUserControl>("ThermalBridges");

                ClickTool(view, "New");

                var bridge = Assert.Single(host.Version.ThermalBridges);
                var grid = ScreenHost.Find<UltraGrid>(view, "grdList");
                Assert.Same(bridge, Assert.Single(grid.Rows).ListObject);
                // The length is typed into the editing control as text, so it takes the same path
                // as a user's input.
                grid.CurrentCell = grid[grid.Columns["Length"].Index, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "5000";
                grid.EndEdit();

                // The typed 5000 is above the length's range, so the bridge keeps the range's
                // upper bound, 999.
                Assert.Equal(999, (double)bridge.Length, 3);
            }
        }
    }
}
