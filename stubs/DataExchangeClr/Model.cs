// Stand-in for DataExchangeClr's exchange model: a project of buildings, cells (rooms) and their polygon faces.
using System.Collections.Generic;

namespace DataExchangeClr
{
    public struct Vector3
    {
        public double x;
        public double y;
        public double z;

        public Vector3(double xVal, double yVal, double zVal)
        {
            x = xVal;
            y = yVal;
            z = zVal;
        }
    }

    public class Polygon3dRing
    {
        public enum ConstructionType
        {
            None,
            Wall,
            Roof,
            Floor,
            Window,
            Door,
            Alpha
        }

        public List<Vector3> Points { get; set; } = new List<Vector3>();

        public ConstructionType Construction { get; set; }
    }

    public class Polygon3d
    {
        public Polygon3dRing Outer { get; set; } = new Polygon3dRing();

        public List<Polygon3dRing> Inners { get; set; } = new List<Polygon3dRing>();
    }

    public class ModelCell
    {
        public string Name { get; set; }

        public string Number { get; set; }

        public List<Polygon3d> Faces { get; set; } = new List<Polygon3d>();
    }

    public class ModelBuilding
    {
        public IList<ModelCell> Cells { get; } = new List<ModelCell>();
    }

    public class ModelProject
    {
        public IList<ModelBuilding> Buildings { get; } = new List<ModelBuilding>();
    }
}
