/*
 * Lets code that holds only the IMdiParentView interface close the form, by forwarding to
 * Form.Close.
 */
using System.Windows.Forms;
using log4net;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    public partial class MdiParentForm : Form, IMdiParentView, IViewBase, IMessageFilter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MdiParentForm));
        void IMdiParentView.Close()
        {
            // This calls Form.Close, because the explicit interface member can't be reached by its
            // plain name, so the call doesn't recurse.
            Close();
        }
    }
}
