using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Wizards.Library;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// What a user meets in the main window's screens, menus and wizards, under Mono: room for the screens' fields,
    /// the windows the menus open.
    /// </summary>
    public class ScreenAndWizardTests
    {
        private static MainWindow WithNewProject()
        {
            var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo"));
            window.Click("New empty project");
            return window;
        }

        /// <summary>A click on an item under a module's node in the Results group of the navigation bar.</summary>
        private static void OpenResult(MainWindow window, string module, string item)
        {
            var bar = MainWindow.Find<UltraExplorerBar>(window.Form).Single();
            var node = MainWindow.Find<TreeView>(bar.Groups["Results"].Container).SelectMany(t => t.Nodes.Cast<TreeNode>())
                .Where(n => n.Text == module).SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == item);
            node.TreeView.SelectedNode = node;
            MainWindow.Pump();
        }

        /// <summary>The part of the control that its parents up to the window leave in view, on the screen (a scrolling
        /// window: in its scrolling area).</summary>
        private static Rectangle InView(Control control, Control window)
        {
            var area = control.RectangleToScreen(control.ClientRectangle);
            for (var parent = control.Parent; parent != window.Parent; parent = parent.Parent)
            {
                area.Intersect(parent.RectangleToScreen(parent == window && window is ScrollableControl scroll && scroll.AutoScroll ? scroll.DisplayRectangle : parent.ClientRectangle));
            }
            return area;
        }

        [Fact]
        public void AScreenTakesTheRoomOfItsWindowAndShowsItsFields()
        {
            using (var window = WithNewProject())
            {
                var form = window.Form.ActiveMdiChild;
                var name = MainWindow.Find<TextBox>(window.Screen).Single(x => x.Name == "txtName");

                Assert.True(InView(window.Screen, form).Height > form.ClientSize.Height / 2);
                Assert.Equal(name.ClientSize, InView(name, form).Size);

                // A plug-in's project data: the panel that holds the aspect's fields fills its screen.
                var node = MainWindow.Find<TreeView>(window.Form).SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => n.Text == "Project A data (plugin 1)");
                var aspect = MainWindow.Find<Control>(window.Navigate("ProjectData", node.Name)).Single(c => c.GetType().Name == "ModuleAspectUserControl");
                Assert.Equal(window.Form.ActiveMdiChild.ClientSize.Height, InView(aspect, window.Form.ActiveMdiChild).Height);
                // Its read-only warm water demand shows its whole unit (its value panel cut it off: "Liter per person p").
                node = MainWindow.Find<TreeView>(window.Form).SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => n.Text == "Domestic hot water");
                var litres = MainWindow.Find<Label>(window.Navigate("ProjectData", node.Name)).Single(c => c.Name == "labelUnitOfMeasurementWarmWaterDemand");
                Assert.Equal(litres.Size, InView(litres, window.Form.ActiveMdiChild).Size);

                // An expandable box is as wide as the table docked to its top: the principal's house number addition beside the street.
                node = MainWindow.Find<TreeView>(window.Form).SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => n.Text == "Principal");
                var addition = MainWindow.Find<Control>(window.Navigate("ProjectData", node.Name)).Single(c => c.Name == "txtVisitorNrAddition");
                Assert.Equal(addition.ClientSize, InView(addition, addition.Parent.Parent.Parent).Size);
                // Its e-mail address is kept when the user comes back (the address box told its binding of no change).
                MainWindow.Find<TextBox>(MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "txtGeneralEmail")).Single().Text = "info@example.org";
                window.Navigate("ProjectData", "ProjectData");
                Assert.Equal("info@example.org", MainWindow.Find<TextBox>(MainWindow.Find<Control>(window.Navigate("ProjectData", node.Name)).Single(c => c.Name == "txtGeneralEmail")).Single().Text);

                // An air handling unit and an architectural template, wider than their screens: every field lies in the screen's scrolling area.
                foreach (var item in new[] { "Tools/AirHandling/AirHandlingUserControl", "Templates/Architectural/ArchitecturalUserControl" }.Select(x => x.Split('/')))
                {
                    var units = window.Navigate(item[0], item[1]);
                    var unit = MainWindow.Find<Control>(units).Single(c => c.GetType().Name == item[2]);
                    MainWindow.Find<ToolStrip>(units).Where(s => !unit.Contains(s)).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                    MainWindow.Pump();
                    Assert.Empty(MainWindow.Find<Control>(unit).Where(c => c.Visible && c.TabStop && !(c is Panel) && InView(c, unit).Width < Math.Min(8, c.Width)).Select(c => c.Name));
                }

                // Templates wider than their screens, opened again and a name typed into them, show their fields (Mono scrolled
                // anew to the active field at each layout, measuring it in its own table, and the view moved beyond the fields).
                ScreenBindingTests.New(window.Navigate("Templates", "Ventilation"));
                foreach (var kind in new[] { "Ventilation", "Architectural" })
                {
                    window.Navigate("Tools", "AirHandling");
                    var template = window.Navigate("Templates", kind);
                    Func<Control> field = () => MainWindow.Find<Control>(template).Single(c => c.Name == "txtName" && c.Visible);
                    Assert.Equal(field().RectangleToScreen(field().ClientRectangle).Left, InView(field(), window.Form.ActiveMdiChild).Left);
                    field().Select();
                    field().Text += "a";
                    MainWindow.Pump();
                    field().Text += "b";
                    MainWindow.Pump();
                    Assert.Equal(field().RectangleToScreen(field().ClientRectangle).Left, InView(field(), window.Form.ActiveMdiChild).Left);
                }
            }
        }

        [Fact]
        public void AListScreenWithThe3DViewShowsItsListAcrossAndTheViewsCommandFieldInItsWindow()
        {
            using (var window = WithNewProject())
            {
                var screen = window.Navigate("Properties", "Buildings");
                var form = window.Form.ActiveMdiChild;
                var list = MainWindow.Find<Control>(screen).Single(c => c.Name == "grdBuildings");
                var command = MainWindow.Find<Control>(screen).Single(c => c.Name == "txtKeyboardCommand");

                Assert.True(InView(list, form).Width > form.ClientSize.Width * 3 / 4);
                Assert.Equal(command.ClientSize, InView(command, form).Size);
            }
        }

        [Fact]
        public void TheReportSettingsDialogShowsItsButtonsWhole()
        {
            using (var window = WithNewProject())
            {
                List<string> clipped = null;
                window.Answer = dialog =>
                {
                    // The dialog fills its tree once it is shown.
                    MainWindow.Pump();
                    clipped = MainWindow.Find<Control>(dialog).Where(b => b is IButtonControl && b.Visible && InView(b, dialog).Width < b.PreferredSize.Width).Select(b => b.Name).ToList();
                    return false;
                };
                var bar = MainWindow.Find<UltraExplorerBar>(window.Form).Single();
                var edit = MainWindow.Find<TreeView>(bar.Groups["Results"].Container).SelectMany(t => t.Nodes.Cast<TreeNode>())
                    .SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "Edit Heat loss calculation report");
                edit.TreeView.SelectedNode = edit;
                MainWindow.Pump();

                Assert.Equal(new string[0], clipped);
            }
        }

        [Fact]
        public void TheBuildingSimulationReportSettingsShowTheProductivityChartsPeriodAndAreKeptWithOk()
        {
            using (var window = WithNewProject())
            {
                string[] fields = null;
                var whole = false;
                var tall = false;
                var wide = false;
                var scrolls = false;
                window.Answer = dialog =>
                {
                    MainWindow.Pump();
                    var settings = MainWindow.Find<Control>(dialog).Single(c => c.GetType().Name == "ProductivityDisplaySettingsControl");
                    fields = MainWindow.Find<Control>(settings).Where(c => c is ComboBox || c is DateTimePicker).Select(c => c.Name).ToArray();
                    // At the dialog's first size the settings show whole beside the tree.
                    whole = settings.Parent.ClientSize.Width >= settings.Width;
                    // The report's parts list takes the dialog's height.
                    var tree = MainWindow.Find<Control>(dialog).Single(c => c.Name == "checkBoxTreeViewControlSettings");
                    tall = tree.Height > dialog.ClientSize.Height * 3 / 4;
                    // ... and, beside its buttons' column, the room to show its parts' names.
                    wide = tree.Width >= 240;
                    // The daily graph's settings, taller and wider than the room beside the tree, scroll into view (the
                    // last ones lay out of reach).
                    var nodes = MainWindow.Find<TreeView>(tree).Single();
                    nodes.SelectedNode = nodes.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Daily graph");
                    MainWindow.Pump();
                    var daily = MainWindow.Find<Control>(dialog).Single(c => c.Visible && c.GetType().Name == "DailyGraphDisplaySettingsControl");
                    scrolls = ((ScrollableControl)daily.Parent).DisplayRectangle.Contains(daily.Bounds);
                    MainWindow.Press(dialog, "Ok");
                    return true;
                };
                // The dialog's first size: no width that an earlier run's user dragged and saved.
                window.Resolve<Gardavik.Elements.Config.UserSettings>().UISettings.ReportConfiguratorSettings.TreeWidth = 0;
                OpenResult(window, "Building simulation", "Edit Report");

                Assert.Equal(new[] { "comboBoxPeriodType", "dateTimePickerCalendarDate" }, fields);
                Assert.True(whole);
                Assert.True(tall);
                Assert.True(wide);
                Assert.True(scrolls);
            }
        }

        [Fact]
        public void TheViewMenuOpensTheCalculationControlPanelOnlyWithAProjectOpen()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                Assert.False(window.Click("CalculationControlPanel", "View"));
                window.Click("New empty project");
                Assert.True(window.Click("CalculationControlPanel", "View"));
                Assert.Equal("CalculationControlPanelUserControl", window.Screen.GetType().Name);
            }
        }

        [Fact]
        public void TheCalculationPanelsCaptionsStandBesideAndAboveTheirCells()
        {
            using (var window = WithNewProject())
            {
                window.Click("CalculationControlPanel", "View");
                var table = MainWindow.Find<TableLayoutPanel>(window.Screen).Single(t => t.Name == "tableLayoutPanelCalculations");
                Assert.Equal("StartAllCalculationsControlUserControl", table.GetControlFromPosition(1, 1).GetType().Name);
                Assert.Equal("All variants", table.GetControlFromPosition(1, 0)?.Text);
                var caption = table.GetControlFromPosition(0, 1);
                Assert.Equal("All calculations", caption.Text);
                Assert.Equal("Start all calculations", MainWindow.Find<Control>(table.GetControlFromPosition(1, 1)).Single(c => c.Name == "ultraLabelCalculationTime").Text);
                Assert.Equal(caption.PreferredSize.Width, caption.Width);
            }
        }

        [Fact]
        public void TheHouseWizardCountsItsStepsAndPutsItsRoomsIntoTheProject()
        {
            // The program's plug-in folder (setting PluginFolder) holds a plug-in whose template aspects the wizard offers
            // (the project copies it there).
            using (var window = WithNewProject())
            {
                var steps = new List<string>();
                var result = DialogResult.None;
                var captionPixels = 0;
                window.Answer = dialog =>
                {
                    if (!(dialog is WizardBaseForm wizard))
                    {
                        return false;
                    }
                    var label = MainWindow.Find<Label>(wizard).Single(l => l.Text.StartsWith("Step"));
                    steps.Add(label.Text);
                    // The preview's depth caption lies right of its line, beside the blue house (it lay on it, blue on blue).
                    var preview = MainWindow.Find<UctrlPreview>(wizard).First(p => p.Visible);
                    using (var shot = new Bitmap(preview.Width, preview.Height))
                    {
                        preview.DrawToBitmap(shot, new Rectangle(Point.Empty, preview.Size));
                        var right = Enumerable.Range(0, shot.Width).Last(x => shot.GetPixel(x, shot.Height / 4).ToArgb() == Color.FromArgb(0, 128, 255).ToArgb());
                        captionPixels = Enumerable.Range(right + 2, 20).SelectMany(x => Enumerable.Range(0, shot.Height).Select(y => shot.GetPixel(x, y))).Count(c => c.B - c.R > 60);
                    }
                    while (wizard.CanProceed)
                    {
                        MainWindow.Press(wizard, "Next >");
                        steps.Add(label.Text);
                    }
                    // A wizard that doesn't end by itself is closed, as a user gives up.
                    var giveUp = new Timer { Interval = 30000, Enabled = true };
                    giveUp.Tick += (sender, e) => wizard.Close();
                    wizard.FormClosed += (sender, e) =>
                    {
                        giveUp.Dispose();
                        result = wizard.DialogResult;
                    };
                    MainWindow.Press(wizard, "Generate rooms");
                    return true;
                };

                Assert.True(window.Click("House wizard", "Wizards"));

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new[] { "Step 1 of 6", "Step 2 of 6", "Step 3 of 6", "Step 4 of 6", "Step 5 of 6", "Step 6 of 6" }, steps);
                Assert.NotEmpty(window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms);
                Assert.Equal(new[] { "Geometry wizard" }, UndoRedoManager.Instance.CurrentArea.GetUndoCommands());
                Assert.Equal("OgreCadPanel", window.Screen.GetType().Name);
                Assert.InRange(captionPixels, 15, 400);

                // Run again on the project's rooms, the wizard replaces them, as its warning now says (it said that it adds its geometry).
                var rooms = window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms.Count;
                var wizardAnswer = window.Answer;
                string warning = null;
                window.Answer = dialog =>
                {
                    if (dialog.GetType().Name != "MessageBoxForm")
                    {
                        return wizardAnswer(dialog);
                    }
                    warning = (string)dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
                    MainWindow.Press(dialog, "OK");
                    return true;
                };
                Assert.True(window.Click("House wizard", "Wizards"));
                Assert.Contains("replaces the existing geometry", warning);
                Assert.Equal(rooms, window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms.Count);
            }
        }

        [Fact]
        public void DeletingGeneratorsLeavesTheFieldsOnTheOneThatTakesTheirPlace()
        {
            using (var window = WithNewProject())
            {
                var screen = window.Navigate("Tools", "Generation");
                Action<string, string> press = (list, tool) =>
                {
                    MainWindow.Find<ToolStrip>(MainWindow.Find<Control>(screen).First(g => g.GetType().Name.StartsWith(list)))
                        .SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == tool).PerformClick();
                    MainWindow.Pump();
                };
                press("LibraryItems", "New");
                press("GeneratorGrid", "GeneratorHeat");
                press("GeneratorGrid", "Copy");

                // The copy moves into the deleted generator's place; the fields follow it, not the one that left.
                press("GeneratorGrid", "Delete");
                var generators = window.Resolve<IProjectManager>().CurrentProjectVersion.Libraries.GenerationLibrary.Single().Data.Generators;
                Assert.Single(generators);

                // The last one leaves the list empty.
                press("GeneratorGrid", "Delete");
                Assert.Empty(generators);
            }
        }

        [Fact]
        public void CopyingANewConstructionShowsTheCopysFields()
        {
            using (var window = WithNewProject())
            {
                var screen = window.Navigate("Tools", "Constructions");
                var tools = MainWindow.Find<ToolStrip>(MainWindow.Find<Control>(screen).First(g => g.GetType().Name.StartsWith("LibraryItems")))
                    .SelectMany(s => s.Items.Cast<ToolStripItem>()).ToList();
                tools.First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                // Its construction aspect has custom data and no template to fall back on.
                tools.First(i => i.Name == "Copy").PerformClick();
                MainWindow.Pump();
                var constructions = window.Resolve<IProjectManager>().CurrentProjectVersion.Libraries.ConstructionLibrary;
                Assert.Equal(2, constructions.Count);
                Assert.Contains(MainWindow.Find<TextBox>(screen), t => t.Visible && t.Text == constructions.Last().Name);
            }
        }

        // The equipment library's yes/no boxes of sensible and convective part showed True.
        [Fact]
        public void ANewEquipmentItemsDefaultFractionsReadAsWords()
        {
            using (var window = WithNewProject())
            {
                var screen = window.Navigate("Tools", "IhgEquipment");
                MainWindow.Find<ToolStrip>(screen).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                Assert.Equal(new[] { "Default", "Default" }, new[] { "cmbSensible", "cmbConvectivePart" }.Select(n => MainWindow.Find<ComboBox>(screen).Single(c => c.Name == n).Text));
                // The unit combo and the convective part's value lay past the right of their box.
                var table = MainWindow.Find<Control>(screen).Single(c => c.Name == "tblExtendedTechnicalData");
                Assert.All(table.Controls.Cast<Control>(), c => Assert.InRange(c.Right, 0, table.ClientSize.Width));
            }
        }

        /// <summary>house.dxf: on layer BG a hall of 6 x 5 m and a storage room of 4 x 5 m, on V1 an attic of 10 x 5 m over both;
        /// each room's number and name in a text inside it.</summary>
        [Fact]
        public void TheCadImportWizardTakesEveryTickedLayerWithItsRoomNames()
        {
            using (var window = WithNewProject())
            {
                var shown = new List<string>();
                window.Answer = dialog =>
                {
                    if (!(dialog is WizardBaseForm wizard))
                    {
                        return false;
                    }
                    MainWindow.Find<TextBox>(wizard).First(t => t.Visible).Text = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "house.dxf");
                    MainWindow.Press(wizard, "Next >");
                    var names = MainWindow.Find<CheckBox>(wizard).Single(c => c.Visible && c.Text == "Import room names");
                    MainWindow.ClickAt(names, new Point(5, names.Height / 2));
                    MainWindow.Press(wizard, "Next >");
                    // The floor levels: a click in each layer's "Use as building layer" box.
                    var grid = MainWindow.Find<DataGridView>(wizard).Single(g => g.Visible);
                    var column = grid.Columns["UseAsBuildingLayer"].Index;
                    // Doors and windows are not imported: their layer column is hidden from the first visit on.
                    shown.Add(string.Join(" ", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name)));
                    // Its Up and Down buttons show (the toolbar was empty), and its captions wrap in a higher header (they were cut off).
                    shown.Add(string.Join(" ", MainWindow.Find<ToolStrip>(wizard).Where(t => t.Visible).SelectMany(t => t.Items.Cast<ToolStripItem>()).Where(i => i.Available).Select(i => i.Text)));
                    Assert.InRange(grid.ColumnHeadersHeight, 2 * grid.Font.Height, 6 * grid.Font.Height);
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        var cell = grid.GetCellDisplayRectangle(column, row.Index, false);
                        MainWindow.ClickAt(grid, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                        shown.Add(string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].EditedFormattedValue)));
                    }
                    MainWindow.Press(wizard, "< Back");
                    MainWindow.Press(wizard, "Next >");
                    shown.Add(string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LayerWithRoomNames"].FormattedValue)));
                    MainWindow.Press(wizard, "Next >");
                    MainWindow.Press(wizard, "Finish");
                    return true;
                };
                window.Click("CADImportWizard", "Wizards");

                Assert.Equal(new[] { "UseAsBuildingLayer Name LayerHeight NumberOfBuildingLayers LayerWithRoomNames", "Up Down", "True False", "True True", "BG V1" }, shown);
                var rooms = window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms;
                Assert.Equal(new[] { "0.01 Hal", "0.02 Berging", "1.01 Zolder" }, rooms.Select(r => r.RoomNumber + " " + r.Name).OrderBy(n => n));

                // Wizards > Export 3D CAD says where the drawing went (it read "Export auto cad 1: <file>.").
                var export = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
                window.Answer = dialog => MainWindow.ChooseFile(dialog, export);
                window.Click("Export_3D_CAD", "Wizards");
                System.IO.File.Delete(export);
                Assert.Contains("The 3D model has been exported to " + export + ".", window.Messages);
            }
        }

        /// <summary>Project settings > Show modules: each module's Active and Highlighted are check boxes under their captions
        /// (the grid's declared columns showed True and False as text, under the properties' names), and a click in Cooling
        /// need's Active box takes the module out of the project and its results out of the navigation bar.</summary>
        [Fact]
        public void AModuleIsSwitchedOffInTheProjectSettings()
        {
            using (var window = WithNewProject())
            {
                var node = MainWindow.Find<TreeView>(window.Form).SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => n.Text == "Project Settings");
                var grid = MainWindow.Find<DataGridView>(window.Navigate("ProjectData", node.Name)).Single(g => g.Name == "ultraGridModules");
                var shown = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                Assert.Equal(new[] { "Module", "Active", "Highlighted" }, shown.Select(c => c.HeaderText));
                Assert.All(shown.Skip(1), c => Assert.IsType<DataGridViewCheckBoxColumn>(c));

                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DisplayName"].Value == "Cooling need");
                var cell = grid.GetCellDisplayRectangle(grid.Columns["IsActivated"].Index, row.Index, false);
                MainWindow.ClickAt(grid, new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                MainWindow.Pump();
                Assert.False((bool)row.Cells["IsActivated"].Value);
                var results = MainWindow.Find<UltraExplorerBar>(window.Form).Single().Groups["Results"].Container;
                Assert.DoesNotContain(MainWindow.Find<TreeView>(results).SelectMany(t => t.Nodes.Cast<TreeNode>()), n => n.Text == "Cooling need");

                // The building simulation's GIW check is kept in the project's settings (the box was bound to nothing).
                MainWindow.Find<CheckBox>(window.Screen).Single(c => c.Name == "chkBsCalculationChecksGiwRequirements").Checked = true;
                Assert.True(window.Resolve<IProjectManager>().CurrentProjectVersion.Settings.BuildingSimulationSettings.CalculationChecksGiwRequirements);
            }
        }

        /// <summary>Wizards > Place 2D underlay with house.dxf: the 3D view's impression (its Save image) shows the drawing's lines;
        /// with an image, its size and scale are asked for and the image placed.</summary>
        [Fact]
        public void APlacedUnderlayLiesInThe3DView()
        {
            using (var window = WithNewProject())
            {
                window.Answer = dialog => MainWindow.ChooseFile(dialog, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "house.dxf"));
                Assert.True(window.Click("Plaats2DOnderlegger", "Wizards"));
                window.Navigate("Geometry", "BuildingsRooms");
                window.Click("saveImageButtonTool");

                var impression = (Bitmap)window.Resolve<IProjectManager>().CurrentProject.ProjectData.ProjectMedia.Single().Image;
                var lines = Enumerable.Range(0, impression.Width * impression.Height).Count(i => impression.GetPixel(i % impression.Width, i / impression.Width).ToArgb() != Color.White.ToArgb());
                Assert.InRange(lines, impression.Width, impression.Width * impression.Height / 10);

                // An image as underlay: its Add image dialog shows each field, unit and button inside it (its resources
                // once stacked them in a column and put the editors outside), and OK places the image.
                var image = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
                new Bitmap(300, 200).Save(image, System.Drawing.Imaging.ImageFormat.Png);
                var outside = new List<string>();
                window.Answer = dialog =>
                {
                    if (MainWindow.ChooseFile(dialog, image))
                    {
                        return true;
                    }
                    var client = dialog.RectangleToScreen(dialog.ClientRectangle);
                    outside.AddRange(MainWindow.Find<Control>(dialog).Where(c => !client.Contains(c.RectangleToScreen(c.ClientRectangle))).Select(c => c.Name));
                    MainWindow.Press(dialog, "OK");
                    return true;
                };
                window.Click("Plaats2DOnderlegger", "Wizards");
                System.IO.File.Delete(image);
                Assert.Empty(outside);
                Assert.Single(window.Resolve<IProjectManager>().CurrentProjectVersion.Geometry.Image3DList);

                // The view's detail level, picked in its list, is kept when the view is opened again (it went back to Interior faces).
                Func<ToolStripComboBox> detail = () => MainWindow.Find<ToolStrip>(window.Navigate("Geometry", "BuildingsRooms"))
                    .SelectMany(t => t.Items.OfType<ToolStripComboBox>()).Single(c => c.Name == "viewDetailComboBoxTool");
                var list = detail();
                list.SelectedItem = list.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DisplayText == "Transparent");
                window.Navigate("ProjectData", "Calendar");
                Assert.Equal("Transparent", ((Infragistics.Win.ValueListItem)detail().SelectedItem).DisplayText);
            }
        }

        /// <summary>Results > Cooling need > Rich text report, before any calculation: the report's window opens with its
        /// title and an empty document.</summary>
        [Fact]
        public void TheRichTextReportOpensWithItsTitle()
        {
            using (var window = WithNewProject())
            {
                OpenResult(window, "Cooling need", "Rich text report");

                Assert.Equal("WordReportOutputUserControl", window.Screen.GetType().Name);
                Assert.Equal("Report Cooling Need Report (Rtf)", window.Form.ActiveMdiChild.Text);
                // The report versions' list is as wide as its designer gives it.
                Assert.Equal(150, MainWindow.Find<ToolStrip>(window.Screen).SelectMany(s => s.Items.OfType<ToolStripComboBox>()).Single().Width);
            }
        }

        /// <summary>A report under Results, before any calculation: its window opens with its title and says that there is
        /// no report output (Cooling need > Plain text report: 024's text report; Building simulation > Report: the
        /// plug-in framework's formatted report, which 040's report generator makes).</summary>
        [Theory]
        [InlineData("Cooling need", "Plain text report", "Report Cooling Need Report (Text)", "No report output was found.")]
        [InlineData("Building simulation", "Report", "Report", "The requested output is not found")]
        public void AReportOpensWithItsTitleAndSaysThatThereIsNoOutput(string module, string item, string title, string message)
        {
            using (var window = WithNewProject())
            {
                OpenResult(window, module, item);

                Assert.Equal(title, window.Form.ActiveMdiChild.Text);
                var text = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "textControl");
                Assert.Contains(message, text.Text);
                // The report's text takes the window's room below its toolbars.
                Assert.True(text.Height > window.Screen.Height / 2);
            }
        }

        /// <summary>Project Data > Environment, Import... with the KNMI file knmi.txt (De Bilt, 1 to 3 January 2023): the
        /// converted file is offered under Location and is the project's climate file; so is the next one imported after
        /// the screen is opened again (Eelde), beside the first.</summary>
        [Fact]
        public void AnImportedClimateFileIsTheLocationThatTheEnvironmentShows()
        {
            using (var window = WithNewProject())
            {
                var folder = AppDomain.CurrentDomain.BaseDirectory;
                // No climate file is there before (the program's build makes its folder empty).
                Array.ForEach(System.IO.Directory.GetFiles(System.IO.Path.Combine(folder, "ClimateFiles")), System.IO.File.Delete);
                System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "eelde.txt"), System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "knmi.txt")).Replace("De Bilt", "Eelde"));
                var climate = window.Resolve<IProjectManager>().CurrentProjectVersion.Environment.Climate.ClimateBuildingSimulation;
                var shown = new List<string>();
                foreach (var file in new[] { "knmi", "eelde" })
                {
                    window.Navigate("ProjectData", "Calendar");
                    var screen = window.Navigate("ProjectData", "Environment");
                    window.Answer = dialog =>
                    {
                        if (!(dialog is WizardBaseForm wizard))
                        {
                            return false;
                        }
                        MainWindow.Find<TextBox>(wizard).First(t => t.Visible).Text = System.IO.Path.Combine(folder, file + ".txt");
                        MainWindow.Press(wizard, "Next >");
                        MainWindow.Press(wizard, "Next >");
                        MainWindow.Press(wizard, "Finish");
                        return true;
                    };
                    MainWindow.Press(screen, "Import...");

                    var location = MainWindow.Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(screen).Single(c => c.Name == "cmbLocation");
                    shown.Add(string.Join(", ", location.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).OrderBy(n => n)) + ": " + location.Text + " " + climate.FileReference);
                }

                Assert.Equal(new[] { "De Bilt: De Bilt knmi_2023010120230103", "De Bilt, Eelde: Eelde eelde_2023010120230103" }, shown);
                Assert.Equal(new DateTime(2023, 1, 1), climate.PeriodStart);
            }
        }
    }
}
