using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.BaseClasses
{
    /// <summary>
    /// Mono scrolls a scrolling screen to its active field anew whenever it lays the screen out, resizes or shows it, measuring
    /// the field in its own table rather than in the screen: with the focus in a field wider than the view (a template's name in
    /// Templates > Ventilation or Architectural), each time, as at every key typed, moved the view further, beyond its fields.
    /// The screen keeps its place then, as on Windows.
    /// </summary>
    public static class ScrollPlace
    {
        public static void Keep(ScrollableControl screen, Action change)
        {
            var place = screen.AutoScrollPosition;
            change();
            screen.AutoScrollPosition = new Point(-place.X, -place.Y);
        }
    }
}
