// Stand-in for WW.Cad.Model.Entities.DxfInsert, DxfAttribute and DxfAttributeDefinition of the WW.Cad library, which can't be had.
using System.Collections.Generic;
using WW.Cad.Model.Tables;
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfInsert : DxfEntity
    {
        public DxfBlock Block { get; set; }

        public Point3D InsertionPoint { get; set; }

        public Vector3D ScaleFactor { get; set; } = new Vector3D(1, 1, 1);

        public List<DxfAttribute> Attributes { get; } = new List<DxfAttribute>();
    }

    public class DxfAttribute : DxfEntity
    {
        public string TagString { get; set; } = string.Empty;

        public string Text { get; set; } = string.Empty;
    }

    public class DxfAttributeDefinition : DxfEntity
    {
        public string TagString { get; set; } = string.Empty;
    }
}
