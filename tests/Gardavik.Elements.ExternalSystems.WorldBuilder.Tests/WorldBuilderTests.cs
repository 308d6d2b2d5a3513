/*
 * Exercises the WorldBuilder link between project geometry and a world that WorldBuilderManager
 * keeps per geometry, covering volume calculation, import of a model building, stitching of shared
 * walls and export. AddBoxRoom builds project rooms from the six Box faces. BoxModelCell builds
 * import cells from the same faces. A world is got with FirstOrCreate, given the current variant
 * with SetVariant, and then synchronised, imported into or exported. Every case that creates a
 * world destroys it at the end, because Find keeps returning it for that geometry until Destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataExchangeClr;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.ExternalSystems.WorldBuilderExtra;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.WorldBuilder.Tests
{
    public class WorldBuilderTests
    {
        // The six faces of a box, each ordered so that its normal points outwards.
        private static IEnumerable<double[][]> Box(double x0, double w, double d, double h)
        {
            double x1 = x0 + w;
            // Floor and ceiling come first, then the walls at y = 0, x = x1, y = d and x = x0, so
            // the fourth face is the wall at x = x1.
            yield return new[] { new[] { x0, 0, 0 }, new[] { x0, d, 0 }, new[] { x1, d, 0 }, new[] { x1, 0, 0 } };
            yield return new[] { new[] { x0, 0, h }, new[] { x1, 0, h }, new[] { x1, d, h }, new[] { x0, d, h } };
            yield return new[] { new[] { x0, 0, 0 }, new[] { x1, 0, 0 }, new[] { x1, 0, h }, new[] { x0, 0, h } };
            yield return new[] { new[] { x1, 0, 0 }, new[] { x1, d, 0 }, new[] { x1, d, h }, new[] { x1, 0, h } };
            yield return new[] { new[] { x1, d, 0 }, new[] { x0, d, 0 }, new[] { x0, d, h }, new[] { x1, d, h } };
            yield return new[] { new[] { x0, d, 0 }, new[] { x0, 0, 0 }, new[] { x0, 0, h }, new[] { x0, d, h } };
        }

        /// <summary>
        /// Vertices are reused by position, so boxes that touch share the corners they have in
        /// common. The room is read from the cell after AddCell.
        /// </summary>
        private static Room AddBoxRoom(ProjectVersion version, double x0, double w, double d, double h)
        {
            var geometry = version.Geometry;
            var cell = new Cell(geometry);
            foreach (var face in Box(x0, w, d, h))
            {
                cell.CreateMainFace(face.Select(p =>
                {
                    var vertex = new Vertex(geometry, p[0], p[1], p[2]);
                    return geometry.FindVertexByXYZ(vertex) ?? vertex;
                }).ToList());
            }
            geometry.AddCell(cell);
            return cell.Room;
        }

        /// <summary>
        /// A 4 x 5 x 3 box from x0 as a model cell; at x0 = 0, 4 and 8 the cells stand side by
        /// side, so cells 1 and 2 meet in the wall at x = 4.
        /// </summary>
        private static ModelCell BoxModelCell(string number, double x0)
        {
            var cell = new ModelCell { Name = "Room " + number, Number = number };
            foreach (var face in Box(x0, 4, 5, 3))
            {
                var polygon = new Polygon3d();
                polygon.Outer.Points.AddRange(face.Select(p => new Vector3(p[0], p[1], p[2])));
                cell.Faces.Add(polygon);
            }
            return cell;
        }

        [Fact]
        public void VolumeInformationIsCalculatedThroughATemporaryWorld()
        {
            var version = new Project().CurrentProjectVersion;
            var room = AddBoxRoom(version, 0, 4, 5, 3);

            // The call makes and removes its own world, so afterwards the manager finds none; the
            // box gives 4 x 5 x 3 = 60 cubic metres and a 4 x 5 = 20 floor.
            WorldBuilderExtra.WorldBuilderExtra.CalculateVolumeInformation(version);

            Assert.Equal(60.0, (double)room.GetVolume(VolumeType.CentreToCentreDimensions, version.CurrentVariant), 6);
            var floor = room.Cell.Faces.Single(face => face.BuildingPart.BuildingPartType == BuildingPartType.Floor);
            Assert.Equal(20.0, (double)floor.BuildingPart.GetArea(room, AreaType.CentreToCentreDimensions, version.CurrentVariant, false), 6);
            Assert.Null(WorldBuilderManager.Instance.Find(version.Geometry));
        }

        [Fact]
        public void VolumeInformationLeavesAWorldThatIsAlreadyLoaded()
        {
            var version = new Project().CurrentProjectVersion;
            AddBoxRoom(version, 0, 4, 5, 3);
            // A world made before the call must be the same world afterwards, and it stays until
            // it is destroyed here.
            var world = WorldBuilderManager.Instance.FirstOrCreate(version.Geometry);

            WorldBuilderExtra.WorldBuilderExtra.CalculateVolumeInformation(version);

            Assert.Same(world, WorldBuilderManager.Instance.Find(version.Geometry));
            WorldBuilderManager.Instance.Destroy(world);
            Assert.Null(WorldBuilderManager.Instance.Find(version.Geometry));
        }

        [Fact]
        public void ImportCreatesRoomsStitchesSharedWallsAndReportsBrokenCells()
        {
            var version = new Project().CurrentProjectVersion;
            var building = new ModelBuilding();
            building.Cells.Add(BoxModelCell("1", 0));
            building.Cells.Add(BoxModelCell("2", 4));
            // The empty cell is expected to give neither a room nor a failure.
            building.Cells.Add(new ModelCell());
            var broken = BoxModelCell("3", 8);
            // Two of the ceiling's four points are removed, leaving a two-point face, so cell 3
            // fails and only cells 1 and 2 become rooms.
            broken.Faces[1].Outer.Points.RemoveRange(2, 2);
            building.Cells.Add(broken);
            var project = new ModelProject();
            project.Buildings.Add(building);
            var importer = new Importer();
            importer.setProject(project);
            var failures = new List<Failure>();
            // The handler is attached only around Importer and removed afterwards, so the failures
            // list holds what the import reported.
            FailureDelegate collect = (sender, failure) => failures.Add(failure);

            var world = WorldBuilderManager.Instance.FirstOrCreate(version.Geometry);
            world.SetVariant(version.CurrentVariant);
            world.Failures += collect;
            Assert.True(world.Importer(importer));
            world.Failures -= collect;

            Assert.Equal(new[] { "1", "2" }, version.Geometry.Cells.Select(cell => cell.Room.RoomNumber).ToArray());
            // Cell 1 has exactly one stitched face, the wall at x = 4, and its Stitch leads to
            // cell 2.
            var shared = version.Geometry.Cells[0].Faces.Single(face => face.Stitch != null);
            Assert.Same(version.Geometry.Cells[1], shared.Stitch.Cell);
            var failure = Assert.Single(failures);
            Assert.Equal(FailureType.TopologyError, failure.Type);
            // The failure names the broken model cell by its hash code and says that cell was
            // removed.
            Assert.Equal(broken.GetHashCode(), failure.HashCodeCell1);
            Assert.True(failure.IsCellRemoved1);
            WorldBuilderManager.Instance.Destroy(world);
        }

        [Fact]
        public void AWallSharedInPartIsSplitItsWindowsAndDoorsStayingOnTheirPieceAndTheRoomStaysClosed()
        {
            var version = new Project().CurrentProjectVersion;
            var geometry = version.Geometry;
            var hall = AddBoxRoom(version, 0, 10, 5, 3);
            var storage = AddBoxRoom(version, 10, 4, 3, 2);
            var wall = hall.Cell.Faces[3];
            // A window at y = 1..2 and a door at y = 3.5..4.5, both from z = 1 to 1.8 on the wall
            // at x = 10; only the window lies within the storage room's depth of 3.
            foreach (var y in new[] { 1.0, 3.5 })
            {
                wall.CreateChildFace(new[] { new[] { y, 1 }, new[] { y + 1, 1 }, new[] { y + 1, 1.8 }, new[] { y, 1.8 } }
                    .Select(p => new Vertex(geometry, 10, p[0], p[1])).ToList(), y < 3 ? BuildingPartType.Window : BuildingPartType.Door);
            }
            var failures = new List<Failure>();
            var world = WorldBuilderManager.Instance.FirstOrCreate(geometry);
            world.SetVariant(version.CurrentVariant);
            // The first full sync runs before the handler is attached, so the failures list only
            // sees the second sync.
            world.Synchronise(SyncType.FULL_SYNC);
            world.Failures += (sender, failure) => failures.Add(failure);
            world.Synchronise(SyncType.FULL_SYNC);

            var shared = hall.Cell.Faces.Single(face => face.Stitch != null);
            Assert.Same(storage.Cell, shared.Stitch.Cell);
            // The hall's 5 x 3 wall is split where the 3 x 2 storage wall meets it: the shared
            // piece has 3 x 2 = 6 and the original face keeps 15 - 6 = 9.
            Assert.Equal(new[] { 6.0, 9.0 }, new[] { shared, wall }.Select(face => Math.Round((double)face.FaceGeometryEngine.Area, 6)));
            Assert.Equal(BuildingPartType.Window, shared.ChildFaces.Single().BuildingPart.BuildingPartType);
            Assert.Equal(BuildingPartType.Door, wall.ChildFaces.Single().BuildingPart.BuildingPartType);
            // After the split the hall still measures 10 x 5 x 3 = 150 cubic metres.
            Assert.Equal(150.0, (double)hall.GetVolume(VolumeType.CentreToCentreDimensions, version.CurrentVariant), 6);
            Assert.Empty(failures);
            WorldBuilderManager.Instance.Destroy(world);
        }

        [Fact]
        public void ExportWritesEachRoomWithItsFaces()
        {
            var version = new Project().CurrentProjectVersion;
            AddBoxRoom(version, 0, 4, 5, 3).RoomNumber = "7";
            var world = WorldBuilderManager.Instance.FirstOrCreate(version.Geometry);
            world.SetVariant(version.CurrentVariant);
            // A parameters-only sync comes before the export; the one exported cell must carry
            // number 7, six faces and exactly one floor.
            world.Synchronise(SyncType.ParametersOnly);

            var exporter = new Exporter();
            world.Exporter(exporter);

            var cell = exporter.getProject().Buildings.Single().Cells.Single();
            Assert.Equal("7", cell.Number);
            Assert.Equal(6, cell.Faces.Count);
            Assert.Equal(1, cell.Faces.Count(face => face.Outer.Construction == Polygon3dRing.ConstructionType.Floor));
            WorldBuilderManager.Instance.Destroy(world);
        }
    }
}
