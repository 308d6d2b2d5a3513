/*
 * Sets the current cursor and returns a Finalizer holding a callback that restores the cursor that
 * was current before the change.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.Library
{
    public static class CursorHelper
    {
        public static IDisposable Wait()
        {
            return Change(Cursors.WaitCursor);
        }

        public static IDisposable Change(Cursor cursor)
        {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = cursor;
            return new Finalizer(() => Cursor.Current = previousCursor);
        }
    }
}
