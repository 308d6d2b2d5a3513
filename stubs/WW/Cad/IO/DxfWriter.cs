// Stand-in for WW.Cad.IO.DxfWriter of the WW.Cad library, which can't be had: writes a model as ASCII DXF (layers, blocks, INSERT and polyface mesh entities); the binary form is not written.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using WW.Cad.Model;
using WW.Cad.Model.Entities;

namespace WW.Cad.IO
{
    public static class DxfWriter
    {
        public static void Write(string fileName, DxfModel model, bool binary)
        {
            using (var writer = new StreamWriter(fileName, false, new System.Text.UTF8Encoding(false)))
            {
                Action<int, object> pair = (code, value) =>
                {
                    writer.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
                    writer.WriteLine(value is double number ? number.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture));
                };

                pair(0, "SECTION");
                pair(2, "HEADER");
                pair(9, "$ACADVER");
                // Only DxfVersion.AutoCad2000 is written here, as AC1015, and any other version
                // throws NotSupportedException. CadLib's writer also writes other DXF versions.
                pair(1, model.Version == DxfVersion.AutoCad2000 ? "AC1015" : throw new NotSupportedException(model.Version + " is not written."));
                pair(0, "ENDSEC");

                var layers = model.Layers.Select(layer => layer.Name).ToList();
                if (!layers.Contains("0")) layers.Insert(0, "0");
                pair(0, "SECTION");
                pair(2, "TABLES");
                pair(0, "TABLE");
                pair(2, "LAYER");
                pair(70, layers.Count);
                foreach (var name in layers)
                {
                    pair(0, "LAYER");
                    pair(2, name);
                    pair(70, 0);
                    pair(62, 7);
                    pair(6, "CONTINUOUS");
                }
                pair(0, "ENDTAB");
                pair(0, "ENDSEC");

                pair(0, "SECTION");
                pair(2, "BLOCKS");
                foreach (var block in model.Blocks)
                {
                    pair(0, "BLOCK");
                    pair(8, "0");
                    pair(2, block.Name);
                    pair(70, 0);
                    WritePoint(pair, 10, 0, 0, 0);
                    pair(3, block.Name);
                    block.Entities.ForEach(entity => WriteEntity(pair, entity));
                    pair(0, "ENDBLK");
                    pair(8, "0");
                }
                pair(0, "ENDSEC");

                pair(0, "SECTION");
                pair(2, "ENTITIES");
                model.Entities.ForEach(entity => WriteEntity(pair, entity));
                pair(0, "ENDSEC");
                pair(0, "EOF");
            }
        }

        private static void WriteEntity(Action<int, object> pair, DxfEntity entity)
        {
            var layer = entity.Layer?.Name ?? "0";
            switch (entity)
            {
                case DxfInsert insert:
                    WriteStart(pair, "INSERT", layer, entity.Color);
                    pair(2, insert.Block.Name);
                    WritePoint(pair, 10, insert.InsertionPoint.X, insert.InsertionPoint.Y, insert.InsertionPoint.Z);
                    pair(41, insert.ScaleFactor.X);
                    pair(42, insert.ScaleFactor.Y);
                    pair(43, insert.ScaleFactor.Z);
                    break;
                case DxfPolyfaceMesh mesh:
                    WriteStart(pair, "POLYLINE", layer, entity.Color);
                    pair(66, 1);
                    WritePoint(pair, 10, 0, 0, 0);
                    pair(70, 64);
                    pair(71, mesh.Vertices.Count);
                    pair(72, mesh.Faces.Count);
                    foreach (var vertex in mesh.Vertices)
                    {
                        WriteStart(pair, "VERTEX", layer, EntityColor.ByLayer);
                        WritePoint(pair, 10, vertex.X, vertex.Y, vertex.Z);
                        pair(70, 192);
                    }
                    foreach (var face in mesh.Faces)
                    {
                        WriteStart(pair, "VERTEX", layer, face.Color);
                        WritePoint(pair, 10, 0, 0, 0);
                        pair(70, 128);
                        for (var i = 0; i < face.Corners.Length; i++)
                        {
                            pair(71 + i, mesh.Vertices.IndexOf(face.Corners[i]) + 1);
                        }
                    }
                    pair(0, "SEQEND");
                    pair(8, layer);
                    break;
                default:
                    // This stub writes only DxfInsert and DxfPolyfaceMesh, so any other entity, a
                    // DxfLine included, throws here. CadLib's writer writes every entity type it
                    // models.
                    throw new NotSupportedException(entity.GetType().Name + " is not written by this DXF writer.");
            }
        }

        private static void WriteStart(Action<int, object> pair, string type, string layer, EntityColor color)
        {
            pair(0, type);
            pair(8, layer);
            if (color.ColorIndex != EntityColor.ByLayer.ColorIndex) pair(62, color.ColorIndex);
        }

        private static void WritePoint(Action<int, object> pair, int code, double x, double y, double z)
        {
            pair(code, x);
            pair(code + 10, y);
            pair(code + 20, z);
        }
    }
}
