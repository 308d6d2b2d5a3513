// Stand-in for ShadingCalcClr's Calculator: computes sun positions, direct sunlit fractions, the sun entering through windows and diffuse sky factors by ray casting over the model, and writes them as plain text files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ShadingCalcClr
{
    public class Calculator : IDisposable
    {
        private const int SkyRings = 6;
        private const int SkySegments = 24;
        private const int MaxDiffuseSamples = 16;
        private static readonly int[] MonthDays = { 21, 52, 80, 111, 141, 172, 202, 233, 264, 294, 325, 355 };

        private Model _model;
        private double _latitude;
        private double _groundReflection;
        private List<SunPosition> _sunPositions;
        private string _outputPath = string.Empty;
        private int _maxValuesPerSunPos;

        public Calculator(Model model, int maxThreads)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
        }

        public void setLatitude(double latitude)
        {
            _latitude = latitude;
        }

        public void setGroundReflection(double gr)
        {
            _groundReflection = gr;
        }

        public void setSunPositions(IEnumerable<SunPosition> sunPositions)
        {
            _sunPositions = sunPositions.ToList();
        }

        public void setOutputPath(string path)
        {
            _outputPath = path ?? string.Empty;
        }

        public int getMaxValuesPerSunPos() => _maxValuesPerSunPos;

        public int getNumEnvelopeFaces() => EnvelopeFaces.Count;

        public (bool, string) direct() => direct("schdir.dat", "schdirv.dat");

        /// <summary>
        /// Writes per sun position the sunlit fraction of each envelope face (directFile), and for each sunlit window the
        /// share of its area whose sun falls on each face of its cell (distributionFile).
        /// </summary>
        public (bool, string) direct(string directFile, string distributionFile)
        {
            try
            {
                var suns = SunPositions();
                var fractions = new StringBuilder("! sun azimuth height face fraction\r\n");
                var distribution = new StringBuilder("! sun window face share\r\n");
                _maxValuesPerSunPos = 0;
                for (var s = 0; s < suns.Count; s++)
                {
                    if (suns[s].heightAngle <= 0)
                        continue;
                    var sun = SunDirection(suns[s]);
                    foreach (var face in EnvelopeFaces)
                    {
                        var lit = V3.Dot(face.Normal, sun) > 1e-9 ? face.Samples.Where(p => Unobstructed(face, p, sun)).ToList() : new List<V3>();
                        if (lit.Count == 0)
                            continue;
                        fractions.AppendLine(Line(s + 1, suns[s].azimuth, suns[s].heightAngle, face.Number, (double)lit.Count / face.Samples.Count));
                        if (!face.IsWindow)
                            continue;
                        var shares = lit.Select(p => InsideHit(face, p, sun * -1)).Where(hit => hit != null)
                                        .GroupBy(hit => hit.Number).ToList();
                        foreach (var share in shares)
                            distribution.AppendLine(Line(s + 1, face.Number, share.Key, (double)share.Count() / face.Samples.Count));
                        _maxValuesPerSunPos = Math.Max(_maxValuesPerSunPos, shares.Count);
                    }
                }
                File.WriteAllText(Path.Combine(_outputPath, directFile), fractions.ToString());
                File.WriteAllText(Path.Combine(_outputPath, distributionFile), distribution.ToString());
                return (true, string.Format(CultureInfo.InvariantCulture, "{0} sun positions, {1} faces", suns.Count, EnvelopeFaces.Count));
            }
            catch (Exception exception)
            {
                return (false, exception.Message);
            }
        }

        public (bool, string) diffuse() => diffuse("schdif.dat");

        /// <summary>
        /// Writes per envelope face the share of the free sky it still sees (cosine weighted, over a sky of
        /// SkyRings by SkySegments patches) and the ground-reflected factor.
        /// </summary>
        public (bool, string) diffuse(string diffuseFile)
        {
            try
            {
                var sky = new List<(V3 Direction, double Weight)>();
                for (var ring = 0; ring < SkyRings; ring++)
                {
                    var height = (ring + 0.5) * Math.PI / 2 / SkyRings;
                    for (var segment = 0; segment < SkySegments; segment++)
                    {
                        var azimuth = (segment + 0.5) * 2 * Math.PI / SkySegments;
                        sky.Add((new V3(Math.Sin(azimuth) * Math.Cos(height), Math.Cos(azimuth) * Math.Cos(height), Math.Sin(height)), Math.Cos(height)));
                    }
                }
                var text = new StringBuilder("! face sky ground\r\n");
                foreach (var face in EnvelopeFaces)
                {
                    var step = Math.Max(1, face.Samples.Count / MaxDiffuseSamples);
                    var samples = face.Samples.Where((p, i) => i % step == 0).ToList();
                    double free = 0, seen = 0;
                    foreach (var (direction, weight) in sky)
                    {
                        var cos = V3.Dot(face.Normal, direction);
                        if (cos <= 0)
                            continue;
                        free += weight * cos;
                        seen += weight * cos * samples.Count(p => Unobstructed(face, p, direction)) / samples.Count;
                    }
                    var skyFactor = free > 0 ? seen / free : 0;
                    var groundFactor = _groundReflection * (1 - face.Normal.z) / 2;
                    text.AppendLine(Line(face.Number, skyFactor, groundFactor));
                }
                File.WriteAllText(Path.Combine(_outputPath, diffuseFile), text.ToString());
                return (true, string.Format(CultureInfo.InvariantCulture, "{0} faces", EnvelopeFaces.Count));
            }
            catch (Exception exception)
            {
                return (false, exception.Message);
            }
        }

        public void Dispose()
        {
            _model = null;
        }

        private List<Surface> EnvelopeFaces => _model.Surfaces.Where(s => s.IsEnvelope).ToList();

        /// <summary>
        /// The sun positions that were set, else the 21st of every month at every whole solar hour for the latitude.
        /// </summary>
        private List<SunPosition> SunPositions()
        {
            if (_sunPositions != null)
                return _sunPositions;
            var positions = new List<SunPosition>();
            var latitude = _latitude * Math.PI / 180;
            foreach (var day in MonthDays)
            {
                var declination = 23.45 * Math.PI / 180 * Math.Sin(2 * Math.PI * (284 + day) / 365);
                for (var hour = 1; hour <= 24; hour++)
                {
                    var hourAngle = (hour - 12) * 15 * Math.PI / 180;
                    var height = Math.Asin(Math.Sin(latitude) * Math.Sin(declination) + Math.Cos(latitude) * Math.Cos(declination) * Math.Cos(hourAngle));
                    var azimuth = Math.Atan2(Math.Sin(hourAngle), Math.Cos(hourAngle) * Math.Sin(latitude) - Math.Tan(declination) * Math.Cos(latitude)) + Math.PI;
                    positions.Add(new SunPosition { azimuth = azimuth * 180 / Math.PI, heightAngle = height * 180 / Math.PI });
                }
            }
            return positions;
        }

        private static V3 SunDirection(SunPosition sun)
        {
            var azimuth = sun.azimuth * Math.PI / 180;
            var height = sun.heightAngle * Math.PI / 180;
            return new V3(Math.Sin(azimuth) * Math.Cos(height), Math.Cos(azimuth) * Math.Cos(height), Math.Sin(height));
        }

        private bool Unobstructed(Surface face, V3 point, V3 direction)
        {
            return !_model.Surfaces.Concat(face.Reveals).Any(s => s != face && !ReferenceEquals(s.Polygon, face.Polygon) && s.Hit(point, direction).HasValue);
        }

        /// <summary>
        /// The nearest face of the window's own cell that sun passing through the window at this point falls on.
        /// </summary>
        private Surface InsideHit(Surface window, V3 point, V3 direction)
        {
            return _model.Surfaces.Where(s => s.Cell == window.Cell && s != window && !ReferenceEquals(s.Polygon, window.Polygon))
                         .Select(s => (Surface: s, Distance: s.Hit(point, direction)))
                         .Where(x => x.Distance.HasValue)
                         .OrderBy(x => x.Distance.Value)
                         .Select(x => x.Surface)
                         .FirstOrDefault();
        }

        private static string Line(params object[] values)
        {
            return string.Join("\t", values.Select(v => v is double d ? d.ToString("0.####", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture)));
        }
    }
}
