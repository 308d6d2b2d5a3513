// Stand-in for WW.Cad.Model.Entities.DxfPolyfaceMesh, DxfVertex3D and DxfMeshFace of the WW.Cad library, which can't be had: a mesh of faces over a shared vertex list.
using System.Collections.Generic;

namespace WW.Cad.Model.Entities
{
    public class DxfPolyfaceMesh : DxfEntity
    {
        public List<DxfVertex3D> Vertices { get; } = new List<DxfVertex3D>();

        public List<DxfMeshFace> Faces { get; } = new List<DxfMeshFace>();
    }

    public class DxfVertex3D
    {
        public DxfVertex3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }

    public class DxfMeshFace
    {
        public DxfMeshFace(EntityColor color, params DxfVertex3D[] corners)
        {
            Color = color;
            Corners = corners;
        }

        public EntityColor Color { get; set; }

        public DxfVertex3D[] Corners { get; }
    }
}
