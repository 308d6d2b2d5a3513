// Stand-in for WW.Cad.Model.Entities.DxfLwPolyline and DxfPolyline2D of the WW.Cad library, which can't be had: their vertices and closed flag.
using System.Collections.Generic;

namespace WW.Cad.Model.Entities
{
    public class DxfLwPolyline : DxfEntity
    {
        public List<Vertex> Vertices { get; } = new List<Vertex>();

        public bool Closed { get; set; }

        public class Vertex
        {
            public double X { get; set; }

            public double Y { get; set; }
        }
    }

    public class DxfPolyline2D : DxfEntity
    {
        public List<DxfVertex2D> Vertices { get; } = new List<DxfVertex2D>();

        public bool Closed { get; set; }
    }

    public class DxfVertex2D
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
