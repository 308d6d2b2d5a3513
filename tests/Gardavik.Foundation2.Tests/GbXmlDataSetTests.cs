/*
 * Reads a small gbXML file into the typed GbXmlDataSet and walks its parent-child relations
 * through the generated Get...Rows methods and row properties: building to campus and spaces, a
 * space to geometry and points, and a surface to adjacent spaces and openings. A construction is
 * found from a surface's constructionIdRef.
 */
using System.IO;
using System.Linq;
using Gardavik.Elements.ExternalSystems.gbXML.ImportModel;
using Xunit;

namespace Gardavik.Foundation2.Tests
{
    public class GbXmlDataSetTests
    {
        private static GbXmlDataSet Read()
        {
            var dataSet = new GbXmlDataSet();
            // The file is read from the Data folder under the base directory, so it must be copied
            // to the output.
            dataSet.ReadXml(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "small.gbxml.xml"));
            return dataSet;
        }

        [Fact]
        public void ReadsBuildingSpacesAndGeometry()
        {
            var dataSet = Read();
            Assert.Equal("0.37", dataSet.gbXML[0].version);
            var building = dataSet.Building.Single();
            Assert.Equal("Office", building.buildingType);
            Assert.Equal("campus-1", building.CampusRow.id);

            var spaces = building.GetSpaceRows();
            Assert.Equal(new[] { "Office 1", "Office 2" }, spaces.Select(s => s.Name));
            Assert.Equal(40.5m, spaces[0].Area);
            // The generated null check is used because reading a null typed column directly throws
            // StrongTypingException.
            Assert.True(spaces[1].IsVolumeNull());

            var points = spaces[0].GetPlanarGeometryRows().Single().GetPolyLoopRows().Single().GetCartesianPointRows();
            Assert.Equal(4, points.Length);
            // The third point's coordinates come in x, y, z order.
            Assert.Equal(new[] { 9m, 4.5m, 0m }, points[2].GetCoordinateRows().Select(c => c.Coordinate_text));
        }

        [Fact]
        public void ReadsSurfacesOpeningsAndConstructions()
        {
            var dataSet = Read();
            var surface = dataSet.Surface.Single();
            Assert.Equal("ExteriorWall", surface.surfaceType);
            Assert.Equal("space-1", surface.GetAdjacentSpaceIdRows().Single().spaceIdRef);
            Assert.Equal("window-1", surface.GetOpeningRows().Single().windowTypeIdRef);

            var construction = dataSet.Construction.Single();
            // Surfaces refer to constructions by id, so the surface is looked up by matching
            // constructionIdRef rather than through a relation.
            Assert.Equal("surface-1", dataSet.Surface.Single(s => s.constructionIdRef == construction.id).id);
            Assert.Equal("0.35", construction._GetU_valueRows().Single()._U_value_Text);
        }
    }
}
