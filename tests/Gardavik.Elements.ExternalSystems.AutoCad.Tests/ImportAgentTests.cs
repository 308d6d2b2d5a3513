/*
 * Imports the plan.dxf drawing into a new project's geometry the way the console does. The steps
 * are: open the file, set the options for room names and doors, mark one layer as the building
 * layer, process it, build an importer and turn it into cells. The tests check the rooms, volumes,
 * names and doors that result. They also check that a layer of loose lines gives no room, an error
 * for each line, and an unchanged drawing centre.
 */
using System.IO;
using System.Linq;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using WW.Cad.Model;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.AutoCad.Tests
{
    // plan.dxf: on layer Verdieping1 a room of 5 x 4 m (closed polyline, label "1.01:Woonkamer", a 900 mm door
    // block "deur" of 2100 mm in its south wall) beside a room of 4 x 4 m (lines, one end 4 mm off, MText
    // "1.02:Keuken"); on layer Open three lines that don't close.
    public class ImportAgentTests
    {
        /// <summary>
        /// The drawing is expected to be copied beside the test assembly.
        /// </summary>
        private static readonly string Plan = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "plan.dxf");

        // As the console imports a drawing.
        private static ProjectVersion Import(bool names, bool doors)
        {
            var version = new Project().CurrentProjectVersion;
            var agent = new ImportAgent();
            var drawing = agent.OpenFile(Plan);
            drawing.ImportRoomNames = names;
            drawing.ImportSubfaces = doors;
            // Only Verdieping1 is used as the building layer; the Open layer stays unmarked here.
            var layer = drawing.Layers.Find(item => item.Name == "Verdieping1");
            layer.UseAsBuildingLayer = true;
            layer.SortNumber = 1;
            layer.Process(drawing.GridLength);
            // The importer is disposed as soon as the geometry has been filled from it.
            using (var importer = agent.ModelToImporter(drawing))
            {
                agent.ImporterToGeometry(importer, version.Geometry, version.CurrentVariant);
            }
            return version;
        }

        [Fact]
        public void TheRoomsOfTheBuildingLayerBecomeCellsOfTheProject()
        {
            var version = Import(false, false);

            var rooms = version.Geometry.Cells.Select(cell => cell.Room).ToList();
            // Without room names the rooms are numbered 1 and 2, not by their labels.
            Assert.Equal(new[] { "1", "2" }, rooms.Select(room => room.RoomNumber).OrderBy(n => n));
            // The two volumes are the 16 and 20 m² floors each times 3.25: 16 x 3.25 = 52 and 20 x
            // 3.25 = 65. Rounding to six decimals absorbs floating-point noise.
            Assert.Equal(new[] { 52.0, 65.0 }, rooms.Select(room => System.Math.Round((double)room.GetVolume(VolumeType.CentreToCentreDimensions, version.CurrentVariant), 6)).OrderBy(v => v));
            // With the doors option off, no face has child faces.
            Assert.All(version.Geometry.Cells, cell => Assert.Empty(cell.Faces.SelectMany(face => face.ChildFaces)));
        }

        [Fact]
        public void RoomNamesAndDoorsComeFromTheLayerWhenAsked()
        {
            var cells = Import(true, true).Geometry.Cells.ToList();

            var living = cells.Single(cell => cell.Room.Name == "Woonkamer");
            Assert.Equal("1.01", living.Room.RoomNumber);
            Assert.Equal("1.02", cells.Single(cell => cell.Room.Name == "Keuken").Room.RoomNumber);
            var door = living.Faces.SelectMany(face => face.ChildFaces).Single();
            // The 900 mm wide, 2100 mm high door gives 0.9 x 2.1 = 1.89 m².
            Assert.Equal(0.9 * 2.1, (double)door.FaceGeometryEngine.Area, 6);
            // The door's lowest node lies at 0.01 rather than at the floor.
            Assert.Equal(0.01, door.FaceGeometryEngine.GetOrderedNodes().Min(node => node.Vertex.Z), 6);
        }

        [Fact]
        public void AnOpenContourGivesNoRoomAndEachLooseLineIsReportedAsAnError()
        {
            var agent = new ImportAgent();
            var drawing = agent.OpenFile(Plan);
            var layer = drawing.Layers.Find(item => item.Name == "Open");
            layer.UseAsBuildingLayer = true;

            // The count 3 matches the three loose lines on layer Open.
            Assert.Equal(3, agent.ProcessDrawing(drawing));
            agent.PrepareForPreview(drawing);

            Assert.Empty(layer.Rooms);
            Assert.All(layer.Errors, error =>
            {
                Assert.Equal(AcImportErrorType.LineNotConnected, error.Error);
                Assert.Equal(AcImportErrorSeverity.Error, AcImportErrorTypeSettings.SettingsByType(error.Error).Severity);
                // After PrepareForPreview, each reported line is coloured red.
                Assert.Equal(EntityColors.Red, error.Entity.Color);
            });
        }

        [Fact]
        public void ADrawingWithoutRoomsKeepsTheCentreOfItsExtents()
        {
            var drawing = new ImportAgent().OpenFile(Plan);
            // The centre is read before processing, to compare with the centre after a run that
            // finds no rooms.
            var centre = drawing.Center;
            drawing.Layers.Find(item => item.Name == "Open").UseAsBuildingLayer = true;

            drawing.Process();

            Assert.Equal(centre, drawing.Center);
        }
    }
}
