using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// Screens of the navigation bar that bind their fields through chains of binding sources and paths of members,
    /// opened in a new project as a user does, and their fields following the item that the user adds.
    /// </summary>
    public class ScreenBindingTests
    {
        /// <summary>In a new project (closed when the window is).</summary>
        internal static void WithNewProject(Action<MainWindow> job)
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                job(window);
            }
        }

        private static T Field<T>(Control screen, string name) where T : Control => MainWindow.Find<T>(screen).First(x => x.Name == name);

        /// <summary>The New button of the screen's list of library items or templates.</summary>
        internal static void New(Control screen) =>
            MainWindow.Find<ToolStrip>(MainWindow.Find<GridListControlBase>(screen).First(g => g.GetType().Name.StartsWith("LibraryItems") || g.GetType().Name.StartsWith("Aspects")))
                .SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();

        [Fact]
        public void APlugInsProjectDataOpensOnItsAppliedAspect()
        {
            WithNewProject(window =>
            {
                var bar = MainWindow.Find<UltraExplorerBar>(window.Form).Single();
                var node = MainWindow.Find<TreeView>(bar.Groups["ProjectData"].Container).SelectMany(t => t.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Project A data (plugin 1)");

                var screen = window.Navigate("ProjectData", node.Name);

                Assert.Contains(MainWindow.Find<Control>(screen), c => c.GetType().Name == "ProjectDataControl");
                Assert.Equal("ProjectDataA", MainWindow.Find<Control>(screen).OfType<IDataView>().Single().DataItem.GetType().Name);

                // Use template ticked on a resource without a template: the screen opens
                // again (the aspect's data, with no template, faulted).
                var resource = MainWindow.Find<TreeView>(bar.Groups["ProjectData"].Container).SelectMany(t => t.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Resource A data");
                MainWindow.Find<CheckBox>(window.Navigate("ProjectData", resource.Name)).Single(c => c.Name == "UseTemplateCheckBox").Checked = true;
                window.Navigate("ProjectData", "ProjectData");
                Assert.True(MainWindow.Find<CheckBox>(window.Navigate("ProjectData", resource.Name)).Single(c => c.Name == "UseTemplateCheckBox").Checked);
            });
        }

        [Fact]
        public void EnvironmentAndCalendarShowAndEditTheProjectsClimateAndCalendar()
        {
            WithNewProject(window =>
            {
                var version = window.Resolve<IProjectManager>().CurrentProjectVersion;
                var screen = window.Navigate("ProjectData", "Environment");
                var winter = Field<UltraNumericEditor>(screen, "uneDefaultWinterDesignTemperature");
                Assert.Equal(-10.0, Convert.ToDouble(winter.Value));
                Field<UltraComboEditor>(screen, "cmbHasDefaultWinterDesignTemperature").Value = false;
                winter.Value = -12.0;
                Assert.Equal(-12.0, (double)version.Environment.Climate.ClimateHeatLossCalculation.DesignOutsideTemperatureWinter);

                var daysOff = Field<UltraCheckEditor>(window.Navigate("ProjectData", "Calendar"), "chkHasDaysOffAndHolidays");
                // Without a climate file the calendar tells why its days off are locked, in words (it read "Pr cit summary data missing.").
                Assert.Contains("Climate summary data missing.", window.Messages);
                daysOff.Checked = !daysOff.Checked;
                Assert.Equal(daysOff.Checked, version.CalendarLibraryItem.Data.HasDaysOffAndHolidays);
            });
        }

        [Fact]
        public void ToolGridsOfListMembersHaveTheColumnsOfTheirElements()
        {
            WithNewProject(window =>
            {
                New(window.Navigate("Tools", "Materials"));
                MainWindow.Pump();
                Field<UltraNumericEditor>(window.Screen, "uneThermalConduction").Value = 0.9;
                foreach (var tool in new[] { "Distribution", "DistributionDhw", "AirHandling", "Constructions" })
                {
                    Assert.EndsWith("OperationsUserControl", window.Navigate("Tools", tool).GetType().Name);
                }

                New(window.Screen);
                MainWindow.Pump();

                var layers = MainWindow.Find<UltraGrid>(window.Screen).Single(g => g.Parent.Parent.GetType().Name == "ConstructionLayerGridListUserControl");
                Assert.Equal("####0", layers.DisplayLayout.Bands[0].Columns["Thickness"].Format);
                // The Input list read False and True.
                Assert.Equal(new[] { "Rc value", "Material layers" }, Field<UltraComboEditor>(window.Screen, "cmbInputOpaque").Items.Select(i => i.DisplayText));
                // The units beside the numbers read nothing: the screen's resources held no texts for them.
                Assert.Equal(new[] { "m²·K/W", "mm", "kg/m²", "W/(m·K)", "-" }, new[] { "lblRValueUnit", "lblThicknessUnit", "lblMassCustomUnit", "lblPsiUnit", "lblGFractionUnit" }.Select(x => Field<Control>(window.Screen, x).Text));

                // A layer of the material, given by its conductivity: its masked cells showed neither their format nor, for the
                // material's resistance that it lacks, their null text; the summary stood taller than the Result box, which
                // showed its last captions and none of the values.
                MainWindow.Find<ToolStrip>(layers.Parent.Parent).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "New").PerformClick();
                MainWindow.Pump();
                Assert.Equal(new[] { "-", "0.900" }, new[] { "HeatResistanceMaterial", "HeatConductivityMaterial" }.Select(x => layers.Rows[0].Cells[x].Text));
                var summary = Field<Control>(window.Screen, "ugbSummary");
                Assert.True(summary.Parent.ClientRectangle.Contains(summary.Bounds));
                Assert.All(summary.Controls.Cast<Control>(), x => Assert.True(summary.ClientRectangle.Contains(x.Bounds), x.Name));
                var rc = Field<Control>(window.Screen, "lblLayersSummaryRcValue");
                Assert.Equal("0.11 m²·K/W", rc.Text);
                Assert.Equal(Field<Control>(window.Screen, "lblLayersSummaryRc").Top, rc.Top);
            });
        }

        // Construction layer up changed the layers' sort numbers, but the bound grid, sorted on them, kept its rows in place.
        [Fact]
        public void AConstructionLayerMovedUpShowsAboveTheOther()
        {
            WithNewProject(window =>
            {
                New(window.Navigate("Tools", "Materials"));
                New(window.Navigate("Tools", "Constructions"));
                MainWindow.Pump();
                var layers = MainWindow.Find<UltraGrid>(window.Screen).Single(g => g.Parent.Parent.GetType().Name == "ConstructionLayerGridListUserControl");
                Action<string> click = tool =>
                {
                    MainWindow.Find<ToolStrip>(layers.Parent.Parent).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == tool).PerformClick();
                    MainWindow.Pump();
                };
                click("New");
                click("New");
                var order = layers.Rows.Select(r => r.ListObject).ToList();
                layers.Selected.Rows.Clear();
                layers.Rows.Last().Selected = true;
                click("ConstructionLayerUp");

                Assert.Equal(new[] { order[1], order[0] }, layers.Rows.Select(r => r.ListObject));
                Assert.Same(order[1], layers.Selected.Rows.Single().ListObject);
            });
        }

        // Two adjacent layers moved down together swapped with each other and back, so the block stayed in place.
        [Fact]
        public void TwoConstructionLayersMovedDownTogetherShowBelowTheThird()
        {
            WithNewProject(window =>
            {
                New(window.Navigate("Tools", "Materials"));
                New(window.Navigate("Tools", "Constructions"));
                MainWindow.Pump();
                var layers = MainWindow.Find<UltraGrid>(window.Screen).Single(g => g.Parent.Parent.GetType().Name == "ConstructionLayerGridListUserControl");
                Action<string> click = tool =>
                {
                    MainWindow.Find<ToolStrip>(layers.Parent.Parent).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == tool).PerformClick();
                    MainWindow.Pump();
                };
                click("New");
                click("New");
                click("New");
                var order = layers.Rows.Select(r => r.ListObject).ToList();
                layers.Selected.Rows.Clear();
                layers.Rows[0].Selected = true;
                layers.Rows[1].Selected = true;
                click("ConstructionLayerDown");

                Assert.Equal(new[] { order[2], order[0], order[1] }, layers.Rows.Select(r => r.ListObject));
            });
        }

        // Opened again, a schedule's hours showed empty (its list's row was made current while the list was bound, before
        // the screen listened for it), and an hour set there wrote the empty hours over the schedule.
        [Fact]
        public void AScheduleOpenedAgainShowsAndKeepsItsHours()
        {
            WithNewProject(window =>
            {
                New(window.Navigate("Tools", "TimeScheduleInstallation"));
                MainWindow.Pump();
                Action<int> set = hour =>
                {
                    var grid = Field<DataGridView>(window.Screen, "grdTimeSchedule");
                    grid.ClearSelection();
                    grid.Rows[0].Cells[hour].Selected = true;
                    MainWindow.Press(window.Screen, "Day operation");
                };
                set(9);
                window.Navigate("Tools", "Materials");
                window.Navigate("Tools", "TimeScheduleInstallation");

                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), Field<DataGridView>(window.Screen, "grdTimeSchedule").Rows[0].Cells[9].Style.BackColor.ToArgb());
                Assert.Equal("Average: 1 %", Field<Control>(window.Screen, "lblAveragePercentage").Text);
                set(10);
                var hours = window.Resolve<IProjectManager>().CurrentProjectVersion.Libraries.OperationModeScheduleLibrary.Single().GetScheduleDataArray();
                Assert.Equal(new[] { 100, 100 }, new[] { hours[0, 8], hours[0, 9] });
            });
        }

        [Fact]
        public void ChainsThroughListMembersOpenAndFollowTheNewTemplate()
        {
            WithNewProject(window =>
            {
                Assert.Equal("GenerationOperationsUserControl", window.Navigate("Tools", "Generation").GetType().Name);

                var screen = window.Navigate("Templates", "Emission");
                New(screen);
                MainWindow.Pump();

                var template = Assert.Single(window.Resolve<IProjectManager>().CurrentProjectVersion.Templates.EmissionTemplates);
                var cooling = Field<UltraCheckEditor>(screen, "chkHasCooling");
                Assert.Equal(template.Data.HasCooling, cooling.Checked);
                cooling.Checked = !cooling.Checked;
                Assert.Equal(cooling.Checked, template.Data.HasCooling);
            });
        }

        [Fact]
        public void PathsOfThreeMembersShowAndEditTheNewTemplate()
        {
            WithNewProject(window =>
            {
                New(window.Navigate("Templates", "RoomRequirements"));
                MainWindow.Pump();
                Assert.Equal(1, Field<UltraComboEditor>(window.Screen, "cmbObjectItems").DataBindings.Count);

                var screen = window.Navigate("Templates", "EmissionDhw");
                New(screen);
                MainWindow.Pump();

                var recovery = Assert.Single(window.Resolve<IProjectManager>().CurrentProjectVersion.Templates.EmissionDhwTemplates).Data.ShowerHeatRecovery;
                var connection = Field<UltraComboEditor>(screen, "cmbConnectionType");
                Assert.Equal(recovery.ConnectionType, connection.Value);
                connection.Value = ShowerHeatRecoveryConnectionType.ToGenerator;
                Assert.Equal(ShowerHeatRecoveryConnectionType.ToGenerator, recovery.ConnectionType);
            });
        }
    }
}
