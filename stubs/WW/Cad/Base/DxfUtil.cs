// Stand-in for WW.Cad.Base.DxfUtil of the WW.Cad library, which can't be had: the transform that fits a drawing's extents into a target box.
using WW.Math;

namespace WW.Cad.Base
{
    public static class DxfUtil
    {
        /// <summary>
        /// Maps the box from1..from2 onto to1..to2 with one scale for both axes (the smaller fit), the source centre onto the
        /// target centre; an axis whose target runs backwards (screen y downwards) is mirrored.
        /// </summary>
        public static Matrix4D GetScaleTransform(Point3D from1, Point3D from2, Point3D fromCenter, Point3D to1, Point3D to2, Point3D toCenter)
        {
            double fromWidth = System.Math.Abs(from2.X - from1.X), fromHeight = System.Math.Abs(from2.Y - from1.Y);
            double toWidth = System.Math.Abs(to2.X - to1.X), toHeight = System.Math.Abs(to2.Y - to1.Y);
            double sx = fromWidth > 0 ? toWidth / fromWidth : double.MaxValue;
            double sy = fromHeight > 0 ? toHeight / fromHeight : double.MaxValue;
            double scale = System.Math.Min(sx, sy);
            if (scale == double.MaxValue)
            {
                scale = 1;
            }
            double signX = (to2.X - to1.X) * (from2.X - from1.X) < 0 ? -1 : 1;
            double signY = (to2.Y - to1.Y) * (from2.Y - from1.Y) < 0 ? -1 : 1;
            return Transformation4D.Translation(toCenter.X, toCenter.Y, toCenter.Z)
                * Transformation4D.Scaling(signX * scale, signY * scale, scale)
                * Transformation4D.Translation(-fromCenter.X, -fromCenter.Y, -fromCenter.Z);
        }
    }
}
