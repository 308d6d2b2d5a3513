/*
 * Reads and moves a WPF element by its centre point on a Canvas. It converts between the centre
 * and the Canvas.Left/Top attached properties using half the element's Width and Height.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Gardavik.Elements.Views
{
    public static class FrameworkElementExtensions
    {
        /// <summary>
        /// Left 10, top 20, Width 100 and Height 40 give a centre of (60, 40). Width and Height are
        /// the explicitly set sizes, not the rendered ones.
        /// </summary>
        public static Point GetCenterLocation(this FrameworkElement control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            double halfWidth = control.Width / 2;
            double halfHeight = control.Height / 2;

            return new Point(Canvas.GetLeft(control), Canvas.GetTop(control)) + new Vector(halfWidth, halfHeight);
        }

        public static void SetCenterLocation(this FrameworkElement control, Point centerLocation)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            // Writes only when the centre differs exactly, so an unchanged position causes no Left
            // or Top change.
            if (control.GetCenterLocation() != centerLocation)
            {
                double halfWidth = control.Width / 2;
                double halfHeight = control.Height / 2;

                Canvas.SetLeft(control, centerLocation.X - halfWidth);
                Canvas.SetTop(control, centerLocation.Y - halfHeight);
            }
        }
    }
}
