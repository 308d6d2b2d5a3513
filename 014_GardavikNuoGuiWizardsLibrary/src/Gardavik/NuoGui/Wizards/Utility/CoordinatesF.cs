/*
 * A value type that bundles eight float coordinates: minimum and maximum X and Y, plus two X and
 * two Y values. Because it is a struct, assigning it copies every field.
 */
namespace Gardavik.NuoGui.Wizards.Utility
{
    public struct CoordinatesF
    {
        public float MaxX;

        public float MaxY;

        public float MinX;

        public float MinY;

        public float X1;

        public float X2;

        public float Y1;

        public float Y2;

        /// <summary>
        /// The arguments run min, max, then x1, x2, y1, y2, which is not the order the fields are
        /// declared in.
        /// </summary>
        public CoordinatesF(float minX, float minY, float maxX, float maxY, float x1, float x2, float y1, float y2)
        {
            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
            this.X1 = x1;
            this.X2 = x2;
            this.Y1 = y1;
            this.Y2 = y2;
        }
    }
}
