using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// Screens of the navigation bar opened on a project that holds the house wizard's rooms, as a user meets them.
    /// </summary>
    public class RoomProjectScreenTests
    {
        /// <summary>A new project with the house wizard's rooms; the project is closed at the end.</summary>
        internal static void WithRooms(Action<MainWindow> job)
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                window.Answer = dialog =>
                {
                    while (MainWindow.Find<Button>(dialog).First(b => b.Text == "Next >").Enabled)
                    {
                        MainWindow.Press(dialog, "Next >");
                    }
                    MainWindow.Press(dialog, "Generate rooms");
                    for (var i = 0; i < 100 && dialog.DialogResult != DialogResult.OK; i++)
                    {
                        MainWindow.Pump(100);
                    }
                    return dialog.DialogResult == DialogResult.OK;
                };
                window.Click("House wizard", "Wizards");
                try
                {
                    job(window);
                }
                finally
                {
                    window.Answer = dialog =>
                    {
                        var yes = MainWindow.Find<Button>(dialog).FirstOrDefault(b => b.Text == "Yes");
                        yes?.PerformClick();
                        return yes != null;
                    };
                    window.Click("Close");
                }
            }
        }

        [Fact]
        public void RoomAndZoneListsShowTheProjectsItemsAndLeaveTheProjectAsItIs()
        {
            WithRooms(window =>
            {
                var rooms = window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms.ToList();
                Assert.True(rooms.Count > 1);

                window.Navigate("Properties", "Zones");
                var grid = MainWindow.Find<UltraGrid>(window.Navigate("Properties", "Rooms")).Single(g => g.Name == "grdRooms");

                Assert.Equal(rooms, grid.Rows.Select(r => (Room)r.ListObject));
                Assert.All(grid.Rows, r => Assert.Same(((Room)r.ListObject).GetBuilding(), r.Cells["Building"].Value));
                // The building's list item is the building itself ("//"), so its cell shows the building's name.
                Assert.All(((DataGridView)grid).Rows.Cast<DataGridViewRow>(), r => Assert.Equal(((Room)r.DataBoundItem).GetBuilding().Name, r.Cells["Building"].FormattedValue));
                Assert.Equal(new[] { "Geometry wizard" }, UndoRedoManager.Instance.CurrentArea.GetUndoCommands());

                // The columns stand in the order the list sets them; the input state shows its icon, no text.
                var view = (DataGridView)grid;
                Assert.Equal(new[] { "InputState", "EditRoom", "UseInCalculations", "Building", "EpgSpace", "RoomNumber", "Name" },
                    view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Take(7).Select(c => c.Name));
                var cell = view.GetCellDisplayRectangle(view.Columns["InputState"].Index, 0, false);
                using (var shot = new System.Drawing.Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(shot, new System.Drawing.Rectangle(System.Drawing.Point.Empty, view.Size));
                    Assert.Equal(System.Drawing.Color.Gray.ToArgb(), shot.GetPixel(cell.X + cell.Width / 2, cell.Y + cell.Height / 2).ToArgb());
                }

                // Scrolled to its end, the list shows its last column, a plug-in's aspect, in full: Mono's grid added up the hidden
                // columns' widths too, in the order of their index, and left the last ones out of sight.
                var bar = view.Controls.OfType<HScrollBar>().Single();
                for (var i = 0; i < 3; i++)
                {
                    MainWindow.ClickAt(bar, new Point(bar.Width - 25, bar.Height / 2));
                }
                var last = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Last();
                var shown = view.GetColumnDisplayRectangle(last.Index, false);
                Assert.True(shown.Width == last.Width && shown.Right <= view.ClientSize.Width, $"{last.HeaderText} at {shown}");
            });
        }

        // The room module registered none of its per-room actions, so Results held none; their screens then faulted on
        // result types that the 3D view does not know, and Envelope area hid its chart for a chart type it does not draw.
        [Fact]
        public void TheRoomModulesPerRoomActionsOpenTheirScreens()
        {
            WithRooms(window =>
            {
                PluginScreenTests.Open(window, "Results", "Occupancy template");
                Assert.Equal("ResultsGeometryUserControl", window.Screen.GetType().Name);

                PluginScreenTests.Open(window, "Results", "Envelope area");
                var chart = MainWindow.Find<Infragistics.Win.UltraWinChart.UltraChart>(window.Screen).Single();
                Assert.True(chart.Visible);
                // It lay in a strip 150 px high at the top of the screen.
                Assert.True(chart.Height > window.Screen.Height * 3 / 4);

                // Edit Report: the room repeat cluster's settings list the rooms to report on (the list stood empty, its grid
                // handed the settings that hold them).
                var listed = new List<object>();
                window.Answer = dialog =>
                {
                    var tree = MainWindow.Find<TreeView>(dialog).Single();
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Report room repeat cluster");
                    MainWindow.Pump();
                    listed.AddRange(MainWindow.Find<UltraGrid>(MainWindow.Find<Control>(dialog).Single(c => c.Visible && c.GetType().Name == "RepeatClusterSettingsView")).Single().Rows.Select(r => r.Cells["Name"].Value));
                    MainWindow.Press(dialog, "Cancel");
                    return true;
                };
                PluginScreenTests.Open(window, "Results", "Edit Report");
                Assert.Equal(window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms.Select(r => r.Name).OrderBy(n => n), listed.Cast<string>().OrderBy(n => n));
            });
        }

        // A click on a room's edit button faulted (its Emission tab took the room's aspect for a named item, its Ventilation
        // tab bound the name that the aspect lacks), and the box around each tab's fields kept 200 x 100 px.
        [Fact]
        public void ARoomsEditButtonOpensItsScreenWithItsTabsFields()
        {
            WithRooms(window =>
            {
                foreach (var kind in new[] { "RoomRequirements", "Organisation", "Architectural", "Ventilation", "Emission", "EmissionDhw", "Organisation" })
                {
                    ScreenBindingTests.New(window.Navigate("Templates", kind));
                    MainWindow.Pump();
                }
                // The second organisation template's occupancy rate is set on its screen; the other templates' data differ from the room's too.
                MainWindow.Find<UltraComboEditor>(window.Screen).Single(c => c.Name == "cmbOccupancyRate").Value = OccupancyLevel.B4;
                var templates = window.Resolve<IProjectManager>().CurrentProjectVersion.Templates;
                templates.RoomRequirementsTemplates.Single().Data.Conditions.DesignTemperaturesWinter.TemperatureDay = 18;
                templates.ArchitecturalTemplates.Single().Data.Envelope.Facades.Extended.Constructions.IsRotated45Degrees = true;
                templates.VentilationTemplates.Single().Data.Infiltration.FlowRateHeatLoss.Qv10 = 2.5;
                var grid = MainWindow.Find<UltraGrid>(window.Navigate("Properties", "Rooms")).Single(g => g.Name == "grdRooms");
                UltraTabControl Edit()
                {
                    var click = new DataGridViewCellMouseEventArgs(((DataGridView)grid).Columns["EditRoom"].Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
                    MainWindow.Pump();
                    return MainWindow.Find<UltraTabControl>(window.Screen).First();
                }

                var tabs = Edit();
                // The Emission DHW tab, which the screen hides, showed: the tab control took a tab's Visible only when its tabs were made.
                Assert.DoesNotContain("Emission DHW", tabs.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                tabs.SelectedTab = tabs.Tabs["Ventilation"];
                MainWindow.Pump();
                var page = tabs.SelectedTab.TabPage;
                var fields = MainWindow.Find<Control>(page).Single(c => c.Name == "VentilationUserControl");
                Assert.True(fields.Height > page.Height / 2);
                // Its boxes of air exchange by building parts and ventilation balance held no grid and no balance for the
                // room (made only in a mode that the room's screen was not given), and the room reached the grid's
                // presenter before the tab's first showing started it.
                var airExchange = MainWindow.Find<UltraGrid>(fields).First(g => g.Visible && g.Name == "grdList");
                Assert.Equal(6, airExchange.Rows.Count);
                Assert.False(airExchange.DisplayLayout.Bands[0].Columns["NetSupplyFlowRateDay"].Hidden);
                var balance = MainWindow.Find<Control>(fields).Single(c => c.Name == "VentilationBalanceBuildingSimulationUserControl");
                Assert.False(MainWindow.Find<Control>(balance).Single(c => c.Name == "lblVentilationBalanceCalculating").Visible);
                // A building part's air exchange dialog (its edit button) put Cancel across OK's cell: Mono left OK over a label.
                var buttons = new System.Collections.Generic.List<System.Drawing.Rectangle>();
                window.Answer = dialog => { buttons.AddRange(MainWindow.Find<Control>(dialog).Where(c => c.Name == "btnOk" || c.Name == "btnCancel").Select(c => c.Bounds)); return false; };
                var edit = new DataGridViewCellMouseEventArgs(((DataGridView)airExchange).Columns["UnboundEdit"].Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(airExchange, new object[] { edit });
                Assert.True(buttons[0].Top > 0 && buttons[0].Width > 0 && buttons[1].Width > 0 && !buttons[0].IntersectsWith(buttons[1]));

                // Mono kept the building parts' list scrolled sideways past its first columns once it had grown wide enough.
                tabs.SelectedTab = tabs.Tabs["BuildingParts"];
                MainWindow.Pump();
                Assert.Equal(0, MainWindow.Find<UltraGrid>(tabs.SelectedTab.TabPage).Single().HorizontalScrollingOffset);

                // An internal heat gain's fields below the organisation's list had no height.
                tabs.SelectedTab = tabs.Tabs["Organization"];
                MainWindow.Find<ToolStrip>(tabs.SelectedTab.TabPage).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Add a persons user type").PerformClick();
                MainWindow.Pump();
                Assert.True(MainWindow.Find<Control>(tabs.SelectedTab.TabPage).Single(c => c.Name == "pnlIntenalHeatGainGroup").Height > 50);
                // Showing the tab set the room's occupancy rate B3 (and a template's on its screen) to B1: the binding took back
                // the B1 it had put into the 1-to-2 scale's box, whose setter sets every scale.
                Assert.Equal(OccupancyLevel.B3, ((Room)grid.Rows[0].ListObject).Organisation.ActualData.OccupancyLevel);
                Assert.Equal("B3", MainWindow.Find<UltraComboEditor>(tabs.SelectedTab.TabPage).Single(c => c.Name == "cmbOccupancyRate").Text);
                Assert.Equal(OccupancyLevel.B3, templates.OrganisationTemplates.First().Data.OccupancyLevel);
                var rate = MainWindow.Find<UltraComboEditor>(tabs.SelectedTab.TabPage).Single(c => c.Name == "cmbOccupancyRate");
                rate.SelectedIndex = rate.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "B2");
                MainWindow.Pump();
                Assert.Equal(OccupancyLevel.B2, ((Room)grid.Rows[0].ListObject).Organisation.ActualData.OccupancyLevel);
                // Its heat gain rows' icon column took a share of the list's width (about 230 px) where the code gives it 25, and
                // stood twice; the name column takes the rest.
                var rows = (DataGridView)MainWindow.Find<UltraGrid>(tabs.SelectedTab.TabPage).Single(g => ((DataGridView)g).Columns.Contains("IhgName"));
                Assert.Equal(25, rows.Columns["UnboundType"].Width);
                Assert.Equal(rows.ClientSize.Width - 2 - 25, rows.Columns["IhgName"].Width);

                // Captions read like the controls' names ("Extended persons library", "Activity additional").
                tabs.SelectedTab = tabs.Tabs["Room requirements"];
                MainWindow.Pump();
                Assert.DoesNotContain(new[] { "Organization", "Room requirements" }.SelectMany(k => MainWindow.Find<Control>(tabs.Tabs[k].TabPage)),
                    c => c.Text.StartsWith("Extended ") || c.Text.EndsWith(" additional"));

                // The emission device list filled the 1300 px of its spanned rows.
                tabs.SelectedTab = tabs.Tabs["Emission"];
                MainWindow.Pump();
                var list = MainWindow.Find<Control>(tabs.SelectedTab.TabPage).Single(c => c.Name == "lstEmissionDevices");
                Assert.InRange(list.Height, 100, 500);

                // A new device's name box kept the placeholder name after the presenter named the device (Mono's currency
                // manager doesn't read a change of its current item into its fields); its list showed all properties but the name.
                MainWindow.Find<ToolStrip>(list).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();
                Assert.Equal("Heating - Radiator", MainWindow.Find<Control>(tabs.SelectedTab.TabPage).Single(c => c.Name == "txtDeviceName").Text);
                var devices = (DataGridView)MainWindow.Find<UltraGrid>(list).Single();
                Assert.Equal(new[] { "Name" }, devices.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
                // The name column kept 100 px of the list's 220 ("Heating - Radia..."): the last column extends to the list's width.
                Assert.InRange(devices.Columns["Name"].Width, devices.ClientSize.Width - 30, devices.ClientSize.Width);

                // The device's editors kept 121 px, cutting their texts off, and the view was wider than its tab.
                var location = MainWindow.Find<ComboBox>(tabs.SelectedTab.TabPage).Single(c => c.Name == "cmbRadiatorLocation");
                Assert.True(location.Width > TextRenderer.MeasureText(location.Text, location.Font).Width + 20);
                var view = (ScrollableControl)MainWindow.Find<Control>(tabs.SelectedTab.TabPage).Single(c => c.Name == "EmissionUserControl");
                Assert.InRange(view.DisplayRectangle.Width, 0, view.ClientSize.Width);

                // Each tab's template box stood empty, whatever template the room followed: its presenter, which lists the
                // project's templates of its kind, was never started. A template picked there is the room's, in the list too.
                ComboBox Box(string tab) => MainWindow.Find<UltraComboEditor>(tabs.Tabs[tab].TabPage).Single(c => c.Name == "cmbTemplate");
                foreach (var kind in new (string Tab, IEnumerable<object> Templates)[] { ("Room requirements", templates.RoomRequirementsTemplates),
                    ("Organization", templates.OrganisationTemplates), ("Architectural", templates.ArchitecturalTemplates),
                    ("Ventilation", templates.VentilationTemplates), ("Emission", templates.EmissionTemplates), ("EmissionDhw", templates.EmissionDhwTemplates) })
                {
                    Assert.Equal(kind.Templates, Box(kind.Tab).Items.Cast<object>());
                }
                string Read(string tab, string name)
                {
                    var field = MainWindow.Find<Control>(tabs.Tabs[tab].TabPage).First(c => c.Name == name);
                    return field is CheckBox box ? box.Checked.ToString() : MainWindow.Find<UltraGrid>(field).Select(g => g.Rows.Count.ToString()).SingleOrDefault() ?? field.Text;
                }
                void Follow(string tab)
                {
                    tabs.SelectedTab = tabs.Tabs[tab];
                    MainWindow.ClickAt(MainWindow.Find<UltraCheckEditor>(tabs.SelectedTab.TabPage).Single(c => c.Name == "chkFollowTemplate"), new Point(5, 5));
                    MainWindow.Pump();
                }
                tabs.SelectedTab = tabs.Tabs["Organization"];
                var own = Read("Organization", "cmbOccupancyRate");
                Follow("Organization");
                Box("Organization").SelectedIndex = 1;
                MainWindow.Pump();
                var template = templates.OrganisationTemplates.ElementAt(1);
                Assert.Same(template, ((Room)grid.Rows[0].ListObject).Organisation.TemplateData);
                tabs = Edit();
                Assert.Equal(template.Name, grid.Rows[0].Cells["Organisation"].Text);
                Assert.Equal(template.Name, Box("Organization").Text);

                // Each template tab's fields kept the room's own data after a pick, also on the screen opened again: Mono's binding
                // source tells of its aspect's new ActualData only as a changed item, which the fields' source did not follow.
                // Unticking Follow template shows the room's own data again.
                foreach (var (tab, name, followed) in new[] { ("Organization", "cmbOccupancyRate", "B4"), ("Room requirements", "uneWinterCustomDay", "18.0"),
                    ("Architectural", "chkFacadesTurnOrientationsOneEighth", "True"), ("Ventilation", "uneQv10", "2.500"), ("Emission", "lstEmissionDevices", "0") })
                {
                    tabs.SelectedTab = tabs.Tabs[tab];
                    if (tab != "Organization")
                    {
                        own = Read(tab, name);
                        Follow(tab);
                    }
                    Assert.Equal(followed, Read(tab, name));
                    Follow(tab);
                    Assert.Equal(own, Read(tab, name));
                }
            });
        }

        // A cell with a value list was a plain text box whose text was never taken (the grid never set the list's selected
        // item), and a building part's Own box, once taken, left every row's room, other side and surface empty. The list
        // opened with an aspect column shown far right as its current cell (the first visible one by index), so Return
        // scrolled it sideways; the Own box's tick reached the part only when the cell was left (no CellChange for it).
        [Fact]
        public void ABuildingPartTakesTheConstructionPickedFromItsCellsList()
        {
            WithRooms(window =>
            {
                var library = MainWindow.Find<Control>(window.Navigate("Tools", "Constructions")).First(g => g.GetType().Name.StartsWith("LibraryItems"));
                MainWindow.Find<ToolStrip>(library).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();
                var construction = window.Resolve<IProjectManager>().CurrentProjectVersion.Libraries.ConstructionLibrary.Single();

                var grid = MainWindow.Find<UltraGrid>(window.Navigate("Properties", "BuildingParts")).Single(g => g.Name == "grdList");
                var view = (DataGridView)grid;
                var rooms = grid.Rows.Select(r => r.Cells["UnboundRoom"].Text).ToList();
                Assert.Equal("Name", view.CurrentCell.OwningColumn.Name);
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { Keys.Enter });
                Assert.Equal(new Point(view.Columns["Name"].Index, 1), view.CurrentCellAddress);
                Assert.Equal(0, view.HorizontalScrollingOffset);

                var part = (BuildingPart)grid.Rows[0].ListObject;
                foreach (var key in new[] { "HasConstruction", "UnboundConstruction" })
                {
                    var cell = view.GetCellDisplayRectangle(view.Columns[key].Index, 0, false);
                    MainWindow.ClickAt(view, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    Assert.True(part.HasConstruction);
                    Assert.False(view.Rows[0].Cells["UnboundConstruction"].ReadOnly);
                }
                var list = (ComboBox)view.EditingControl;
                // The drop-down showed no more of a name than the narrow cell does.
                Assert.True(list.DropDownWidth > TextRenderer.MeasureText(construction.Name, list.Font).Width);
                list.SelectedIndex = list.Items.IndexOf(construction.Name);
                MainWindow.Pump();

                Assert.Same(construction, part.Construction);
                Assert.Equal(construction.Name, grid.Rows[0].Cells["UnboundConstruction"].Text);
                Assert.Equal(rooms, grid.Rows.Select(r => r.Cells["UnboundRoom"].Text));
                Assert.All(grid.Rows, r => Assert.NotEmpty(r.Cells["UnboundSurface"].Text));

                // Envelope area drew a bar per construction type with neither its type nor its area, so none could be read.
                var area = double.Parse(grid.Rows[0].Cells["UnboundSurface"].Text).ToString("00.##");
                PluginScreenTests.Open(window, "Results", "Envelope area");
                var chart = MainWindow.Find<Infragistics.Win.UltraWinChart.UltraChart>(window.Screen).Single();
                var labels = new List<string>();
                chart.FillSceneGraph += (sender, e) => labels.AddRange(e.SceneGraph.OfType<Infragistics.UltraChart.Core.Primitives.Text>().Select(t => t.Value));
                chart.GetImage(chart.Width, chart.Height).Dispose();
                Assert.Contains("Wall\n" + area, labels);
                Assert.Equal(7, labels.Count(l => l.EndsWith("\n00")));
            });
        }

        // Room Thermostat faulted as it opened on an air handling unit that a control room can control: it asked the room
        // emission module for the unit's rooms, and that name stood for the EPG calculation, no module of this product (the
        // building simulation, whose export reads the control rooms, is the one), so the unit kept no room and offered none.
        [Fact]
        public void AnAirHandlingUnitTakesTheControlRoomPickedFromItsCellsList()
        {
            WithRooms(window =>
            {
                ScreenBindingTests.New(window.Navigate("Tools", "AirHandling"));
                ScreenBindingTests.New(window.Navigate("Templates", "Emission"));
                MainWindow.Pump();
                var version = window.Resolve<IProjectManager>().CurrentProjectVersion;
                var ahu = version.Libraries.AhuLibrary.Single();
                using (UndoRedoManager.Instance.CurrentArea.Start("Humidified supply to every room"))
                {
                    ahu.Data.HasMechanicalAirSupply = ahu.Data.HasHumidification = true;
                    var template = version.Templates.EmissionTemplates.Single();
                    template.Data.AirHandlingUnit = ahu;
                    foreach (var room in version.Rooms)
                    {
                        room.Emission.IsOverriden = false;
                        room.Emission.TemplateData = template;
                    }
                    UndoRedoManager.Instance.CurrentArea.Commit();
                }

                Func<UltraGrid> units = () => MainWindow.Find<UltraGrid>(MainWindow.Find<Control>(window.Navigate("Properties", "RoomThermostat"))
                    .Single(c => c.Name == "AhuGridListUserControl")).Single();
                var view = (DataGridView)units();
                var cell = view.GetCellDisplayRectangle(view.Columns["UnboundRoom"].Index, 0, false);
                MainWindow.ClickAt(view, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                MainWindow.ClickAt(view, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                var list = (ComboBox)view.EditingControl;
                list.SelectedIndex = list.Items.Count - 1;
                MainWindow.Pump();

                // The first room is the unit's own until a user picks another.
                var picked = version.Rooms.OrderBy(r => r.ToString()).Last();
                var unit = Assert.Single(version.AhuControlRooms);
                Assert.Same(picked, unit.ControlRoom);
                Assert.Equal(picked.ToString(), ((UltraGrid)view).Rows[0].Cells["UnboundRoom"].Text);
                window.Navigate("Properties", "Rooms");
                Assert.Equal(picked.ToString(), units().Rows[0].Cells["UnboundRoom"].Text);
                Assert.Same(picked, unit.ControlRoom);
                // The notice that no unit is controlled by a room stood over the unit's list, which held one.
                Assert.Equal(0, MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "tblNoControlRoomAhu").Height);
            });
        }

        // Mono hands a wheel turn on as plain MouseEventArgs, which the lists' wheel handlers took for HandledMouseEventArgs:
        // a user's wheel over a list while one of its drop-down cells was active faulted.
        [Fact]
        public void AWheelTurnOverTheRoomListLeavesItsDropDownCell()
        {
            WithRooms(window =>
            {
                var grid = MainWindow.Find<UltraGrid>(window.Navigate("Properties", "Rooms")).Single(g => g.Name == "grdRooms");
                grid.ActiveCell = grid.Rows[0].Cells["Building"];

                typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });

                Assert.Null(grid.ActiveCell);
            });
        }

        /// <summary>A room table of Properties, opened under its name: its grid, whose visible captions read as given and whose
        /// rows are the rooms.</summary>
        private static DataGridView RoomTable(MainWindow window, string text, params string[] captions)
        {
            var screen = PluginScreenTests.Open(window, "Properties", text);
            Assert.Equal(text, screen.Text);
            var grid = MainWindow.Find<DataGridView>(screen).Single(g => g.Name == "grdList");
            Assert.Equal(new[] { "Room tag number", "Room name" }.Concat(captions),
                grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
            var rooms = window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms.Select(r => r.Name).OrderBy(n => n);
            Assert.Equal(rooms, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ContainerName"].Value).OrderBy(n => n));
            return grid;
        }

        /// <summary>A click on the first row's cell of this column (a check box's tick); the row's room.</summary>
        private static object ClickFirstRow(DataGridView grid, string column)
        {
            var box = grid.GetCellDisplayRectangle(grid.Columns[column].Index, 0, false);
            MainWindow.ClickAt(grid, new Point(box.X + box.Width / 2, box.Y + box.Height / 2));
            return grid.Rows[0].Cells["ContainerName"].Value;
        }

        private static DataGridViewRow RowOf(DataGridView grid, object room) =>
            grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["ContainerName"].Value, room));

        // Properties > Building simulation > Air ventilation rate opened as "Module child" with no usable table: the numeric
        // editor stand-in took no double beyond the decimal range for a limit (OverflowException). The grid's plain list of
        // rows took no edit, its check box of an edit switch unlocked nothing, and the unit showed its enum name.
        // Setpoints and Heat loss calculation > Room ventilation table showed their rows under no column: their members,
        // hidden from input, were hidden from the output too (the attribute dropped Setpoints'
        // isViennaReadOnly; 021's data hid them with Visible(false)). A cell with no value read empty, not its column's
        // NullText "---" (Mono's grid shows nothing), and a flow rate was shown without its mask's decimals.
        [Fact]
        public void RoomTablesShowTheRoomsAndKeepAnEdit()
        {
            WithRooms(window =>
            {
                var flowRates = new[] { "Flow rate data are overridden", "Flow rate day", "Flow rate night", "Flow rate conditional", "Flow rate unit" };
                var grid = RoomTable(window, "Air ventilation rate", flowRates);
                Assert.Equal("Per hour", grid.Rows[0].Cells["FlowRateUnit"].FormattedValue);

                // The override box unlocks the row's flow rates; a value typed into one is there when the screen opens again.
                var name = ClickFirstRow(grid, "FlowRateDataAreOverridden");
                // The tick reaches the room's data at once (it waited until the cell was left).
                Assert.Equal(true, grid.Rows[0].Cells["FlowRateDataAreOverridden"].Value);
                Assert.False(grid.Rows[0].Cells["FlowRateDay"].ReadOnly);
                grid.CurrentCell = grid.Rows[0].Cells["FlowRateDay"];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "12.5";
                grid.EndEdit();
                // The unit cell drops down the unit's texts and takes the one picked.
                ClickFirstRow(grid, "FlowRateUnit");
                var units = (ComboBox)grid.EditingControl;
                Assert.Equal(Enum.GetValues(typeof(FlowRateUnit)).Length, units.Items.Count);
                Assert.Equal("Per hour", units.Items[0]);
                units.SelectedIndex = units.Items.IndexOf("m³/h");
                MainWindow.Pump();
                var setpoints = new[] { "Emission setpoint data are overridden" }.Concat(from device in new[] { 1, 2 }
                    from mode in new[] { "heating", "cooling" } from time in new[] { "day", "night" } select $"Emission device {device} {mode} setpoint {time}\n[°C]").ToArray();
                var room = ClickFirstRow(RoomTable(window, "Setpoints", setpoints), "EmissionSetpointDataAreOverridden");
                grid = RoomTable(window, "Air ventilation rate", flowRates);
                Assert.Equal(12.5, RowOf(grid, name).Cells["FlowRateDay"].Value);
                // In the flow rate's mask, nnnnn.nnn.
                Assert.Equal("12.500", RowOf(grid, name).Cells["FlowRateDay"].FormattedValue);
                Assert.Equal(FlowRateUnit.Meter3PerHour, RowOf(grid, name).Cells["FlowRateUnit"].Value);
                Assert.Equal("m³/h", RowOf(grid, name).Cells["FlowRateUnit"].FormattedValue);

                // These rooms have no emission device and no flow rate for the heat loss: their tables take the override's tick,
                // and their values read "---".
                var row = RowOf(RoomTable(window, "Setpoints", setpoints), room);
                Assert.Equal(true, row.Cells["EmissionSetpointDataAreOverridden"].Value);
                Assert.Equal("---", row.Cells["EmissionDevice1HeatingSetpointDay"].FormattedValue);
                var heatLoss = new[] { "Flow rate data are overridden", "Flow rate", "Flow rate unit" };
                grid = RoomTable(window, "Room ventilation table", heatLoss);
                Assert.All(new[] { "FlowRate", "FlowRateUnit" }, key => Assert.Equal("---", grid.Rows[0].Cells[key].FormattedValue));
                room = ClickFirstRow(grid, "FlowRateDataAreOverridden");
                PluginScreenTests.Open(window, "Properties", "Setpoints");
                Assert.Equal(true, RowOf(RoomTable(window, "Room ventilation table", heatLoss), room).Cells["FlowRateDataAreOverridden"].Value);
            });
        }
    }
}
