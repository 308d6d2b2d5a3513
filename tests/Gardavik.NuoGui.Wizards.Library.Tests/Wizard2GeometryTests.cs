/*
 * Builds buildings from geometry wizard data objects and checks the rooms, volumes and faces that
 * result. House and UtilityData get a new project's geometry, then default values, then the sizes
 * each test sets. Convert runs Wizard2Geometry and waits for its HasExited event before reading
 * the geometry it wrote. Volumes are compared after rounding to six places. The assembly attribute
 * runs the tests one at a time, since they share the ServiceLocator container.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Wizards.Library.Tests
{
    public class Wizard2GeometryTests
    {
        public Wizard2GeometryTests()
        {
            ServiceLocator.Container.Register(new UserSettings());
        }

        /// <summary>
        /// A 6 m wide, 8 m deep, 6 m high house; the sizes are set after SetDefaultValues, so the
        /// test's values are the last ones written.
        /// </summary>
        private static HouseData House(RoofType roofType, int storeys)
        {
            var house = new HouseData { Geometry = new Project().CurrentProjectVersion.Geometry };
            house.SetDefaultValues();
            house.RoofType = roofType;
            house.Storeys = storeys;
            house.Width = 6;
            house.Depth = 8;
            house.Height = 6;
            return house;
        }

        /// <summary>
        /// The end of the conversion arrives through HasExited, so the handler keeps the event args
        /// and sets a wait handle. The test waits up to 60 s and then requires HasSucceeded.
        /// </summary>
        private static Geometry Convert(GeometryWizardDataObject data)
        {
            var converter = new Wizard2Geometry(data.Geometry.Project, data);
            HasEndedEventArgs ended = null;
            using (var done = new ManualResetEventSlim())
            {
                converter.HasExited += (sender, e) => { ended = e; done.Set(); };
                converter.Convert();
                Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            }
            Assert.True(ended.HasSucceeded);
            return data.Geometry;
        }

        private static double Volume(Room room)
        {
            // Centre-to-centre volume in the project's current variant, rounded to six places.
            return Math.Round((double)room.GetVolume(VolumeType.CentreToCentreDimensions, room.Cell.Geometry.Project.CurrentVariant), 6);
        }

        [Fact]
        public void FinishingTheGeometryWizardBuildsAFlatRoofHouseStoreyByStoreyIntoTheProject()
        {
            var house = House(RoofType.FlatRoof, 2);
            house.Height = 5.5;
            house.HeightFirstStorey = 2.5;
            var step = new NumberStep();
            // Runs through the form instead of Convert: FinishWizard starts the build, and the
            // loop pumps messages for up to 60 s until the form sets OK.
            using (var form = new GeometryWizardBaseForm(null) { WizardDataObject = house })
            {
                form.AddUserControl(step, "Basic shape");
                // Gives the single added step a valid value before finishing.
                step.Editor.Value = 6.0;

                form.FinishWizard();
                var waited = DateTime.Now;
                while (form.DialogResult != DialogResult.OK && DateTime.Now - waited < TimeSpan.FromSeconds(60))
                    Application.DoEvents();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            var cells = house.Geometry.Cells.ToList();
            Assert.Equal(new[] { "Room1", "Room2" }, cells.Select(cell => cell.Room.Name));
            // A height of 5.5 with a 2.5 m first storey leaves 3 m for the second storey: 6 × 8 ×
            // 2.5 = 120 and 6 × 8 × 3 = 144.
            Assert.Equal(new[] { 6 * 8 * 2.5, 6 * 8 * 3.0 }, cells.Select(cell => Volume(cell.Room)));
            // The first face of the lower cell is its floor, and the last face of the top cell is
            // the flat roof.
            Assert.Equal(BuildingPartType.Floor, cells[0].Faces[0].BuildingPart.BuildingPartType);
            Assert.Equal(BuildingPartType.FlatRoof, cells[1].Faces.Last().BuildingPart.BuildingPartType);
        }

        [Fact]
        public void AGableRoofMakesTheTopStoreyAnAtticAndFrontWindowsTakeTheirShareOfTheTurnedFrontWall()
        {
            var house = House(RoofType.DoubleSlantingRoof, 1);
            house.RidgeHeight = 3;
            house.OrientationAngle = 90;
            house.WindowsFrontPresent = true;
            house.WindowsFrontInputType = WindowInputType.Percentage;
            house.WindowsFrontPercentage = 25;

            var cell = Convert(house).Cells.Single();

            // A 3 m storey under a 3 m ridge: the box is 6 × 8 × 3 = 144 and the gable prism is 6
            // × 8 × 3 / 2 = 72, so 216 in all.
            Assert.Equal(6 * 8 * 3 + 6 * 8 * 3 / 2.0, Volume(cell.Room));
            // Each slope rises 3 m over half the 8 m depth, so it is 5 m long: 5 × 6 = 30 m² per
            // sloping face.
            Assert.Equal(new[] { 30.0, 30.0 }, cell.Faces.Where(face => face.BuildingPart.BuildingPartType == BuildingPartType.SlopingRoof).Select(face => Math.Round((double)face.FaceGeometryEngine.Area, 6)));
            var front = cell.Faces.Single(face => face.ChildFaces.Any());
            // An orientation angle of 90 turns the front wall to 90 degrees.
            Assert.Equal(90.0, Math.Round((double)front.FaceGeometryEngine.Orientation, 6));
            var window = front.ChildFaces.Single();
            Assert.Equal(BuildingPartType.Window, window.BuildingPart.BuildingPartType);
            // 25 percent of the 6 × 3 m front wall gives 4.5 m², compared to two places.
            Assert.Equal(0.25 * 6 * 3, window.GetPolygon3D().GetArea(), 2);
        }

        [Fact]
        public void AGableRoofWithoutRidgeHeightGivesAnAtticUpToTheHouseHeight()
        {
            var house = House(RoofType.DoubleSlantingRoof, 1);
            house.RidgeHeight = 0;

            var cell = Convert(house).Cells.Single();

            // With ridge height 0 the room's volume equals a 6 × 8 × 6 box, 288.
            Assert.Equal(6 * 8 * 6, Volume(cell.Room));
        }

        [Fact]
        public void AFrontFacadeExtensionIsARoomOfItsOwnInFrontOfTheHouse()
        {
            var house = House(RoofType.FlatRoof, 1);
            house.FrontFacadeExtension = true;
            house.FrontFacadeExtensionWidth = 4;
            house.FrontFacadeExtensionLength = 2;
            house.FrontFacadeExtensionHeight = 3;
            house.FrontFacadeExtensionLocation = HorizontalLocation.Center;

            var extension = Convert(house).Cells.Single(cell => cell.Room.Name == "Extension2");

            Assert.Equal(4 * 2 * 3, Volume(extension.Room));
            var floor = extension.Faces[0].FaceGeometryEngine.Nodes.Select(node => node.Vertex).ToList();
            // 4 m wide and centred on the 6 m front, so x runs from 1 to 5; 2 m long in front of
            // the house at y = 0, so y runs from -2 to 0.
            Assert.Equal(new[] { 1.0, 5.0 }, new[] { floor.Min(v => (double)v.X), floor.Max(v => (double)v.X) });
            Assert.Equal(new[] { -2.0, 0.0 }, new[] { floor.Min(v => (double)v.Y), floor.Max(v => (double)v.Y) });
        }

        [Fact]
        public void AUtilityWithItsHallwayAlongTheFrontIsDividedIntoRoomsOfTheGivenWidth()
        {
            var utility = new UtilityData { Geometry = new Project().CurrentProjectVersion.Geometry };
            utility.SetDefaultValues();
            utility.Storeys = 1;
            utility.Width = 10;
            utility.Depth = 8;
            utility.Height = 3;
            utility.HallwayInCenter = false;
            utility.HallwayLocation = HallwayLocation.Left;
            utility.WidthHallway = 2;
            utility.WidthRoom = 3;

            var rooms = Convert(utility).Cells.Select(cell => cell.Room).ToList();

            // The 2 m hallway along the 10 m front is 2 × 10 × 3 = 60. The remaining 6 m depth is
            // cut into 3 m wide rooms: three of 3 × 6 × 3 = 54 and a 1 m remainder of 18.
            Assert.Equal(new[] { "Hallway1", "Room2", "Room3", "Room4", "Room5" }, rooms.Select(room => room.Name));
            Assert.Equal(new[] { 60.0, 54.0, 54.0, 54.0, 18.0 }, rooms.Select(Volume));
        }

        [Fact]
        public void AnUndividedUtilityWithItsHallwayInTheCenterIsOneRoomAroundTheHallway()
        {
            var utility = new UtilityData { Geometry = new Project().CurrentProjectVersion.Geometry };
            utility.SetDefaultValues();
            utility.Storeys = 1;
            utility.Width = 10;
            utility.Depth = 8;
            utility.Height = 3;
            utility.HallwayInCenter = true;
            utility.DivideRooms = false;
            utility.WidthHallway = 2;

            var rooms = Convert(utility).Cells.Select(cell => cell.Room).ToList();

            // The central 2 × 2 m hallway gives 12; the single room takes the other 80 − 4 = 76 m²
            // of floor, 228.
            Assert.Equal(new[] { 2 * 2 * 3.0, (10 * 8 - 2 * 2) * 3.0 }, rooms.Select(Volume));
        }
    }
}
