/*
 * Runs the CAD (DXF) and IFC import wizards modally over a new current project. It checks how
 * their steps gate progress, how the door block settings react, and which rooms an IFC file
 * yields. The constructor empties the service locator and registers the undo area, user settings,
 * a license provider, settings whose CommonDataFolder is the test directory, and a project manager
 * holding a new Project. It keeps that project's current version for the IFC tests. Run shows a
 * wizard through FormWizardFacade and plays the test's steps from Shown, while ClickBuildingLayer
 * and Browse reach grid and file dialog behaviour through non-public members.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Wizards.CADImport;
using Gardavik.NuoGui.Wizards.CADImport.WizardPages;
using Gardavik.NuoGui.Wizards.IFCImport;
using Gardavik.NuoGui.Wizards.IFCImport.WizardPages;
using Gardavik.NuoGui.Wizards.Library;
using Xunit;

namespace Gardavik.NuoGui.Wizards.Import.Tests
{
    /// <summary>
    /// The CAD and IFC import wizards as the main window opens them, over a new current project.
    /// house.dxf: on layer BG two rooms side by side, on layer V1 one over both.
    /// </summary>
    public class ImportWizardTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The IFC wizard writes its rooms into this version's Geometry, which the tests then read.
        /// </summary>
        private readonly ProjectVersion _version;

        public ImportWizardTests()
        {
            // Clearing first keeps services left by an earlier test out of the locator before this
            // test's services go in.
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(UndoRedoManager.Instance.CurrentArea);
            // Every new floor level gets 3000 as its default layer height.
            ServiceLocator.Container.Register(new UserSettings { DefaultLayerHeight = 3000 });
            ServiceLocator.Container.Register(new LicenseProvider(new LicenseLoader(null)));
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "CommonDataFolder", BaseDir } }));
            // Setting CurrentProject makes the new project current, so CurrentProjectVersion below
            // has a version to return.
            var projectManager = new Gardavik.Elements.Operations.ProjectManager(new EventAggregator()) { CurrentProject = new Project() };
            ServiceLocator.Container.Register<IProjectManager>(projectManager);
            _version = projectManager.CurrentProjectVersion;
        }

        /// <summary>
        /// The search is depth-first: a direct child of type T wins, otherwise each child's subtree
        /// is searched in turn and the first non-null hit is returned.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        private static string Input(string name, string text = null)
        {
            var path = Path.Combine(BaseDir, name);
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Shows the wizard as the program does and runs the steps once it is on screen.</summary>
        private static DialogResult Run(WizardBaseForm wizard, Action steps)
        {
            // An exception thrown inside Shown would surface in the modal message loop, so it is
            // kept here and asserted after ShowDialog returns.
            Exception failure = null;
            wizard.Shown += (sender, e) =>
            {
                try
                {
                    steps();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                finally
                {
                    // Closing unless the result is OK ends the modal loop, so a test that doesn't
                    // finish the wizard still returns.
                    if (wizard.DialogResult != DialogResult.OK) wizard.Close();
                }
            };
            var result = new FormWizardFacade(wizard).ShowDialog();
            Assert.Null(failure);
            return result;
        }

        /// <summary>A click in the "use as building layer" cell of the floor levels grid.</summary>
        private static void ClickBuildingLayer(Control step, string layerName)
        {
            // Assigning the UltraGrid to a DataGridView variable requires it to derive from
            // DataGridView, whose columns and rows are used below.
            DataGridView grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(step);
            // The column is the one bound to UseAsBuildingLayer and the row is the layer with the
            // given name, so the click lands on that layer's cell.
            var column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == AcDrawingLayer.PropertyNames.UseAsBuildingLayer).Index;
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((AcDrawingLayer)r.DataBoundItem).Name == layerName).Index;
            // OnCellClick is protected, so reflection raises the click as the grid would for a
            // mouse click, and the step's CellClick handling runs.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [Fact]
        public void TheCadStepsGoOnOnlyWithADrawingAndABuildingLayer()
        {
            using (var wizard = new WizardCADImportForm(null))
            {
                Run(wizard, () =>
                {
                    var select = Find<UctrlWizardStep1SelectFile>(wizard);
                    Assert.False(wizard.CanProceed);
                    // With no drawing chosen, the wizard stays on step 1.
                    wizard.ProceedToNextStep();
                    Assert.Equal(1, wizard.CurrentStep);
                    select.FileName = Input("missing.dxf");
                    Assert.False(wizard.CanProceed);
                    // A file that exists but holds no drawing still keeps Next disabled.
                    select.FileName = Input("notes.txt", "no drawing");
                    Assert.False(wizard.CanProceed);
                    select.FileName = Input("house.dxf");
                    Assert.True(wizard.CanProceed);

                    // Two steps on, the wizard is on the floor levels step, where no building
                    // layer is chosen yet.
                    wizard.ProceedToNextStep();
                    wizard.ProceedToNextStep();
                    var floors = Find<UctrlWizardStep3FloorLevels>(wizard);
                    Assert.False(wizard.CanProceed);
                    // One click on V1 marks it as the building layer and enables Next, and a
                    // second click on the same cell unmarks it, so the cell toggles.
                    ClickBuildingLayer(floors, "V1");
                    Assert.True(wizard.CanProceed);
                    ClickBuildingLayer(floors, "V1");
                    Assert.False(wizard.CanProceed);
                    // With no building layer chosen, the wizard stays on step 3.
                    wizard.ProceedToNextStep();
                    Assert.Equal(3, wizard.CurrentStep);
                });
            }
        }

        /// <summary>
        /// door.dxf: house.dxf with a door block ("deur", its height attribute "HOOGTE"), which the settings step chooses.
        /// Then the door combo's selection is cleared, as the combo clears it when the chosen block leaves its list.
        /// </summary>
        [Fact]
        public void ClearingTheChosenDoorBlockLeavesNoDoorBlockAndNoAttributesToChoose()
        {
            // These group-code and value lines go before house.dxf's own text, so door.dxf has the
            // same rooms plus this block.
            const string doorBlock = "  0\nSECTION\n  2\nBLOCKS\n  0\nBLOCK\n  2\ndeur\n  0\nATTDEF\n  2\nHOOGTE\n  0\nENDBLK\n  0\nENDSEC\n";
            using (var wizard = new WizardCADImportForm(null))
            {
                var data = (CADImportData)wizard.WizardDataObject;
                Run(wizard, () =>
                {
                    Find<UctrlWizardStep1SelectFile>(wizard).FileName = Input("door.dxf", doorBlock + File.ReadAllText(Input("house.dxf")));
                    wizard.ProceedToNextStep();
                    var settings = Find<UctrlWizardStep2Settings>(wizard);
                    // Combo editors one level inside the settings step's direct children are
                    // gathered and keyed by Name, and ToDictionary throws if two share a name.
                    var combos = settings.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().ToDictionary(c => c.Name);
                    // The settings step has already chosen the deur block and filled the height
                    // combo with its only attribute.
                    Assert.Equal("deur", ((AcBlock)combos["cmbDoorBlock"].Value).Name);
                    Assert.Equal("HOOGTE", Assert.Single(combos["cmbDoorHeight"].Items).DisplayText);

                    // Setting SelectedIndex to -1 clears the selection, after which the model's
                    // DoorBlock must be null and both attribute combos empty.
                    combos["cmbDoorBlock"].SelectedIndex = -1;
                    Assert.Null(data.Model.DoorBlock);
                    Assert.Empty(combos["cmbDoorHeight"].Items);
                    Assert.Empty(combos["cmbDoorOffset"].Items);
                });
            }
        }

        /// <summary>
        /// Clicks the file step's browse button and answers the file dialog that it opens (Mono's own dialog form) with the file.
        /// </summary>
        private static void Browse(WizardBaseForm wizard, string file)
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            // Mono's dialog falls back to the desktop where the folder it last showed (~/.mono/mwf_config) is gone, and
            // without a desktop folder it waits on a message box that nothing answers.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // The dialog the browse button opens is modal, so a timer polling every 100 ms answers
            // it from inside the dialog's message loop.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // The newest open form is checked on each tick, and ticks go on until it is a form
                // whose private owner field holds a FileDialog.
                var form = Application.OpenForms.Cast<Form>().Last();
                if (!(form.GetType().GetField("owner", field)?.GetValue(form) is FileDialog dialog)) return;
                // Disposing the timer stops further ticks, so the dialog is answered only once.
                timer.Dispose();
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", field).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", field).GetValue(dialog)).PerformClick();
            };
            timer.Start();
            // PerformClick opens the dialog and returns only after the timer has filled in the
            // file and clicked the open button.
            Find<Infragistics.Win.Misc.UltraButton>(Find<UctrlWizardStep1SelectFiles>(wizard)).PerformClick();
        }

        /// <summary>two_rooms.ifc: in millimetres, a 5 x 4 m space beside a 4 x 4 m one, 2.7 m high.</summary>
        [Fact]
        public void TheSpacesOfAnIfcFileBecomeRoomsThroughTheWizardsSteps()
        {
            using (var wizard = new WizardIFCImportForm(_version.Geometry, null))
            {
                // Holds the current step before each of the four ProceedToNextStep calls.
                var steps = new int[4];
                var result = Run(wizard, () =>
                {
                    // The first recorded step must be 2, so choosing the file leaves the wizard on
                    // step 2.
                    Browse(wizard, Input("two_rooms.ifc"));
                    for (var i = 0; i < steps.Length; i++)
                    {
                        steps[i] = wizard.CurrentStep;
                        wizard.ProceedToNextStep();
                    }
                    wizard.FinishWizard();
                });

                Assert.Equal(DialogResult.OK, result);
                // The steps must read 2, 3, 4 and 5 in turn, so each call moved the wizard exactly
                // one step.
                Assert.Equal(new[] { 2, 3, 4, 5 }, steps);
            }

            // The rooms are those of the cells the wizard added to the version's geometry, ordered
            // by room number.
            var rooms = _version.Geometry.Cells.Select(cell => cell.Room).OrderBy(room => room.RoomNumber).ToList();
            Assert.Equal(new[] { "1.01 Office", "1.02 Kitchen" }, rooms.Select(room => room.RoomNumber + " " + room.Name));
            // The expected volumes are 5 x 4 x 2.7 = 54 m³ and 4 x 4 x 2.7 = 43.2 m³, rounded to
            // six places to drop floating-point noise.
            Assert.Equal(new[] { 54.0, 43.2 }, rooms.Select(room => Math.Round((double)room.GetVolume(VolumeType.CentreToCentreDimensions, _version.CurrentVariant), 6)));
        }

        [Fact]
        public void AFileThatIsNoIfcModelStopsTheWizardAtItsFirstStep()
        {
            using (var wizard = new WizardIFCImportForm(_version.Geometry, null))
            {
                var data = (IFCImportData)wizard.WizardDataObject;
                bool couldProceed = true;
                Run(wizard, () =>
                {
                    // This is read before any file is chosen, so it must be false.
                    couldProceed = wizard.CanProceed;
                    // The file has an .ifc name, but its text is not a model.
                    Browse(wizard, Input("notes.ifc", "no model"));
                    wizard.ProceedToNextStep();
                });

                Assert.False(couldProceed);
                Assert.Equal(1, wizard.CurrentStep);
                Assert.False(wizard.CanProceed);
                // There must be exactly one message, BIM001 at error level, and FileName stays
                // null because the file was rejected.
                var message = Assert.Single(data.Messages);
                Assert.Equal(BIMMessage.IdString.BIM001, message.Id);
                Assert.Equal(BIMMessage.LevelTypes.Error, message.Level);
                Assert.Null(data.FileName);
            }
        }
    }
}
