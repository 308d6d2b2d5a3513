/*
 * Drives the main window's IFC import wizard from start to finish. A file that is no IFC model is
 * picked first, then an altered copy of two_rooms.ifc, and the case records what each wizard step
 * shows. The Answer handler runs when the wizard opens as a dialog. It moves through the steps
 * with ProceedToNextStep and stores its findings in local variables. Those variables are asserted
 * only after window.Click returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Wizards.Library;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// The IFC import wizard from the main window's Wizards menu, the file picked in the file dialog of its first step.
    /// </summary>
    public class IfcImportWizardTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Single makes the case fail when a name is missing or appears twice.
        /// </summary>
        private static T Named<T>(Control parent, string name) where T : Control => MainWindow.Find<T>(parent).Single(c => c.Name == name);

        private static Control Step(Form wizard, string name) => MainWindow.Find<Control>(wizard).Single(c => c.Name == name);

        /// <summary>The texts of the grid's cells, row by row.</summary>
        private static string[] Texts(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue))).ToArray();

        /// <summary>
        /// Flattens the tree depth-first, each node before its children.
        /// </summary>
        private static TreeNode[] Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToArray();

        /// <summary>
        /// True when the two controls' screen rectangles don't overlap.
        /// </summary>
        private static bool Apart(Control one, Control other) => !one.RectangleToScreen(one.ClientRectangle).IntersectsWith(other.RectangleToScreen(other.ClientRectangle));

        /// <summary>Presses the step's Browse button and picks the file in the file dialog (Mono's own form) that it opens.</summary>
        private static void Browse(Form wizard, string file)
        {
            // Enabled from creation so it already ticks while the Browse press opens the modal
            // file dialog, which is expected to be the last open form.
            var timer = new Timer { Interval = 100, Enabled = true };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().Last();
                // The file dialog form is recognised by a private field named owner that holds a
                // FileDialog; for other forms the null-conditional gives null and the tick waits.
                if (dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) is FileDialog)
                {
                    // The timer is disposed before the name is entered, so no later tick answers
                    // another form.
                    timer.Dispose();
                    MainWindow.Find<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    MainWindow.Press(dialog, "Open");
                }
            };
            MainWindow.Press(wizard, "Browse...");
            MainWindow.Pump();
        }

        /// <summary>
        /// A file that is no IFC model, then two_rooms.ifc with the Kitchen's body taken out: the first step's messages show
        /// the failure beside its caption, the results list the space without a solid, and only the Office comes in.
        /// </summary>
        [Fact]
        public void TheWizardShowsTheMessagesOfTheFileItImports()
        {
            var notes = Path.Combine(BaseDir, "notes.ifc");
            File.WriteAllText(notes, "no model");
            var oneBody = Path.Combine(BaseDir, "one_body.ifc");
            // The altered copy gets a new name next to the binaries, and two_rooms.ifc itself is
            // left unchanged.
            File.WriteAllText(oneBody, File.ReadAllText(Path.Combine(BaseDir, "two_rooms.ifc")).Replace("#201,#206,", "#201,$,"));
            // The file dialog needs a desktop folder to fall back on.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                string[] failure = null, results = null;
                bool captioned = false, spaced = false;
                window.Answer = dialog =>
                {
                    if (!(dialog is WizardBaseForm wizard))
                    {
                        return false;
                    }
                    Browse(wizard, notes);
                    var step = Step(wizard, "UctrlWizardStep1SelectFiles");
                    var grid = Named<DataGridView>(step, "grdStatusInfo");
                    var label = Named<Control>(step, "lblFileStatus");
                    // A hidden grid counts as no messages, so the BIM001 check can't pass on rows
                    // that aren't shown.
                    failure = grid.Visible ? Texts(grid) : new string[0];
                    var link = Named<Control>(step, "linkLabelBIMHelp");
                    // The caption passes only when it is shown, doesn't overlap the grid, and
                    // doesn't overlap the help link while that link is shown.
                    captioned = label.Visible && Apart(label, grid) && !(link.Visible && !Apart(label, link));

                    Browse(wizard, oneBody);
                    // Two steps forward reach the import tree; the spaces are the nodes starting
                    // with ifcSpace - and each must end inside the tree's client width.
                    wizard.ProceedToNextStep();
                    wizard.ProceedToNextStep();
                    var tree = Named<TreeView>(wizard, "treeviewImport");
                    var spaces = Nodes(tree.Nodes).Where(n => n.Text.StartsWith("ifcSpace - ")).ToList();
                    spaced = spaces.Count == 2 && spaces.All(n => n.Bounds.Right < tree.ClientSize.Width);
                    wizard.ProceedToNextStep();
                    step = Step(wizard, "UctrlWizardStep5Results");
                    // The results step lists its messages only after its Messages tool is pressed;
                    // the grid counts only when the holder panel beside it still has width.
                    MainWindow.Find<ToolStrip>(step).SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Text == "Messages").PerformClick();
                    MainWindow.Pump();
                    grid = Named<DataGridView>(step, "grdStatusInfo");
                    results = grid.Visible && Named<Control>(step, "pnlOgreCadHolder").Width > 0 ? Texts(grid) : new string[0];
                    // Finishing imports the file and returning true ends the answer, after which
                    // only the Office should be a room.
                    wizard.FinishWizard();
                    return true;
                };

                window.Click("IFCImportWizard", "Wizards");

                Assert.Contains(failure, m => m.Contains("BIM001") && m.Contains("Only files with extension *.IFC can be processed"));
                Assert.True(captioned);
                Assert.True(spaced);
                Assert.Contains(results, m => m.Contains("BIM103") && m.Contains("There is no solid connected to the space"));
                var room = Assert.Single(window.Resolve<IProjectManager>().CurrentProjectVersion.Rooms);
                Assert.Equal("1.01 Office", room.RoomNumber + " " + room.Name);
            }
        }
    }
}
