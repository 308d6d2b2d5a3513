using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// The plug-ins' screens of the navigation bar (from the plug-ins in the program's Plugins folder), opened one
    /// after the other as a user does.
    /// </summary>
    public class PluginScreenTests
    {
        /// <summary>A click on the navigation bar's group and then on its item with this text; the window it shows.</summary>
        internal static Form Open(MainWindow window, string group, string text)
        {
            var bar = MainWindow.Find<UltraExplorerBar>(window.Form).Single();
            var header = MainWindow.Find<Label>(bar).First(l => ((UltraExplorerBarGroup)l.Tag).Key == group);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { EventArgs.Empty });
            var node = MainWindow.Find<TreeView>(bar.Groups[group].Container).SelectMany(t => t.Nodes.Cast<TreeNode>()).SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Text == text);
            node.TreeView.SelectedNode = node;
            MainWindow.Pump();
            return window.Form.ActiveMdiChild;
        }

        // A second screen of a kind takes the first one's window. Reactivating that window once looped back into
        // opening the screen until the stack overflowed, which ends the test run: a check that comes first on each
        // opening fails the test instead.
        [Fact]
        public void ASecondAspectTemplateOrGroupItemTakesTheWindowOfTheFirst()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                var opening = window.Resolve<EventAggregator>().GetEvent<DefinitionActivatedEvent>();
                var handlers = (List<Action<IActivationPayload>>)typeof(CompositeEvent<IActivationPayload>).GetField("_subscribers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(opening);
                handlers.Insert(0, payload => Assert.True(new StackTrace().FrameCount < 500, "opening the screen opens it again"));
                window.Click("New empty project");

                var template = Open(window, "Templates", "Building-part aspect A");
                Assert.Same(template, Open(window, "Templates", "Building-part aspect B"));
                Assert.Equal("Building-part aspect B", ((ModuleChildForm)template).FrameworkItem.Caption);

                var group = Open(window, "Properties", "Building complex");
                Assert.Same(group, Open(window, "Properties", "Habitable space"));
                Assert.Equal("Habitable space", ((ModuleChildForm)group).FrameworkItem.Caption);
            }
        }

        // A group's edit button opens the group with its aspects on its own tab of the main window, as the room, zone and
        // building lists do (it was a dialog of its own). The groups grid stayed empty: the group slots of the modules a new
        // project activates were made while the project change was told, too late to be given the project's groups.
        // The group's table kept the tabs at 100 px, so their fields lay below them.
        [Fact]
        public void AGroupsEditButtonOpensTheGroupOnItsOwnTab()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var screen = Open(window, "Properties", "Building complex");
                MainWindow.Find<ToolStrip>(screen).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                var grid = MainWindow.Find<DataGridView>(screen).Single(g => g.Name == "grdList");
                var edit = grid.Columns["EditGroup"];
                Assert.True(edit.Visible);
                typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(edit.Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                MainWindow.Pump();

                Assert.IsType<GroupUserControl>(window.Screen);
                Assert.Equal("Building complex Building complex 00001", window.Form.ActiveMdiChild.Text);
                var tabs = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "ultraTabControl1");
                var height = MainWindow.Find<TextBox>(tabs).Single(t => t.Name == "textBoxHeight");
                Assert.True(tabs.RectangleToScreen(tabs.ClientRectangle).Contains(height.RectangleToScreen(height.ClientRectangle)));
            }
        }

        // A click in a building part's cell of a plug-in aspect shows the aspect's template list over the cell; the template
        // picked there is the one the part's aspect follows, and the cell reads its name, also when the screen is opened
        // again. The grid gave the cell a plain text box. The editing control reached past the cell and the grid's right edge.
        [Fact]
        public void ABuildingPartsAspectCellPicksTheTemplateItFollows()
        {
            RoomProjectScreenTests.WithRooms(window =>
            {
                var add = MainWindow.Find<ToolStrip>(Open(window, "Templates", "Building-part aspect A")).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New");
                add.PerformClick();
                add.PerformClick();
                MainWindow.Pump();
                var template = window.Resolve<IProjectManager>().CurrentProjectVersion.ModuleAspectTemplates.Last();

                Func<DataGridView> grid = () => MainWindow.Find<DataGridView>(window.Navigate("Properties", "BuildingParts")).Single(g => g.Name == "grdList");
                var parts = grid();
                var column = parts.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Building-part aspect A").Index;
                var part = parts.Rows[0].DataBoundItem;
                // The grid shows the column's cells and is scrolled by its bar until the clicked cell is whole, as a user does.
                Assert.NotNull(parts.Rows[0].Cells[column].FormattedValue);
                parts.FirstDisplayedScrollingColumnIndex = column;
                MainWindow.Pump();
                var bar = (ScrollBar)typeof(DataGridView).GetProperty("HorizontalScrollBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parts);
                bar.Value = Math.Min(bar.Maximum, bar.Value + Math.Max(0, parts.GetCellDisplayRectangle(column, 0, false).Right - parts.ClientSize.Width));
                MainWindow.Pump();
                var cell = parts.GetCellDisplayRectangle(column, 0, false);
                MainWindow.ClickAt(parts, new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));

                var editing = MainWindow.Find<AppliedAspectUserControl>(parts).Single(c => c.Visible);
                Assert.True(parts.RectangleToScreen(parts.ClientRectangle).Contains(editing.RectangleToScreen(editing.ClientRectangle)), "the editing control lies within the grid");
                var list = MainWindow.Find<UltraComboEditor>(editing).Single();
                Assert.Contains(template.Name, list.Items.Select(i => i.DisplayText));
                list.SelectedIndex = list.Items.ToList().FindIndex(i => i.DisplayText == template.Name);
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { EventArgs.Empty });
                cell = parts.GetCellDisplayRectangle(column, 1, false);
                MainWindow.ClickAt(parts, new System.Drawing.Point(cell.X + 5, cell.Y + cell.Height / 2));

                var aspect = ((AppliedAspectWrapper)parts.Rows[0].Cells[column].Value).Aspect;
                Assert.Same(template, aspect.Template);
                Assert.False(aspect.IsOverridden);
                Assert.Equal(template.Name, parts.Rows[0].Cells[column].FormattedValue);
                window.Navigate("Properties", "Rooms");
                Assert.Equal(template.Name, grid().Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == part).Cells[column].FormattedValue);
            });
        }

        // Closing the project empties the plug-in's template list while its screen, closed first, still listened to it.
        [Fact]
        public void TheProjectClosesWithAPlugInTemplateScreenOpen()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var screen = Open(window, "Templates", "Reverberation time");
                MainWindow.Find<ToolStrip>(screen).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                window.Answer = dialog => { MainWindow.Press(dialog, "Yes"); return true; };
                window.Click("Close");
                Assert.Null(window.Resolve<IProjectManager>().CurrentProject);
            }
        }

        // Mono's binding source told no change of its current template when the empty list got its first one: the
        // template's own fields stayed hidden, its control was never made, and the name field kept the unnumbered name.
        [Fact]
        public void ANewPlugInTemplatesFieldsShowAndEditIt()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var screen = Open(window, "Templates", "Reverberation time");
                MainWindow.Find<ToolStrip>(screen).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                var template = window.Resolve<IProjectManager>().CurrentProjectVersion.ModuleAspectTemplates.Single();
                Assert.Equal(template.Name, MainWindow.Find<UltraTextEditor>(screen).Last(c => c.Name == "txtName").Value);
                var hard = MainWindow.Find<UltraCheckEditor>(screen).Single(c => c.Name == "chkHasHardObjects");
                Assert.True(hard.Visible);
                hard.Checked = !hard.Checked;
                Assert.Equal(hard.Checked, template.Data.Data.GetType().GetProperty("HasHardObjects").GetValue(template.Data.Data));

                // Opened again after another screen, it shows its template (reading the new list's current template
                // faulted, and the fields stayed hidden).
                window.Navigate("Templates", "RoomRequirements");
                screen = Open(window, "Templates", "Reverberation time");
                Assert.Equal(template.Name, MainWindow.Find<UltraTextEditor>(screen).Last(c => c.Name == "txtName").Value);
                Assert.True(MainWindow.Find<UltraCheckEditor>(screen).Single(c => c.Name == "chkHasHardObjects").Visible);
            }
        }

        // A results table with no results yet shows its row type's columns: its grid was handed the type itself,
        // which Mono's grid refused (NotSupportedException: Type cannot be bound).
        [Fact]
        public void AResultsTableShowsItsColumnsWithNoResults()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var table = Open(window, "Results", "Room table");
                var grid = MainWindow.Find<DataGridView>(table).First(g => g.Visible);
                Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.HeaderText.StartsWith("Name"));
                Assert.Equal(0, grid.Rows.Count);

                // Export to csv. asks for the file and tells what it wrote there, here that the table is empty (its save
                // dialog faulted on the file filter that its resources made: ArgumentException).
                var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                window.Answer = dialog => MainWindow.ChooseFile(dialog, file);
                MainWindow.Find<ToolStrip>(table).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "CsvExport").PerformClick();
                MainWindow.Pump();
                Assert.Contains(window.Messages, m => m.Contains(file));
            }
        }

        // New on a results table's toolbar, then OK in the table configurator, lists the user's table in the navigation
        // bar and opens it; Copy on it lists a second; both are listed again when the saved project is opened. The
        // program's start never handed the project's table configurations to the framework item filter, so the
        // configurator's OK found no item for the new table ("Sequence contains no matching element") and the table
        // was never listed.
        [Fact]
        public void NewAndCopyOnAResultsTableListTheUsersTables()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var table = Open(window, "Results", "Room table");
                window.Answer = dialog => { MainWindow.Press(dialog, "Ok"); return true; };
                MainWindow.Find<ToolStrip>(table).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();

                var version = window.Resolve<IProjectManager>().CurrentProjectVersion;
                var configuration = Assert.Single(version.TableConfigurations);
                Assert.Equal(configuration.Name, ((ModuleChildForm)window.Form.ActiveMdiChild).FrameworkItem.Caption);
                var copy = Open(window, "Results", configuration.Name);
                MainWindow.Find<ToolStrip>(copy).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "Copy").PerformClick();
                MainWindow.Pump();
                Assert.Equal(2, version.TableConfigurations.Count);
                Assert.All(version.TableConfigurations, c => Open(window, "Results", c.Name));

                // Saved as the program saves it (saving stays refused in Demo), closed and opened again.
                var names = version.TableConfigurations.Select(c => c.Name).ToList();
                var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vp");
                window.Resolve<IModelManager>().SaveProjectAs(window.Resolve<IProjectManager>().CurrentProject, file, true);
                window.Answer = dialog => { MainWindow.Press(dialog, "Yes"); return true; };
                window.Click("Close");
                window.Answer = dialog => MainWindow.ChooseFile(dialog, file);
                window.Click("Open project");
                System.IO.File.Delete(file);
                Assert.NotSame(version, window.Resolve<IProjectManager>().CurrentProjectVersion);
                Assert.All(names, name => Assert.Equal(name, ((ModuleChildForm)Open(window, "Results", name)).FrameworkItem.Caption));
            }
        }

        // Copy on a results cluster lists the user's copy in the navigation bar and opens it, its tables copied with it.
        // The program's start created no container of the project's cluster configurations, so the copy found no item
        // for it ("Sequence contains no matching element"). The tables lay side by side in strips a few pixels wide (the
        // splitters between them kept the width of their designer's height), each with its Edit on a toolbar row that its
        // dock area hid.
        [Fact]
        public void CopyOnAResultsClusterListsTheUsersCluster()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var cluster = Open(window, "Results", "Energy statistics");
                MainWindow.Find<ToolStrip>(cluster).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "Copy" && i.Visible).PerformClick();
                MainWindow.Pump();

                var version = window.Resolve<IProjectManager>().CurrentProjectVersion;
                var copy = Assert.Single(version.ClusterConfigurations);
                var screen = Open(window, "Results", copy.Name);
                Assert.Equal(copy.Name, ((ModuleChildForm)screen).FrameworkItem.Caption);
                Assert.NotEmpty(version.TableConfigurations);
                Assert.All(version.TableConfigurations, table => Assert.Same(copy, table.ClusterConfiguration));
                Assert.All(MainWindow.Find<DataGridView>(screen).Where(g => g.Visible), g => Assert.True(g.Width > 150));
                var tableEdits = MainWindow.Find<ToolStrip>(screen).Where(s => s.Items.ContainsKey("Edit") && !(s.Parent.Parent is ClusterControlBase)).ToList();
                Assert.Equal(version.TableConfigurations.Count, tableEdits.Count);
                Assert.All(tableEdits, s => Assert.True(s.Visible && s.Bottom <= s.Parent.Height));

                // Edit on the cluster and on one of its tables opens its configurator: the whole name in view, the tabs
                // captioned and OK inside the dialog (the dialogs opened at their default size, the name cut and OK half out).
                // The table's configurator lists the table's columns as selected (it listed none) and Add puts the chosen
                // available column into the table, captioned in the list (its caption was empty).
                var readable = new List<string>();
                var selected = new List<int>();
                window.Answer = dialog =>
                {
                    var name = MainWindow.Find<UltraTextEditor>(dialog).First(t => t.Visible);
                    var ok = MainWindow.Find<Button>(dialog).First(b => b.Text == "Ok");
                    if (TextRenderer.MeasureText(name.Text, name.Font).Width < name.Width
                        && dialog.RectangleToScreen(dialog.ClientRectangle).Contains(ok.RectangleToScreen(ok.ClientRectangle))
                        && MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(dialog).SelectMany(t => t.Tabs).All(t => !string.IsNullOrEmpty(t.Text)))
                    {
                        readable.Add(name.Text);
                    }
                    var grids = MainWindow.Find<DataGridView>(dialog).ToDictionary(g => g.Name);
                    if (!grids.ContainsKey("ultraGridAvailableColumns"))
                    {
                        MainWindow.Press(dialog, "Cancel");
                        return true;
                    }
                    var tabs = MainWindow.Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(dialog).Single();
                    tabs.SelectedTab = tabs.Tabs.Last();
                    selected.Add(grids["ultraGridSelectedColumns"].Rows.Count);
                    grids["ultraGridAvailableColumns"].Rows[0].Selected = true;
                    MainWindow.Press(dialog, "Add");
                    selected.Add(grids["ultraGridSelectedColumns"].Rows.Cast<DataGridViewRow>().Count(r => !string.IsNullOrEmpty(r.Cells["Caption"].FormattedValue as string)));
                    MainWindow.Press(dialog, "Ok");
                    return true;
                };
                var columns = version.TableConfigurations.Sum(t => t.Properties.Count);
                var shown = MainWindow.Find<DataGridView>(screen).Sum(g => g.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible));
                var clusterEdit = MainWindow.Find<ToolStrip>(screen).First(s => s.Parent.Parent is ClusterControlBase).Items["Edit"];
                foreach (var edit in new[] { clusterEdit, tableEdits[0].Items["Edit"] })
                {
                    edit.PerformClick();
                    MainWindow.Pump();
                }
                Assert.Equal(2, readable.Count);
                Assert.Equal(copy.Name, readable[0]);
                Assert.Equal(2, selected.Count);
                Assert.True(selected[0] > 0);
                Assert.Equal(selected[0] + 1, selected[1]);
                Assert.Equal(columns + 1, version.TableConfigurations.Sum(t => t.Properties.Count));
                Assert.Equal(shown + 1, MainWindow.Find<DataGridView>(screen).Sum(g => g.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible)));
            }
        }

        // A results table handed its rows as a list asked each column for its property, which the grid knew only
        // through a binding source (ArgumentNullException), and kept the properties' names as captions; the unit
        // stands on its own line.
        [Fact]
        public void AResultsTableWithRowsShowsItsCaptions()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                var grids = MainWindow.Find<DataGridView>(Open(window, "Results", "Energy statistics")).ToList();
                Assert.Contains(grids.SelectMany(g => g.Columns.Cast<DataGridViewColumn>()), c => c.HeaderText.StartsWith("Heat supply\n["));
            }
        }

        // The plug-ins' captions carried a unit of their own, which the header shows on its line below the caption.
        [Fact]
        public void ResultsTableHeadersShowTheirUnitOnce()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                foreach (var item in new[] { "Absorption and reverberation time", "Ventilation check results" })
                {
                    var headers = MainWindow.Find<DataGridView>(Open(window, "Results", item)).SelectMany(g => g.Columns.Cast<DataGridViewColumn>()).Select(c => c.HeaderText).ToList();
                    Assert.Contains(headers, h => h.Contains("\n["));
                    Assert.DoesNotContain(headers, h => h.Split('[').Length > 2);
                }
            }
        }

        // With no calculated room the charts read the room of an empty room list (NullReferenceException). The plug-ins'
        // reports show with no results too.
        [Fact]
        public void TheReverberationTimeChartsOpenWithNoResults()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                Assert.Equal("Reverberation time charts", Open(window, "Results", "Reverberation time charts").Text);

                // Plugin mock 1's Default report: each total's caption shows whole (the investment cost's, in a row 20 px
                // high, had no room for its text below its padding and showed none).
                Assert.All(MainWindow.Find<Label>(Open(window, "Results", "Default report")).Where(l => l.Name.StartsWith("labelTotal")),
                    l => Assert.Equal(l.PreferredSize.Height, l.Height));
            }
        }

        // The temperature statistics' image list had no image to name for its export button (IndexOutOfRangeException).
        [Fact]
        public void TheTemperatureStatisticsOpen()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                Assert.Equal("Temperature statistics", Open(window, "Results", "Temperature statistics").Text);
            }
        }

        // Closing the project takes the plug-ins' items out of the navigation bar; the selected one's neighbour was
        // selected in its place and opened, the comfort charts with no project (NullReferenceException).
        [Fact]
        public void TheProjectClosesWithAPlugInResultsItemSelected()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                try
                {
                    Open(window, "Results", "Edit Report");
                }
                catch (InvalidOperationException)
                {
                    // The report settings dialog it opens may fault under Mono; the item stays selected.
                }
                window.Answer = dialog => { MainWindow.Press(dialog, "Yes"); return true; };
                window.Click("Close");
                Assert.Null(window.Resolve<IProjectManager>().CurrentProject);
            }
        }
    }
}
