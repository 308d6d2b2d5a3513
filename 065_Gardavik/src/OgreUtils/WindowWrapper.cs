/*
 * Adapts a raw window handle to IWin32Window, so a bare IntPtr can be passed where Windows Forms
 * takes one.
 */
using System;
using System.Windows.Forms;

namespace OgreUtils
{
    public class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public virtual IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
    }
}
