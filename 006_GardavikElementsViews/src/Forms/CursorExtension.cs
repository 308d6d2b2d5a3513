/*
 * Makes the given cursor Cursor.Current and returns a Finalizer built from a delegate that
 * restores the cursor that was current before the call.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Views.Forms
{
    public static class CursorExtension
    {
        public static IDisposable AsCurrent(this Cursor cursor)
        {
            if (cursor == null)
            {
                throw new ArgumentNullException("cursor");
            }

            Cursor originalCursor = Cursor.Current;
            Cursor.Current = cursor;

            return new Finalizer(() => Cursor.Current = originalCursor);
        }
    }
}
