// Stand-in for WW.Cad.Model.Entities.DxfText and DxfMText of the WW.Cad library, which can't be had.
using WW.Math;

namespace WW.Cad.Model.Entities
{
    public class DxfText : DxfEntity
    {
        public string Text { get; set; } = string.Empty;

        public Point3D AlignmentPoint1 { get; set; }

        public double Thickness { get; set; }
    }

    public class DxfMText : DxfEntity
    {
        public string Text { get; set; } = string.Empty;

        public Point3D InsertionPoint { get; set; }
    }
}
