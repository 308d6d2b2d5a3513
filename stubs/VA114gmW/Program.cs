// Stand-in for the geometry and view factor engine VA114gmW.exe: reads the va114in.* files in the working folder and writes view factors, progress, messages and the control file the project reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VA114gmW
{
    internal static class Program
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static string _folder;

        private class Surface
        {
            public int Number;
            public double Area;
            public double[] Centroid;
            public double[] Normal;
        }

        private static int Main()
        {
            _folder = Directory.GetCurrentDirectory();
            var messages = new List<string>();
            var algFile = Find("va114in.alg");
            if (algFile == null)
            {
                WriteMessages(new[] { "=== FOUT: invoerfile VA114IN.ALG ontbreekt, programma stopt" });
                return 1;
            }
            try
            {
                var alg = File.ReadAllLines(algFile);
                var vertices = ReadVertices(Find(DataLineAfter(alg, "Filenaam hoekpunten gebouw") ?? "va114in.hoe"));
                var roomFiles = alg.SkipWhile(l => !l.StartsWith("==> Overzicht invoerfiles op vertrekniveau"))
                    .Skip(1).TakeWhile(l => !l.StartsWith("==>")).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();

                var output = new StringBuilder();
                output.AppendLine("Zichtfactoren per vertrek (stand-in geometry engine)");
                var surfaceCount = 0;
                using (var progress = new StreamWriter(Path.Combine(_folder, "progress.tmp")))
                {
                    for (var step = 0; step < roomFiles.Count; step++)
                    {
                        var roomNumber = int.Parse(Regex.Match(Path.GetFileNameWithoutExtension(roomFiles[step]), @"(\d+)$").Value, Inv);
                        var vlkFile = Find($"va114in{roomNumber:000}.vlk");
                        var surfaces = vlkFile == null ? new List<Surface>() : ReadSurfaces(vlkFile, vertices, roomNumber, messages);
                        surfaceCount += surfaces.Count;
                        if (surfaces.Count < 4)
                        {
                            messages.Add($"=== Waarschuwing: vertrek {roomNumber} heeft {surfaces.Count} vlakken, een gesloten vertrek heeft er minstens 4");
                        }
                        WriteViewFactors(output, roomNumber, surfaces);
                        progress.WriteLine($"Voortgang zichtfactoren = {roomFiles.Count} {step + 1}");
                        progress.Flush();
                    }
                }
                File.WriteAllText(Path.Combine(_folder, "va114in.zfk"), output.ToString());
                WriteMessages(messages);
                File.WriteAllText(Path.Combine(_folder, "control-gm.114"),
                    $"VA114gmW stand-in\r\nAantal vertrekken\r\n{roomFiles.Count}\r\nAantal vlakken\r\n{surfaceCount}\r\nAantal hoekpunten\r\n{vertices.Count}\r\nBerekening gereed\r\n");
                return 0;
            }
            catch (Exception e)
            {
                messages.Add("=== FOUT: " + e.Message + ", programma stopt");
                WriteMessages(messages);
                return 1;
            }
        }

        /// <summary>The project names its files in capitals and writes them in lower case, so names are matched without case.</summary>
        private static string Find(string name)
        {
            return Directory.GetFiles(_folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase));
        }

        private static string DataLineAfter(string[] lines, string comment)
        {
            var index = Array.FindIndex(lines, l => l.Trim() == comment);
            return index >= 0 && index + 1 < lines.Length ? lines[index + 1].Trim() : null;
        }

        private static double[] Numbers(string line)
        {
            var parts = line.Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new double[parts.Length];
            for (var i = 0; i < parts.Length; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, Inv, out values[i]))
                {
                    return null;
                }
            }
            return values;
        }

        private static Dictionary<int, double[]> ReadVertices(string path)
        {
            var vertices = new Dictionary<int, double[]>();
            if (path == null)
            {
                return vertices;
            }
            foreach (var values in File.ReadLines(path).Select(Numbers).Where(v => v != null && v.Length == 4))
            {
                vertices[(int)values[0]] = new[] { values[1], values[2], values[3] };
            }
            return vertices;
        }

        /// <summary>Data lines: number, area, gamma, beta, surface it lies in, offset, count of corners, the corners' vertex numbers.</summary>
        private static List<Surface> ReadSurfaces(string path, Dictionary<int, double[]> vertices, int roomNumber, List<string> messages)
        {
            var surfaces = new List<Surface>();
            foreach (var values in File.ReadLines(path).Select(Numbers).Where(v => v != null && v.Length >= 7 && v.Length == 7 + (int)v[6]))
            {
                var corners = values.Skip(7).Select(v => vertices.TryGetValue((int)v, out var p) ? p : null).Where(p => p != null).ToArray();
                if (corners.Length < 3)
                {
                    messages.Add($"=== Waarschuwing: vlak {(int)values[0]} in vertrek {roomNumber} heeft te weinig bekende hoekpunten");
                    continue;
                }
                // Newell's method: the cross products of the edges give the normal, half its length the area.
                var normal = new double[3];
                for (var i = 0; i < corners.Length; i++)
                {
                    var a = corners[i];
                    var b = corners[(i + 1) % corners.Length];
                    normal[0] += (a[1] - b[1]) * (a[2] + b[2]);
                    normal[1] += (a[2] - b[2]) * (a[0] + b[0]);
                    normal[2] += (a[0] - b[0]) * (a[1] + b[1]);
                }
                var length = Math.Sqrt(normal.Sum(n => n * n));
                var area = values[1] > 0 ? values[1] : length / 2;
                surfaces.Add(new Surface
                {
                    Number = (int)values[0],
                    Area = area,
                    Centroid = Enumerable.Range(0, 3).Select(k => corners.Average(c => c[k])).ToArray(),
                    Normal = length > 0 ? normal.Select(n => n / length).ToArray() : new double[3]
                });
            }
            // Normals point into the room, towards the mean of the surfaces' centres.
            if (surfaces.Count > 0)
            {
                var centre = Enumerable.Range(0, 3).Select(k => surfaces.Average(s => s.Centroid[k])).ToArray();
                foreach (var surface in surfaces)
                {
                    if (Dot(surface.Normal, Minus(centre, surface.Centroid)) < 0)
                    {
                        surface.Normal = surface.Normal.Select(n => -n).ToArray();
                    }
                }
            }
            return surfaces;
        }

        private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

        private static double[] Minus(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };

        /// <summary>
        /// Centre-to-centre view factor A_j cos(i) cos(j) / (pi r^2), each row scaled to sum to 1 as in a closed room;
        /// a surface that sees none of the others shares by area.
        /// </summary>
        private static void WriteViewFactors(StringBuilder output, int roomNumber, List<Surface> surfaces)
        {
            output.AppendLine($"Vertrek {roomNumber}");
            output.AppendLine($"Aantal vlakken {surfaces.Count}");
            output.AppendLine("Vlak\tOpp.\t" + string.Join("\t", surfaces.Select(s => s.Number.ToString(Inv))));
            foreach (var surface in surfaces)
            {
                var row = surfaces.Select(other =>
                {
                    if (other == surface)
                    {
                        return 0.0;
                    }
                    var d = Minus(other.Centroid, surface.Centroid);
                    var r2 = Dot(d, d);
                    if (r2 <= 0)
                    {
                        return 0.0;
                    }
                    var r = Math.Sqrt(r2);
                    var cosI = Dot(surface.Normal, d) / r;
                    var cosJ = -Dot(other.Normal, d) / r;
                    return cosI > 0 && cosJ > 0 ? other.Area * cosI * cosJ / (Math.PI * r2) : 0.0;
                }).ToArray();
                var sum = row.Sum();
                if (sum <= 0)
                {
                    row = surfaces.Select(other => other == surface ? 0.0 : other.Area).ToArray();
                    sum = row.Sum();
                }
                var factors = row.Select(f => sum > 0 ? f / sum : 0);
                output.AppendLine(surface.Number.ToString(Inv) + "\t" + surface.Area.ToString("0.000", Inv) + "\t" + string.Join("\t", factors.Select(f => f.ToString("0.00000", Inv))));
            }
        }

        /// <summary>The project closes the file itself: the last message element is left open.</summary>
        private static void WriteMessages(IEnumerable<string> messages)
        {
            var text = new StringBuilder("<MessagesBuildingSimulation>");
            foreach (var message in messages)
            {
                text.Append("<message>").Append(message).Append("</message>");
            }
            text.Append("<message>");
            File.WriteAllText(Path.Combine(_folder, "melding-gm.xml"), text.ToString());
        }
    }
}
