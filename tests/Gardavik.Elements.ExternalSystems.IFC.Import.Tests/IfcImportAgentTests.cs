/*
 * Runs the IFC import agent on sample files next to the test binaries and checks the rooms it
 * builds, the messages it reports and its hex helpers. Before each case the constructor registers
 * ApplicationSettings with the temporary folder as common data folder. NewAgent fixes the options
 * every case uses, among them subface import, stitching and a tolerance of 0.001. A file is opened
 * and its messages read first, and only then is ModelToGeometry called, inside the using block
 * that disposes the agent.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Xunit;

namespace Gardavik.Elements.ExternalSystems.IFC.Import.Tests
{
    public class IfcImportAgentTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        public IfcImportAgentTests()
        {
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "CommonDataFolder", Path.GetTempPath() } }));
        }

        private static Agent NewAgent() => new Agent { DoSubfaceImport = true, EnableStitching = true, DoMergeColumns = false, Epsilon = 0.001 };

        /// <summary>two_rooms.ifc: in millimetres, a 5 x 4 m space (a rectangle profile) beside a 4 x 4 m one (a polyline), 2.7 m high.</summary>
        [Fact]
        public void TheSpacesOfAnIfcFileBecomeRoomsWithTheirNumbersNamesAndSizes()
        {
            var version = new Project().CurrentProjectVersion;
            using (var agent = NewAgent())
            {
                Assert.True(agent.OpenFile(Path.Combine(BaseDir, "two_rooms.ifc")));
                Assert.Empty(agent.Messages);
                Assert.Equal(2, agent.SpaceCount);
                // The factor is read from the type after the millimetre file was opened, and 0.001
                // turns millimetres into metres, checked to 12 decimals.
                Assert.Equal(0.001, Agent.UnitConversionFactor, 12);

                agent.ModelToGeometry(version.Geometry, version.CurrentVariant, null);
            }

            // Sorting by room number keeps the checks independent of the order in which the cells
            // were created.
            var rooms = version.Geometry.Cells.Select(cell => cell.Room).OrderBy(room => room.RoomNumber).ToList();
            Assert.Equal(new[] { "1.01", "1.02" }, rooms.Select(room => room.RoomNumber));
            Assert.Equal(new[] { "Office", "Kitchen" }, rooms.Select(room => room.Name));
            // Rounded to 6 places: 5 x 4 = 20 and 4 x 4 = 16 square metres, in the order of the
            // sorted numbers.
            Assert.Equal(new[] { 20.0, 16.0 }, rooms.Select(room => Math.Round((double)room.GetFloorArea(AreaType.CentreToCentreDimensions, version.CurrentVariant), 6)));
            Assert.All(rooms, room => Assert.Equal(2.7, (double)room.GetMaxHeight(LengthType.CentreToCentreDimensions, version.CurrentVariant), 6));
        }

        /// <summary>office.ifc: one space with no body.</summary>
        [Fact]
        public void ASpaceWithoutABodyIsReportedAndGivesNoRoom()
        {
            var version = new Project().CurrentProjectVersion;
            using (var agent = NewAgent())
            {
                Assert.True(agent.OpenFile(Path.Combine(BaseDir, "office.ifc")));
                var message = Assert.Single(agent.Messages);
                Assert.Equal(BIMMessage.IdString.BIM103, message.Id);
                Assert.Equal(BIMMessage.LevelTypes.Error, message.Level);
                // The error names the space by its id, 3, while OpenFile still succeeds; the space
                // then gives no cell.
                Assert.Equal(new[] { 3L }, message.RelevantSpaceIds);

                agent.ModelToGeometry(version.Geometry, version.CurrentVariant, null);
            }
            Assert.Empty(version.Geometry.Cells);
        }

        [Fact]
        public void AFileThatIsNoIfcModelFailsWithTheLibrarysFatalError()
        {
            var file = Path.Combine(BaseDir, "house.ifc");
            // A STEP header and trailer with no data, written next to the binaries as house.ifc
            // and overwriting any file there.
            File.WriteAllText(file, "ISO-10303-21;\nEND-ISO-10303-21;\n");
            using (var agent = NewAgent())
            {
                Assert.False(agent.OpenFile(file));

                var message = Assert.Single(agent.Messages);
                Assert.Equal(BIMMessage.IdString.BIM001, message.Id);
                Assert.Equal(BIMMessage.LevelTypes.Error, message.Level);
                Assert.Equal(0L, agent.Model.ModelId);
            }
        }

        [Fact]
        public void HexValuesAreReadAsLittleEndianBitsAndBadOnesRaiseABimFormatException()
        {
            // 16 hex digits make the 64 bits: 0x3FF0000000000000 read as a double is 1.0, and a
            // value ending in 0102 gives 1 * 256 + 2 = 258.
            Assert.Equal(1.0, Agent.HexStringToDouble("0x3FF0000000000000"));
            Assert.Equal(258L, Agent.HexStringToInt64("0x0000000000000102"));

            // Four hex digits are too few, so the call raises BIM305 with a message quoting the
            // input.
            var exception = Assert.Throws<BIMFormatException>(() => Agent.HexStringToDouble("0x3FF0"));
            Assert.Equal(BIMMessage.IdString.BIM305, exception.BIMMessage.Id);
            Assert.Equal("Error formatting hexvalue to double: 0x3FF0", exception.BIMMessage.Message);
        }
    }
}
