// Stand-in for DataExchangeClr's importer and exporter, the wrapper of the native exchange library, which can't be had.
// The exporter writes its model project to a plain text file of this stand-in's own form, whatever the file's extension
// (.tst, .skp, .skb), and the importer reads such a file back. Files from SketchUp itself (or any other program) can't be
// read here: the importer answers false for them.
//
// The form, one item a line, values separated by single spaces, numbers in the invariant culture:
//   DataExchangeClr stand-in model        the first line
//   building                              a building; the cells below belong to it
//   cell                                  a cell of the last building
//   number <text>, name <text>            the last cell's number and name (the rest of the line; absent when not set)
//   outer <construction> <x y z>...       a face of the last cell: its outer ring
//   inner <construction> <x y z>...       an inner ring of the last face
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DataExchangeClr
{
    public class Importer : IDisposable
    {
        private ModelProject _project;

        public void setProject(ModelProject project)
        {
            _project = project;
        }

        public ModelProject getProject()
        {
            return _project;
        }

        /// <summary>
        /// Reads the file into a new model project; false, with the project left as it was, when the file is missing or not in the stand-in's form.
        /// </summary>
        public bool open(string fileName)
        {
            try
            {
                var lines = File.ReadAllLines(fileName);
                if (lines.Length == 0 || lines[0] != ExchangeFile.Header) return false;
                var project = new ModelProject();
                foreach (var line in lines.Skip(1).Where(line => line.Length != 0))
                {
                    var space = line.IndexOf(' ');
                    var key = space < 0 ? line : line.Substring(0, space);
                    var value = space < 0 ? "" : line.Substring(space + 1);
                    var building = project.Buildings.LastOrDefault();
                    var cell = building?.Cells.LastOrDefault();
                    if (key == "building")
                    {
                        project.Buildings.Add(new ModelBuilding());
                    }
                    else if (key == "cell" && building != null)
                    {
                        building.Cells.Add(new ModelCell());
                    }
                    else if (key == "number" && cell != null)
                    {
                        cell.Number = value;
                    }
                    else if (key == "name" && cell != null)
                    {
                        cell.Name = value;
                    }
                    else if (key == "outer" && cell != null)
                    {
                        cell.Faces.Add(new Polygon3d { Outer = ExchangeFile.ReadRing(value) });
                    }
                    else if (key == "inner" && cell != null && cell.Faces.Count != 0)
                    {
                        cell.Faces.Last().Inners.Add(ExchangeFile.ReadRing(value));
                    }
                    else
                    {
                        return false;
                    }
                }
                _project = project;
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException
                                      || e is ArgumentException || e is FormatException || e is OverflowException)
            {
                return false;
            }
        }

        public unsafe void* getNativeImporter()
        {
            return null;
        }

        public void Dispose()
        {
            _project = null;
        }
    }

    public class Exporter
    {
        private readonly ModelProject _project = new ModelProject();

        public ModelProject getProject()
        {
            return _project;
        }

        /// <summary>
        /// Writes the model project to the file; false when the file can't be written.
        /// </summary>
        public bool save(string fileName)
        {
            var lines = new List<string> { ExchangeFile.Header };
            foreach (var building in _project.Buildings)
            {
                lines.Add("building");
                foreach (var cell in building.Cells)
                {
                    lines.Add("cell");
                    if (cell.Number != null) lines.Add("number " + cell.Number);
                    if (cell.Name != null) lines.Add("name " + cell.Name);
                    foreach (var face in cell.Faces)
                    {
                        lines.Add("outer " + ExchangeFile.WriteRing(face.Outer));
                        lines.AddRange(face.Inners.Select(inner => "inner " + ExchangeFile.WriteRing(inner)));
                    }
                }
            }
            try
            {
                File.WriteAllLines(fileName, lines);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException || e is ArgumentException)
            {
                return false;
            }
        }

        public unsafe void* getNativeExporter()
        {
            return null;
        }
    }

    internal static class ExchangeFile
    {
        public const string Header = "DataExchangeClr stand-in model";

        public static string WriteRing(Polygon3dRing ring)
        {
            return string.Join(" ", new[] { ring.Construction.ToString() }.Concat(ring.Points.SelectMany(point => new[] { point.x, point.y, point.z })
                .Select(value => value.ToString("R", CultureInfo.InvariantCulture))));
        }

        public static Polygon3dRing ReadRing(string text)
        {
            var values = text.Split(' ');
            if (values.Length % 3 != 1) throw new FormatException(text);
            var ring = new Polygon3dRing { Construction = (Polygon3dRing.ConstructionType)Enum.Parse(typeof(Polygon3dRing.ConstructionType), values[0]) };
            for (var i = 1; i < values.Length; i += 3)
            {
                ring.Points.Add(new Vector3(Read(values[i]), Read(values[i + 1]), Read(values[i + 2])));
            }
            return ring;
        }

        private static double Read(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
