// Stand-in for WW.Cad.IO.DxfReader of the WW.Cad library, which can't be had: reads an ASCII DXF file's header extents, layers, blocks and the entities LINE, ARC, CIRCLE, LWPOLYLINE, 2D POLYLINE, TEXT, MTEXT, INSERT (with ATTRIB) and ATTDEF; other entities are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.IO
{
    public static class DxfReader
    {
        public static DxfModel Read(Stream stream)
        {
            var pairs = new List<KeyValuePair<int, string>>();
            // Only text DXF is read: a binary DXF file, which WW.Cad also reads, starts with a
            // line that is not a group code and throws at int.Parse here.
            using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 4096, true))
            {
                string code;
                while ((code = reader.ReadLine()) != null)
                {
                    if (code.Trim().Length == 0) continue;
                    var value = reader.ReadLine() ?? throw new InvalidDataException("DXF ends inside a group.");
                    pairs.Add(new KeyValuePair<int, string>(int.Parse(code.Trim(), CultureInfo.InvariantCulture), value));
                }
            }

            var model = new DxfModel();
            var layers = new Dictionary<string, DxfLayer>(StringComparer.OrdinalIgnoreCase);
            var blocks = new Dictionary<string, DxfBlock>(StringComparer.OrdinalIgnoreCase);
            var inserts = new List<KeyValuePair<DxfInsert, string>>();
            Func<string, DxfLayer> layer = name =>
            {
                if (!layers.TryGetValue(name, out var found))
                {
                    model.Layers.Add(layers[name] = found = new DxfLayer(name));
                }
                return found;
            };

            string section = null;
            DxfBlock block = null;
            DxfEntity parent = null;
            for (var start = 0; start < pairs.Count;)
            {
                var end = start + 1;
                while (end < pairs.Count && pairs[end].Key != 0) end++;
                var record = pairs.Skip(start + 1).Take(end - start - 1).ToList();
                var type = pairs[start].Value.Trim();
                start = end;

                if (type == "SECTION")
                {
                    section = Text(record, 2).Trim();
                    if (section == "HEADER")
                    {
                        model.Header.ExtMin = HeaderPoint(record, "$EXTMIN");
                        model.Header.ExtMax = HeaderPoint(record, "$EXTMAX");
                        var insUnits = record.FindIndex(pair => pair.Key == 9 && pair.Value.Trim() == "$INSUNITS");
                        if (insUnits >= 0) model.Header.InsUnits = (DrawingUnits)Int(record.Skip(insUnits + 1).Take(1).ToList(), 70);
                    }
                }
                else if (type == "LAYER" && section == "TABLES")
                {
                    layer(Text(record, 2));
                }
                else if (type == "BLOCK")
                {
                    // The block's base point (group 10) is not read, so inserts behave as if every
                    // base point were the origin, while WW.Cad offsets the block by its base
                    // point.
                    block = new DxfBlock(Text(record, 2));
                    blocks[block.Name] = block;
                    model.Blocks.Add(block);
                }
                else if (type == "ENDBLK")
                {
                    block = null;
                }
                else if (type == "SEQEND")
                {
                    parent = null;
                }
                else if (type == "VERTEX")
                {
                    if (parent is DxfPolyline2D polyline && (Int(record, 70) & 16) == 0)
                    {
                        polyline.Vertices.Add(new DxfVertex2D { X = Number(record, 10), Y = Number(record, 20) });
                    }
                }
                else if (type == "ATTRIB")
                {
                    (parent as DxfInsert)?.Attributes.Add(new DxfAttribute { Layer = layer(Text(record, 8, "0")), TagString = Text(record, 2), Text = Text(record, 1) });
                }
                else if (section == "ENTITIES" || section == "BLOCKS")
                {
                    var entity = ReadEntity(type, record, inserts);
                    parent = entity;
                    if (entity == null) continue;
                    entity.Layer = layer(Text(record, 8, "0"));
                    (block != null ? block.Entities : model.Entities).Add(entity);
                }
            }

            foreach (var insert in inserts)
            {
                blocks.TryGetValue(insert.Value, out var found);
                insert.Key.Block = found;
            }
            return model;
        }

        private static DxfEntity ReadEntity(string type, List<KeyValuePair<int, string>> record, List<KeyValuePair<DxfInsert, string>> inserts)
        {
            // No entity's extrusion direction (group 210) is read, so entities drawn in a tilted
            // object coordinate system keep their raw coordinates here, while WW.Cad transforms
            // them.
            switch (type)
            {
                case "LINE":
                    return new DxfLine { Start = Point(record, 10), End = Point(record, 11) };
                case "CIRCLE":
                    return new DxfCircle { Center = Point(record, 10), Radius = Number(record, 40) };
                case "ARC":
                    return new DxfArc
                    {
                        Center = Point(record, 10),
                        Radius = Number(record, 40),
                        StartAngle = Number(record, 50) * System.Math.PI / 180,
                        EndAngle = Number(record, 51) * System.Math.PI / 180
                    };
                case "LWPOLYLINE":
                    var lwPolyline = new DxfLwPolyline { Closed = (Int(record, 70) & 1) != 0 };
                    foreach (var pair in record)
                    {
                        // Bulges (group 42) are not read, so curved polyline segments come out
                        // straight in this stub, while WW.Cad draws them as arcs.
                        if (pair.Key == 10) lwPolyline.Vertices.Add(new DxfLwPolyline.Vertex { X = Parse(pair.Value) });
                        if (pair.Key == 20 && lwPolyline.Vertices.Count > 0) lwPolyline.Vertices.Last().Y = Parse(pair.Value);
                    }
                    return lwPolyline;
                case "POLYLINE":
                    // 3D polylines, meshes and polyface meshes (flags 8, 16, 64) are not read.
                    var flags = Int(record, 70);
                    return (flags & (8 | 16 | 64)) == 0 ? new DxfPolyline2D { Closed = (flags & 1) != 0 } : null;
                case "TEXT":
                    return new DxfText { Text = Text(record, 1), AlignmentPoint1 = Point(record, 10), Thickness = Number(record, 39) };
                case "MTEXT":
                    var text = string.Concat(record.Where(pair => pair.Key == 3).Select(pair => pair.Value)) + Text(record, 1);
                    return new DxfMText { Text = text, InsertionPoint = Point(record, 10) };
                case "ATTDEF":
                    return new DxfAttributeDefinition { TagString = Text(record, 2) };
                case "INSERT":
                    // The insert's rotation (group 50) and its column and row counts are not read,
                    // though WW.Cad reads and applies them.
                    var insert = new DxfInsert
                    {
                        InsertionPoint = Point(record, 10),
                        ScaleFactor = new Vector3D(Number(record, 41, 1), Number(record, 42, 1), Number(record, 43, 1))
                    };
                    inserts.Add(new KeyValuePair<DxfInsert, string>(insert, Text(record, 2)));
                    return insert;
                default:
                    return null;
            }
        }

        private static Point3D HeaderPoint(List<KeyValuePair<int, string>> record, string variable)
        {
            var index = record.FindIndex(pair => pair.Key == 9 && pair.Value.Trim() == variable);
            if (index < 0) return Point3D.Zero;
            var values = record.Skip(index + 1).TakeWhile(pair => pair.Key != 9).ToList();
            return Point(values, 10);
        }

        private static Point3D Point(List<KeyValuePair<int, string>> record, int code)
        {
            return new Point3D(Number(record, code), Number(record, code + 10), Number(record, code + 20));
        }

        private static double Number(List<KeyValuePair<int, string>> record, int code, double missing = 0)
        {
            var index = record.FindIndex(pair => pair.Key == code);
            return index < 0 ? missing : Parse(record[index].Value);
        }

        private static int Int(List<KeyValuePair<int, string>> record, int code)
        {
            return (int)Number(record, code);
        }

        private static double Parse(string value)
        {
            return double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string Text(List<KeyValuePair<int, string>> record, int code, string missing = "")
        {
            var index = record.FindIndex(pair => pair.Key == code);
            return index < 0 ? missing : record[index].Value;
        }
    }
}
