// Stand-in for the OgreCAD 3D view's view interface (a renderer, which can't be had): the calls the presenter makes back into its view.
using System;

namespace OgreCAD.View
{
    public interface IOgreCADView
    {
        void interactionModeUpdate();

        void helpTextUpdate();

        void viewDetailUpdate();

        void resetMouseHandling();

        void showContextMenu(int x, int y);

        IntPtr getHandle();

        void log(string message, LogMessageType type);
    }
}
