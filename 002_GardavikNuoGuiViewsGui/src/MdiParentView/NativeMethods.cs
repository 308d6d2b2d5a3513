/*
 * Declares the user32 functions used to find the window under the cursor and send it a message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    internal class NativeMethods
    {
        /// <summary>
        /// The CA1901 suppression silences the portability warning for passing Point by value.
        /// </summary>
        [DllImport("user32.dll")]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
        internal static extern IntPtr WindowFromPoint(Point point);

        /// <summary>
        /// Returns false on failure.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool GetCursorPos(out Point point);

        /// <summary>
        /// This is a blocking call that returns the target window procedure's result.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    }
}
