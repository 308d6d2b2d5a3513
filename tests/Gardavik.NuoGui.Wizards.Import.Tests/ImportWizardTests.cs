using System;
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
    /// house.dxf: on layer BeganeGrond a room of 6 x 4 m beside one of 3 x 4 m; on layer Maten one loose line.
    /// </summary>
    public class ImportWizardTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        private readonly ProjectVersion _version;

        public ImportWizardTests()
        {
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(UndoRedoManager.Instance.CurrentArea);
            ServiceLocator.Container.Register(new UserSettings { DefaultLayerHeight = 3000 });
            var projectManager = new Gardavik.Elements.Operations.ProjectManager(new EventAggregator()) { CurrentProject = new Project() };
            ServiceLocator.Container.Register<IProjectManager>(projectManager);
            _version = projectManager.CurrentProjectVersion;
        }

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
            DataGridView grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(step);
            var column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == AcDrawingLayer.PropertyNames.UseAsBuildingLayer).Index;
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((AcDrawingLayer)r.DataBoundItem).Name == layerName).Index;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [Fact]
        public void TheRoomsOfTheChosenFloorAreBuiltInTheProjectOnFinish()
        {
            using (var wizard = new WizardCADImportForm(null))
            {
                var steps = new int[3];
                var result = Run(wizard, () =>
                {
                    Find<UctrlWizardStep1SelectFile>(wizard).FileName = Input("house.dxf");
                    wizard.ProceedToNextStep();
                    steps[0] = wizard.CurrentStep;
                    wizard.ProceedToNextStep();
                    steps[1] = wizard.CurrentStep;
                    ClickBuildingLayer(Find<UctrlWizardStep3FloorLevels>(wizard), "BeganeGrond");
                    wizard.ProceedToNextStep();
                    steps[2] = wizard.CurrentStep;
                    wizard.FinishWizard();
                });

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new[] { 2, 3, 4 }, steps);
            }

            var volumes = _version.Geometry.Cells.Select(cell => Math.Round((double)cell.Room.GetVolume(VolumeType.CentreToCentreDimensions, _version.CurrentVariant), 6));
            Assert.Equal(new[] { 36.0, 72.0 }, volumes.OrderBy(v => v));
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
                    wizard.ProceedToNextStep();
                    Assert.Equal(1, wizard.CurrentStep);
                    select.FileName = Input("missing.dxf");
                    Assert.False(wizard.CanProceed);
                    select.FileName = Input("notes.txt", "no drawing");
                    Assert.False(wizard.CanProceed);
                    select.FileName = Input("house.dxf");
                    Assert.True(wizard.CanProceed);

                    wizard.ProceedToNextStep();
                    wizard.ProceedToNextStep();
                    var floors = Find<UctrlWizardStep3FloorLevels>(wizard);
                    Assert.False(wizard.CanProceed);
                    ClickBuildingLayer(floors, "Maten");
                    Assert.True(wizard.CanProceed);
                    ClickBuildingLayer(floors, "Maten");
                    Assert.False(wizard.CanProceed);
                    wizard.ProceedToNextStep();
                    Assert.Equal(3, wizard.CurrentStep);
                });
            }
        }

        [Fact]
        public void AnIfcFileThatTheBimLibraryCannotOpenStopsTheWizardAtItsFirstStep()
        {
            using (var wizard = new WizardIFCImportForm(_version.Geometry, null))
            {
                var data = (IFCImportData)wizard.WizardDataObject;
                bool couldProceed = true, opened = true;
                Run(wizard, () =>
                {
                    couldProceed = wizard.CanProceed;
                    // What the file step's browse button does with the chosen file.
                    opened = data.ImportAgent.OpenFile(Input("office.ifc"));
                    wizard.ProceedToNextStep();
                });

                Assert.False(couldProceed);
                Assert.False(opened);
                Assert.Equal(1, wizard.CurrentStep);
                Assert.False(wizard.CanProceed);
                var message = Assert.Single(data.Messages);
                Assert.Equal(BIMMessage.IdString.BIM000, message.Id);
                Assert.Equal(BIMMessage.LevelTypes.Error, message.Level);
                Assert.Null(data.FileName);
            }
        }
    }
}
