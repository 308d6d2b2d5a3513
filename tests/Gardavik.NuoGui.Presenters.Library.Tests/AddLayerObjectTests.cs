/*
 * Writes small DXF drawings to the temporary folder and loads them through the layer object
 * presenter. The tests check the scale, centring and stored points of the added layer, and that
 * unusable files add nothing.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zlib;
using Gardavik.NuoGui.Presenters.Library.AddLayerObject;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class AddLayerObjectTests
    {
        /// <summary>
        /// Builds a minimal DXF as pairs of group code and value. A header section comes first,
        /// whose $INSUNITS (group code 70) gives the drawing unit, then the given entities, then
        /// ENDSEC and EOF.
        /// </summary>
        private static string WriteDxf(int insUnits, params string[] entities)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dxf");
            File.WriteAllLines(path, new[] { "0", "SECTION", "2", "HEADER", "9", "$INSUNITS", "70", insUnits.ToString(), "0", "ENDSEC", "0", "SECTION", "2", "ENTITIES" }
                .Concat(entities).Concat(new[] { "0", "ENDSEC", "0", "EOF" }));
            return path;
        }

        /// <summary>
        /// A LINE on layer 0, with its start in codes 10/20/30 and its end in 11/21/31, both at z
        /// 0.
        /// </summary>
        private static string[] Line(double x1, double y1, double x2, double y2) =>
            new[] { "0", "LINE", "8", "0", "10", x1.ToString(), "20", y1.ToString(), "30", "0", "11", x2.ToString(), "21", y2.ToString(), "31", "0" };

        [Fact]
        public void A_drawing_in_millimetres_becomes_a_centred_background_layer_in_metres()
        {
            using (var setup = new ProgramSetup())
            {
                // $INSUNITS 4 means millimetres in DXF, so in metres these lines run from (0,0) to
                // (1,2) and from (1,2) to (3,4).
                var file = WriteDxf(4, Line(0, 0, 1000, 2000).Concat(Line(1000, 2000, 3000, 4000)).ToArray());

                Assert.True(new Presenter(setup.Version).Load(file));

                var layer = setup.Version.Geometry.LayerObjects.Single();
                // The points span 0–3 by 0–4 metres, so the centre (1.5, 2) becomes a translation
                // of (-1.5, -2).
                Assert.Equal(-1.5, layer.Translation.X.Value, 9);
                Assert.Equal(-2.0, layer.Translation.Y.Value, 9);
                // Layer data is zlib-compressed XML. The points are stored unshifted, two per
                // line, so the shared end appears twice.
                var xml = XDocument.Parse(ZlibStream.UncompressString(layer.Data));
                var points = xml.Descendants("point2d").Select(p => ((double)p.Attribute("x"), (double)p.Attribute("y"))).ToArray();
                Assert.Equal(new[] { (0.0, 0.0), (1.0, 2.0), (1.0, 2.0), (3.0, 4.0) }, points);
            }
        }

        [Fact]
        public void A_drawing_without_lines_or_of_another_type_adds_nothing()
        {
            using (var setup = new ProgramSetup())
            {
                var presenter = new Presenter(setup.Version);

                // A drawing with no entities and a file that is not DXF both make Load return
                // false.
                Assert.False(presenter.Load(WriteDxf(4)));
                Assert.False(presenter.Load("plan.pdf"));
                Assert.Empty(setup.Version.Geometry.LayerObjects);
            }
        }
    }
}
