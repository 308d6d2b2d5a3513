// Stand-in for WW.Cad.Model.DxfModel of the WW.Cad library, which can't be had: a drawing's header extents, layers, blocks and entities.
using System;
using System.Collections.Generic;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.Model
{
    public class DxfModel : IDisposable
    {
        public DxfModel()
        {
            Layers = new DxfLayerCollection(this);
        }

        public DxfModel(DxfVersion version) : this()
        {
            Version = version;
        }

        public DxfVersion Version { get; }

        public void Dispose()
        {
            Entities.Clear();
            Blocks.Clear();
            Layers.Clear();
        }

        public DxfHeader Header { get; } = new DxfHeader();

        public DxfLayerCollection Layers { get; }

        public List<DxfBlock> Blocks { get; } = new List<DxfBlock>();

        public DxfEntityCollection Entities { get; } = new DxfEntityCollection();
    }

    public class DxfHeader
    {
        public Point3D ExtMin { get; set; }

        public Point3D ExtMax { get; set; }

        public DrawingUnits InsUnits { get; set; }
    }
}
