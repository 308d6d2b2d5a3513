// Stand-in for WW.Cad.Base.PointD of the WW.Cad library, which can't be had.
namespace WW.Cad.Base
{
    public struct PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
