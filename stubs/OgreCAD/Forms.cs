// Stand-in for the OgreCAD 3D view's own dialogs and context menu (a renderer, which can't be had): plain, empty windows.
using System.Drawing;
using System.Windows.Forms;

namespace OgreCAD
{
    public class CADToolStrip : ContextMenuStrip
    {
        public OgreCADPresenter Presenter { get; private set; }

        public void Show(Point screenLocation, OgreCADPresenter presenter)
        {
            Presenter = presenter;
            Show(screenLocation);
        }
    }

    public class OgreCADOrientationDialogForm : Form
    {
    }

    public class OgreCADGroundLevelDialogForm : Form
    {
    }

    public class OpenGlRenderErrorForm : Form
    {
    }

    public class _3DRenderErrorForm : Form
    {
    }
}
