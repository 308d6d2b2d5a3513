// Stand-in for WW.Cad.Base.RectangleD of the WW.Cad library, which can't be had.
namespace WW.Cad.Base
{
    public struct RectangleD
    {
        public RectangleD(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
