using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Views.Library.CentralLibrary;
using Gardavik.NuoGui.Wizards.Library;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// The jobs of the main window, as a user does them; the login always refuses, so the program runs as Demo.
    /// </summary>
    public class MainWindowTests
    {
        private static bool StartDemo(Form dialog) => MainWindow.Disclaimer(dialog, "Start demo");

        private static MainWindow WithNewProject(Func<Form, bool> answer = null)
        {
            var window = new MainWindow(answer ?? StartDemo);
            window.Click("New empty project");
            return window;
        }

        [Fact]
        public void TheProgramStartsBehindTheDemoNoticeOnTheStartPage()
        {
            using (var window = new MainWindow(StartDemo))
            {
                Assert.Equal("LicenseDisclaimerForm", Assert.Single(window.Dialogs).GetType().Name);
                Assert.True(window.Form.Visible);
                Assert.Equal("StartPageUserControl", window.Screen.GetType().Name);
                Assert.Equal(LicenseType.Demo, window.Resolve<LicenseProvider>().LicenseType);
            }
        }

        // The main window passed a wheel turn on to the control under the pointer through user32, which only Windows has:
        // under Mono a user's first turn of the wheel ended the program.
        [Fact]
        public void AWheelTurnGoesOnToTheControlUnderThePointer()
        {
            using (var window = new MainWindow(StartDemo))
            {
                var wheel = Message.Create(window.Screen.Handle, 0x020A, (IntPtr)(-120 << 16), IntPtr.Zero);
                Assert.False(Application.FilterMessage(ref wheel));
            }
        }

        // The building's Building control tab took its item in template mode, the building's own aspect, for a named
        // template: a click on a building's edit button in the building list faulted and left the building's screen half filled.
        // Under Mono its table kept the height of its title and tabs' first sizes, 100 px each, so its fields lay out of reach;
        // the title strip kept its 100 px and the tab headers had no captions. A zone's Area box was as narrow as a user
        // control's first size, so its fields lay outside it. Every control of the building's screen showed an error icon
        // ("Error"), which widened its tables past the window.
        [Fact]
        public void ABuildingOpensOnItsOwnScreen()
        {
            using (var window = WithNewProject())
            {
                var list = window.Navigate("Properties", "Buildings");
                MainWindow.Find<ToolStrip>(list).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "btnNew").PerformClick();

                window.Form.ShowBuildingTab(window.Resolve<IProjectManager>().CurrentProjectVersion.Buildings.Single());

                Assert.Equal("BuildingUserControl", window.Screen.GetType().Name);

                var form = window.Form.ActiveMdiChild;
                var tabs = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "ultraTabControl1");
                var shown = tabs.RectangleToScreen(tabs.ClientRectangle);
                shown.Intersect(form.RectangleToScreen(form.ClientRectangle));
                Assert.True(shown.Height > form.ClientSize.Height / 2);
                Assert.InRange(MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "ultraPanel1").Height, 16, 40);
                Assert.Equal(new[] { "General", "Building requirements", "Building control" }, MainWindow.Find<ToolStrip>(tabs).First().Items.Cast<ToolStripItem>().Select(i => i.Text));
                var name = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "txtName" && c.Visible);
                Assert.True(form.RectangleToScreen(form.ClientRectangle).Contains(name.RectangleToScreen(name.ClientRectangle)));
                // Its requirements' yes/no box read False, and its control's time schedule showed 200 of its 670 px.
                ((UltraTabControl)tabs).SelectedTab = ((UltraTabControl)tabs).Tabs["Building control"];
                MainWindow.Pump();
                Assert.Equal("No", MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "cmbHeatContentBuildingBasedOnFlatRate").Text);
                Assert.True(MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "pnlTimeSchedule").Width > 600);
                // An hour's tip showed under the pointer, which left the schedule and entered it again, without end.
                var hours = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "grdTimeSchedule");
                Cursor.Position = hours.PointToScreen(new Point(hours.Width / 2, hours.Height / 2));
                MainWindow.Pump();
                Cursor.Position = hours.PointToScreen(new Point(hours.Width / 2 + 30, hours.Height / 2 + 10));
                MainWindow.Pump();

                list = window.Navigate("Properties", "Zones");
                MainWindow.Find<ToolStrip>(list).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == "btnNew").PerformClick();
                window.Form.ShowZoneTab(window.Resolve<IProjectManager>().CurrentProjectVersion.EpgSpaces.Single());
                MainWindow.Pump();

                var field = MainWindow.Find<Control>(window.Screen).Single(c => c.Name == "uneCalculatedAreaCentreToCentre");
                shown = field.RectangleToScreen(field.ClientRectangle);
                for (var parent = field.Parent; parent != null; parent = parent.Parent)
                {
                    shown.Intersect(parent.RectangleToScreen(parent.ClientRectangle));
                }
                Assert.True(shown.Width > field.Width / 2 && shown.Height > 8);
            }
        }

        [Fact]
        public void ANewProjectOpensOnItsProjectDataAndCannotBeSavedInDemo()
        {
            using (var window = WithNewProject())
            {
                Assert.Equal("ProjectDetailsUserControl", window.Screen.GetType().Name);
                Assert.EndsWith("New project", window.Form.Text);
                Assert.False(window.Click("Save"));
                Assert.False(window.Click("Save As...", "File"));
                Assert.True(window.Click("Close"));
                Assert.Null(window.Resolve<IProjectManager>().CurrentProject);
            }
        }

        [Fact]
        public void TheNavigationBarOpensTheChosenScreen()
        {
            using (var window = WithNewProject())
            {
                Assert.Equal("RoomListUserControl", window.Navigate("Properties", "Rooms").GetType().Name);
                Assert.Equal("CalculationControlPanelUserControl", window.Navigate("Results", "CalculationControlPanel").GetType().Name);
                // The variant's fields have their captions.
                var variants = window.Navigate("ProjectData", "Variants");
                Assert.Equal(new[] { "Name", "Description", "Creation date" }, new[] { "ultraLabelName", "ultraLabelDescription", "ultraLabelCreationDate" }.Select(n => MainWindow.Find<Control>(variants).Single(c => c.Name == n).Text));
            }
        }

        [Fact]
        public void AnEditOnAScreenIsUndoneAndRedoneFromTheToolbar()
        {
            using (var window = WithNewProject())
            {
                var project = window.Resolve<IProjectManager>().CurrentProject;
                MainWindow.Find<TextBox>(window.Screen).Single(x => x.Name == "txtName").Text = "Villa";
                Assert.EndsWith("Villa", window.Form.Text);

                // The Undo drop-down lists the step at its list's own size (Mono's host gave it 66 x 22 pixels).
                var undo = MainWindow.Find<ToolStrip>(window.Form).SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<ToolStripDropDownButton>().Single(i => i.Name == "Undo");
                undo.ShowDropDown();
                var list = ((ToolStripControlHost)undo.DropDownItems[0]).Control;
                Assert.Equal("Change Name", ((Gardavik.NuoGui.Views.Library.UndoRedo.UndoRedoListUserControl)list).Commands.First());
                Assert.True(list.Height > 100);
                undo.HideDropDown();

                Assert.True(window.Click("Undo"));
                Assert.Equal("New project", project.Name);
                Assert.EndsWith("New project", window.Form.Text);
                // The screen shows the undone name (Mono's binding read no change of the project into its field).
                var name = MainWindow.Find<TextBox>(window.Screen).Single(x => x.Name == "txtName");
                Assert.Equal("New project", name.Text);

                Assert.True(window.Click("Redo"));
                Assert.Equal("Villa", project.Name);
                Assert.Equal("Villa", name.Text);

                // Edit > Undo takes it back again and closes the menu (Mono's menu stayed open over the screen).
                var edit = MainWindow.Find<ToolStrip>(window.Form).SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<ToolStripDropDownItem>().First(i => i.Name == "Edit");
                edit.ShowDropDown();
                edit.DropDownItems.Cast<ToolStripItem>().First(i => i.Name == "Undo").PerformClick();
                MainWindow.Pump();
                Assert.False(edit.DropDown.Visible);
                Assert.Equal("New project", name.Text);
            }
        }

        [Fact]
        public void ClosingTheNoticeLeavesDemoWhereACalculationStopsAtTheLicenceCheck()
        {
            using (var window = WithNewProject(dialog => false))
            {
                Assert.Equal(LicenseType.Demo, window.Resolve<LicenseProvider>().LicenseType);
                // A calculation's cell, then Start all calculations, whose start the main window took for a state it does not
                // handle (InvalidOperationException: The value None is not handled).
                foreach (var kind in new[] { "CalculationControlUserControl", "StartAllCalculationsControlUserControl" })
                {
                    var cell = MainWindow.Find<Control>(window.Navigate("Results", "CalculationControlPanel")).First(c => c.GetType().Name == kind);

                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(cell, new object[] { EventArgs.Empty });
                    MainWindow.Pump();

                    Assert.Contains(window.Messages, m => m.StartsWith("Calculation is not allowed"));
                    Assert.False(window.Resolve<ModuleCalculationHandler>().IsCalculationRunning());
                }
            }
        }

        /// <summary>
        /// Start all in Demo, where every calculation stops at the licence check and none runs: the cell shows none under
        /// way, and a second click starts them again (it cancelled instead, and the cell stayed started).
        /// </summary>
        [Fact]
        public void StartAllWhoseCalculationsAllStopAtTheLicenceCheckIsNotLeftStartedAndStartsAgain()
        {
            using (var window = WithNewProject(dialog => false))
            {
                var cell = MainWindow.Find<Control>(window.Navigate("Results", "CalculationControlPanel")).First(c => c.GetType().Name == "StartAllCalculationsControlUserControl");
                var content = (Infragistics.Win.Misc.UltraPanel)MainWindow.Find<Control>(cell).First(c => c.Name == "ultraPanelContent");
                var starts = 0;
                window.Resolve<Gardavik.Elements.Common.EventAggregator>().GetEvent<CalculationChangedEvent>().Subscribe(x => starts += x.ChangeState == CalculationChangeState.StartByMaster ? 1 : 0);
                for (var i = 1; i <= 2; i++)
                {
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell, new object[] { EventArgs.Empty });
                    MainWindow.Pump();

                    Assert.Contains(window.Messages, m => m.StartsWith("Calculation is not allowed"));
                    Assert.NotEqual(Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel.CalculationControlBase.StartedColor, content.Appearance.BackColor);
                    Assert.Equal(i, starts);
                }
            }
        }

        [Fact]
        public void LoggingInFromTheNoticeIsRefusedAndTheNoticeReturns()
        {
            var answers = 0;
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, answers++ == 0 ? "Log in" : "Start demo")))
            {
                Assert.Equal(2, window.Dialogs.Count(d => d.GetType().Name == "LicenseDisclaimerForm"));
                Assert.Equal(LicenseType.Demo, window.Resolve<LicenseProvider>().LicenseType);
                Assert.True(window.Form.Visible);
            }
        }

        [Fact]
        public void TheCentralLibraryWindowOpensTheShippedLibraryWhereItWasLastClosed()
        {
            using (var window = new MainWindow(StartDemo))
            {
                // Set once the program has loaded its settings, which hold where an earlier run closed the window.
                var closedAt = window.Resolve<UserSettings>().UISettings.FormSettingsCentralLibrary;
                closedAt.WindowPosition = new Rectangle(40, 30, 900, 600);
                Rectangle? shownAt = null;
                var bareButtons = -1;
                string[] groups = null;
                window.Answer = dialog =>
                {
                    shownAt = dialog.Bounds;
                    bareButtons = MainWindow.Find<ButtonBase>(dialog).Count(b => b.Visible && b.Text == "" && b.Image == null);
                    groups = MainWindow.Find<Label>(dialog).Where(l => l.Tag is UltraExplorerBarGroup).Select(l => l.Text).ToArray();
                    return false;
                };

                Assert.True(window.Click("Show central library", "Libraries"));
                closedAt.WindowPosition = Rectangle.Empty;
                Assert.Equal("MainForm", window.Dialogs.Last().GetType().Name);
                Assert.Equal(new Rectangle(40, 30, 900, 600), shownAt);
                Assert.Equal(0, bareButtons);
                // The Templates group read Profiles, and the Profiles group had no caption.
                Assert.Equal(new[] { "Tools", "Templates", "Profiles" }, groups);
                Assert.NotNull(window.Resolve<IProjectManager>().CentralLibrary);
            }
        }

        [Fact]
        public void TheNewProjectWizardOpensWithTheShippedLibrary()
        {
            using (var window = new MainWindow(StartDemo))
            {
                window.Answer = dialog => false;

                Assert.True(window.Click("New project"));
                Assert.Equal("WizardNewProjectForm", window.Dialogs.Last().GetType().Name);
                Assert.NotNull(window.Resolve<IProjectManager>().CentralLibrary);
            }
        }

        /// <summary>
        /// The copy box of a profile, of Libraries > Copy to project and of the new project wizard's step 3: checks the central
        /// library's item, presses ">>" and answers the items that the box lists on its right, under its destination.
        /// </summary>
        private static string[] CopyFromTheLibrary(Control screen, string item)
        {
            var copy = MainWindow.Find<CopyLibraryUserControl>(screen).Single();
            var trees = MainWindow.Find<TreeView>(copy).ToList();
            trees.Single(t => t.CheckBoxes).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == item).Checked = true;
            MainWindow.Press(copy, ">>");
            return trees.Single(t => !t.CheckBoxes).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
        }

        /// <summary>New in the toolbar of the list in view.</summary>
        private static void New(Control parent)
        {
            MainWindow.Find<ToolStrip>(parent).Where(s => s.Visible).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "New").PerformClick();
            MainWindow.Pump();
        }

        private static Material Brick(MainWindow window) =>
            window.Resolve<IProjectManager>().CurrentProjectVersion.Libraries.MaterialLibrary.SingleOrDefault(m => m.Name == "Brick");

        // The copy box listed the central library's profiles whatever it copied into, and copied only into a project: a profile
        // took nothing, and a project took nothing from an empty profile.
        [Fact]
        public void AMaterialOfTheCentralLibraryGoesIntoAProfileAndIntoTheProject()
        {
            var library = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "GardavikLibrary.vl");
            var shipped = File.ReadAllBytes(library);
            try
            {
                using (var window = WithNewProject())
                {
                    string[] profile = null;
                    window.Answer = dialog =>
                    {
                        New(dialog);
                        MainWindow.Find<TextBox>(dialog).Single(x => x.Name == "txtName").Text = "Brick";
                        MainWindow.Find<UltraNumericEditor>(dialog).Single(x => x.Name == "uneThermalConduction").Value = 0.9;
                        var header = MainWindow.Find<Label>(dialog).Single(l => (l.Tag as UltraExplorerBarGroup)?.Key == "Profiles");
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { EventArgs.Empty });
                        MainWindow.Pump();
                        New(dialog);
                        MainWindow.Find<TextBox>(dialog).Single(x => x.Name == "txtName").Text = "Office";
                        profile = CopyFromTheLibrary(dialog, "Brick");
                        // Closing the window saves the library.
                        window.Answer = question =>
                        {
                            MainWindow.Press(question, "Yes");
                            return true;
                        };
                        dialog.BeginInvoke(new Action(dialog.Close));
                        return true;
                    };
                    Assert.True(window.Click("Show central library", "Libraries"));
                    Assert.Equal(new[] { "Brick" }, profile);
                    Assert.NotEqual(shipped, File.ReadAllBytes(library));

                    window.Answer = StartDemo;
                    Assert.True(window.Click("Copy to project", "Libraries"));
                    Assert.Equal(new[] { "Brick" }, CopyFromTheLibrary(window.Screen, "Brick"));
                    // The profile holds the library's material, the project a copy of its own.
                    var central = window.Resolve<IProjectManager>().CentralLibrary;
                    Assert.Same(central.Libraries.MaterialLibrary.Single(), central.CentralLibrariesSelections.Single().MaterialLibrary.Single());
                    Assert.NotSame(central.Libraries.MaterialLibrary.Single(), Brick(window));
                    Assert.Equal(0.9, (double)Brick(window).Data.HeatConductivity, 6);
                    Assert.Equal(new object[] { Brick(window) }, MainWindow.Find<UltraGrid>(window.Navigate("Tools", "Materials")).Single().Rows.Select(r => r.ListObject));

                    // File > New project: the profile Office ticked on the second step (it lay under the step's check box), then
                    // with Custom selection, the material copied on the third.
                    var inView = false;
                    string[] copied = null;
                    window.Answer = dialog =>
                    {
                        if (!(dialog is WizardBaseForm wizard))
                        {
                            MainWindow.Press(dialog, "Yes");
                            return true;
                        }
                        wizard.ProceedToNextStep();
                        var custom = MainWindow.Find<UltraCheckEditor>(wizard).Single();
                        if (copied == null)
                        {
                            var list = MainWindow.Find<UltraListView>(wizard).Single();
                            var office = list.Items.Single(i => i.Text == "Office");
                            inView = !custom.RectangleToScreen(custom.ClientRectangle).IntersectsWith(list.RectangleToScreen(office.Bounds));
                            office.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            custom.Checked = true;
                            wizard.ProceedToNextStep();
                            copied = CopyFromTheLibrary(wizard, "Brick");
                        }
                        wizard.ProceedToNextStep();
                        wizard.FinishWizard();
                        return true;
                    };
                    Assert.True(window.Click("New project"));
                    Assert.True(inView);
                    Assert.NotNull(Brick(window));

                    copied = new string[0];
                    Assert.True(window.Click("New project"));
                    Assert.Equal(new[] { "Brick" }, copied);
                    Assert.NotNull(Brick(window));
                }
            }
            finally
            {
                File.WriteAllBytes(library, shipped);
            }
        }

        [Fact]
        public void TheActivationDialogKeepsTheProxySettingsAndTheLicenceServerRefuses()
        {
            var settings = UserSettings.Default;
            using (var window = new MainWindow(StartDemo))
            {
                try
                {
                    window.Answer = dialog =>
                    {
                        if (dialog.GetType().Name == "ModulesActivationForm")
                        {
                            var proxy = MainWindow.Find<Button>(dialog).Single(b => b.Name == "btProxySettings");
                            dialog.BeginInvoke(new Action(proxy.PerformClick));
                            return true;
                        }
                        if (dialog.GetType().Name != "ProxySettingsDialog")
                        {
                            return false;
                        }
                        var useProxy = MainWindow.Find<CheckBox>(dialog).Single();
                        useProxy.Focus();
                        useProxy.Checked = true;
                        MainWindow.Find<TextBox>(dialog).Single(x => x.Name == "tbProxyAddress").Text = "proxy.local";
                        MainWindow.Find<TextBox>(dialog).Single(x => x.Name == "tbProxyPort").Text = "3128";
                        MainWindow.Find<Button>(dialog).Single(b => b.Text == "OK").Focus();
                        MainWindow.Press(dialog, "OK");
                        var activation = (Form)dialog.Owner;
                        activation.BeginInvoke(new Action(() =>
                        {
                            MainWindow.Find<TextBox>(activation).Single(x => x.Name == "txtEmail").Text = "user@example.org";
                            MainWindow.Find<TextBox>(activation).Single(x => x.Name == "txtPass").Text = "secret";
                            MainWindow.Find<Control>(activation).Single(x => x.Name == "numClientNr").Text = "1234";
                            MainWindow.Press(activation, "Update licence");
                            activation.Close();
                        }));
                        return true;
                    };
                    Assert.True(window.Click("Activation", "Tools"));

                    Assert.Equal(new[] { "ModulesActivationForm", "ProxySettingsDialog", "MessageBoxForm" }, window.Dialogs.Skip(1).Select(d => d.GetType().Name));
                    Assert.True(settings.UseProxy);
                    Assert.Equal("proxy.local:3128", settings.ProxyAddress + ":" + settings.ProxyPort);
                    Assert.Equal(LicenseType.Demo, window.Resolve<LicenseProvider>().LicenseType);
                }
                finally
                {
                    settings.UseProxy = false;
                    settings.ProxyAddress = settings.ProxyPort = null;
                }
            }
        }
    }
}
