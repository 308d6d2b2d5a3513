// Stand-in for WW.Cad.Model.EntityColor and EntityColors of the WW.Cad library, which can't be had: a colour as its AutoCAD colour index.
using System.Linq;
using WW.Drawing;

namespace WW.Cad.Model
{
    public struct EntityColor
    {
        internal static readonly EntityColor ByLayer = new EntityColor(256);

        internal EntityColor(short colorIndex)
        {
            ColorIndex = colorIndex;
        }

        public short ColorIndex { get; }

        private static readonly int[] StandardColors = { 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };

        /// <summary>The nearest of the standard colour indices 1 to 9.</summary>
        public static EntityColor CreateFrom(ArgbColor color)
        {
            var nearest = StandardColors.Select((rgb, i) => new { i, d = Square((rgb >> 16) - color.R) + Square(((rgb >> 8) & 0xFF) - color.G) + Square((rgb & 0xFF) - color.B) }).OrderBy(c => c.d).First();
            return new EntityColor((short)(nearest.i + 1));
        }

        private static int Square(int value) => value * value;
    }

    public static class EntityColors
    {
        public static readonly EntityColor Red = new EntityColor(1);
        public static readonly EntityColor Blue = new EntityColor(5);
        public static readonly EntityColor White = new EntityColor(7);
        public static readonly EntityColor Orange = new EntityColor(30);
    }
}
