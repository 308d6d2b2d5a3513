/*
 * Drives the house and utility geometry wizards step by step, the way a user would, by setting
 * named editors on the visible page and proceeding. It then checks the cells, rooms and faces that
 * the finished wizard writes into the current project version's geometry. Every test gets a fresh
 * project manager from Program.Start and a new project from the constructor. Each form is shown
 * before any page is looked up, because Program.Step picks the one visible page. Volumes are
 * rounded to six places before comparing, and rooms are read back in the order of geometry.Cells,
 * which the assertions rely on.
 */
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Wizards.House;
using Gardavik.NuoGui.Wizards.House.WizardPages;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.Utility;
using Gardavik.NuoGui.Wizards.Utility.WizardPages;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

namespace Gardavik.NuoGui.Wizards.Tests
{
    public class GeometryWizardTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so this initializer rebuilds the service
        /// container and project manager before each one. It runs before the constructor body,
        /// which needs it.
        /// </summary>
        private readonly ProjectManager _projectManager = Program.Start();

        public GeometryWizardTests()
        {
            // Gives the wizards a current project whose current version holds the geometry they
            // fill; the tests read CurrentProjectVersion.Geometry only after this.
            _projectManager.CurrentProject = new Project { Name = "Wizard" };
        }

        /// <summary>
        /// Sets the value of the single numeric editor with this name inside the page.
        /// Program.Named throws if the name matches no editor or several, so a renamed editor fails
        /// the test here.
        /// </summary>
        private static void Enter(Control step, string editor, double value) =>
            Program.Named<UltraNumericEditor>(step, editor).Value = value;

        [Fact]
        public void HouseWizardBuildsTheHouseOfTheGivenShapeAndMeasuresStoreyByStorey()
        {
            var geometry = _projectManager.CurrentProjectVersion.Geometry;
            using (var form = new GeometryWizardHouseForm(geometry, null))
            {
                form.Show();
                var step1 = Program.Step<House.WizardPages.UctrlWizardStep1BasicShape>(form);
                var roofType = Program.Named<UltraComboEditor>(step1, "cmbRoofType");
                // Setting the enum value must show its display text, which the next assertion
                // reads from the combo itself.
                roofType.Value = RoofType.FlatRoof;
                Assert.Equal("Flat roof", roofType.Text);
                // The option set takes the number of storeys as the string "2", not as a number.
                Program.Named<UltraOptionSet>(step1, "uosStoreys").Value = "2";
                Enter(step1, "uneWidth", 6);
                Enter(step1, "uneDepth", 8);
                // The total height less the first storey gives the second storey: 5.5 - 2.5 = 3.0
                // m, the second volume checked below.
                Enter(step1, "uneHeight", 5.5);
                Enter(step1, "uneHeightFirstStorey", 2.5);
                // Five proceeds from step 1 reach the last step, 6.
                for (var step = 1; step < 6; step++)
                    form.ProceedToNextStep();
                Assert.Equal(6, form.CurrentStep);
                Assert.Equal("House wizard", form.Text);
                var generate = Program.Find<Button>(form).Single(b => b.Text == "Generate rooms");
                // The button must be wider than its caption measured in its own font, so the
                // caption is not clipped.
                Assert.True(generate.Width > TextRenderer.MeasureText(generate.Text, generate.Font).Width);

                // The cells are read only after the finish has reported OK and the form has been
                // disposed.
                Program.FinishAndWait(form);
            }

            var rooms = geometry.Cells.Select(cell => cell.Room).ToList();
            // Ground floor first, then the upper floor: 6 x 8 x 2.5 = 120 m3 and 6 x 8 x 3.0 = 144
            // m3, measured centre to centre for the project's current variant.
            Assert.Equal(new[] { 6 * 8 * 2.5, 6 * 8 * 3.0 }, rooms.Select(r => System.Math.Round((double)r.GetVolume(VolumeType.CentreToCentreDimensions, geometry.Project.CurrentVariant), 6)));
            // Of all the ground room's faces, only the one it shares with the upper room has a
            // room on its other side. Every outside face yields null, which the Where drops.
            Assert.Equal(new[] { rooms[1] }, rooms[0].Cell.Faces.Select(OtherSide).Where(other => other != null));
        }

        /// <summary>
        /// The room on the other side of a face, which its building part shows (Properties > Building parts); null for outside.
        /// </summary>
        private static Room OtherSide(MainFace face) => face.GetOtherCell()?.Room;

        [Fact]
        public void UtilityWizardBuildsRoomsAlongAHallwayWithWindowsInTheFront()
        {
            var geometry = _projectManager.CurrentProjectVersion.Geometry;
            using (var form = new GeometryWizardUtilityForm(geometry, null))
            {
                form.Show();
                // The shape is set through the combo's SelectedItem, as the enum value itself.
                Program.Named<ComboBox>(Program.Step<Utility.WizardPages.UctrlWizardStep1BasicShape>(form), "cmbShape").SelectedItem = UtilityShape.Rectangle;
                form.ProceedToNextStep();
                var measurements = Program.Step<UctrlWizardStep2Measurements>(form);
                Enter(measurements, "uneWidth", 20);
                Enter(measurements, "uneDepth", 12);
                Enter(measurements, "uneHeight", 3);
                // Two storeys make the expected total volume 20 x 12 x 3 x 2 = 1440 m3.
                Enter(measurements, "uneStoreys", 2);
                form.ProceedToNextStep();

                var rooms = Program.Step<UctrlWizardStep3Rooms>(form);
                // A 2 m hallway, with the rest divided into rooms 5 m wide once chkDivideRooms is
                // checked.
                Enter(rooms, "uneWidthHallway", 2);
                Program.Named<CheckBox>(rooms, "chkDivideRooms").Checked = true;
                Enter(rooms, "uneWidthRoom", 5);
                form.ProceedToNextStep();

                var windows = Program.Step<UctrlWizardStep4WindowsDoors>(form);
                Program.Named<CheckBox>(windows, "chkWindowsFront").Checked = true;
                Enter(windows, "uneFrontPercentage", 40);
                form.ProceedToNextStep();
                // Four proceeds from step 1 leave the utility wizard on its last step, 5.
                Assert.Equal(5, form.CurrentStep);

                Program.FinishAndWait(form);
            }

            // The hallway in the centre, 2 x 2 m, has the storey's spaces around it; each room lies under the one of its outline.
            var spaces = geometry.Cells.Select(cell => cell.Room).ToList();
            // The volumes of all spaces, each rounded to six places, must add up to exactly 1440
            // m3, so any gap or overlap between hallway and rooms changes the sum.
            Assert.Equal(20 * 12 * 3 * 2, spaces.Sum(room => System.Math.Round((double)room.GetVolume(VolumeType.CentreToCentreDimensions, geometry.Project.CurrentVariant), 6)));
            // Every wall face of a hallway must have a room behind it, so no hallway wall may face
            // outside. Hallways are picked by a name prefix, so their names must keep starting
            // with "Hallway".
            Assert.All(spaces.Where(room => room.Name.StartsWith("Hallway")).SelectMany(hallway => hallway.Cell.Faces
                .Where(face => face.BuildingPart.BuildingPartType == BuildingPartType.Wall).Select(OtherSide)), Assert.NotNull);
            // This assumes that both storeys hold the same number of spaces and that Cells lists
            // the whole ground floor first. With n spaces per storey, space i then lies under
            // space i + n.
            var storey = spaces.Count / 2;
            // For each ground-floor space, the space n places later must appear among the rooms
            // across its faces, so the two must share a face.
            Assert.All(spaces.Take(storey), room => Assert.Contains(spaces[spaces.IndexOf(room) + storey], room.Cell.Faces.Select(OtherSide)));
            // Windows are child faces of the cells' faces, so the search flattens both levels and
            // needs at least one window building part.
            Assert.Contains(geometry.Cells.SelectMany(c => c.Faces).SelectMany(f => f.ChildFaces), f => f.BuildingPart.BuildingPartType == BuildingPartType.Window);
        }

        [Fact]
        public void HouseWizardLetsTheUserOnWhenWindowsAsAPercentageHideTheDoorSizes()
        {
            using (var form = new GeometryWizardHouseForm(_projectManager.CurrentProjectVersion.Geometry, null))
            {
                form.Show();
                // Four proceeds from a step 1 left at its defaults reach step 5, the windows and
                // doors page.
                for (var step = 1; step < 5; step++)
                    form.ProceedToNextStep();
                var windows = Program.Step<UctrlWizardStep5WindowsDoors>(form);
                Program.Named<CheckBox>(windows, "chkDoorsFront").Checked = true;
                // A front door of width 0 is refused, so the wizard may not proceed.
                Enter(windows, "uneDoorsFrontWidth", 0);
                Assert.False(form.CanProceed);

                // Checking front windows hides the door width editor, and the hidden zero width
                // then no longer blocks the step.
                Program.Named<CheckBox>(windows, "chkWindowsFront").Checked = true;
                Assert.False(Program.Named<UltraNumericEditor>(windows, "uneDoorsFrontWidth").Visible);
                Assert.True(form.CanProceed);
            }
        }

        [Fact]
        public void UtilityWizardLetsTheUserOnWhenWindowsAsAPercentageHideTheDoorSizes()
        {
            using (var form = new GeometryWizardUtilityForm(_projectManager.CurrentProjectVersion.Geometry, null))
            {
                form.Show();
                Program.Named<ComboBox>(Program.Step<Utility.WizardPages.UctrlWizardStep1BasicShape>(form), "cmbShape").SelectedItem = UtilityShape.Rectangle;
                form.ProceedToNextStep();
                var measurements = Program.Step<UctrlWizardStep2Measurements>(form);
                Enter(measurements, "uneWidth", 20);
                Enter(measurements, "uneDepth", 12);
                Enter(measurements, "uneHeight", 3);
                form.ProceedToNextStep();
                // The second proceed passes the rooms page untouched and lands on step 4; no
                // storey count is entered in this test.
                form.ProceedToNextStep();
                Assert.Equal(4, form.CurrentStep);
                var windows = Program.Step<UctrlWizardStep4WindowsDoors>(form);
                // Front windows start unchecked, so the zero door width alone decides CanProceed.
                Program.Named<CheckBox>(windows, "chkWindowsFront").Checked = false;
                Program.Named<CheckBox>(windows, "chkDoorsFront").Checked = true;
                Enter(windows, "uneDoorsFrontWidth", 0);
                Assert.False(form.CanProceed);

                Program.Named<CheckBox>(windows, "chkWindowsFront").Checked = true;
                Assert.False(Program.Named<UltraNumericEditor>(windows, "uneDoorsFrontWidth").Visible);
                Assert.True(form.CanProceed);
            }
        }

        [Fact]
        public void StepRules_AMissingMeasureOrAHallwayWiderThanTheBuildingRefusesTheStep()
        {
            using (var form = new GeometryWizardHouseForm(_projectManager.CurrentProjectVersion.Geometry, null))
            {
                form.Show();
                var step1 = Program.Step<House.WizardPages.UctrlWizardStep1BasicShape>(form);
                // A depth of 0 counts as a missing measure and blocks step 1; entering 8 again
                // frees the step.
                Enter(step1, "uneDepth", 0);
                Assert.False(form.CanProceed);
                Enter(step1, "uneDepth", 8);
                Assert.True(form.CanProceed);
            }

            using (var form = new GeometryWizardUtilityForm(_projectManager.CurrentProjectVersion.Geometry, null))
            {
                form.Show();
                // Step 1 keeps its default shape here.
                form.ProceedToNextStep();
                Enter(Program.Step<UctrlWizardStep2Measurements>(form), "uneWidth", 10);
                form.ProceedToNextStep();
                var rooms = Program.Step<UctrlWizardStep3Rooms>(form);
                // A hallway as wide as the 10 m width entered on step 2 is refused, while 2 m is
                // accepted.
                Enter(rooms, "uneWidthHallway", 10);
                Assert.False(form.CanProceed);
                Enter(rooms, "uneWidthHallway", 2);
                Assert.True(form.CanProceed);
            }
        }
    }
}
