// Stand-in for WW.Math.Geometry.Polyline2D of the WW.Cad library, which can't be had: the points of a 2D polyline.
using System.Collections.Generic;

namespace WW.Math.Geometry
{
    public class Polyline2D : List<Point2D>
    {
    }
}
