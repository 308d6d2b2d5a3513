// Stand-in for the Infragistics toolbars: counting the tools of a collection, removing one from it, and from the toolbars when it leaves the manager.
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ToolsCollection
    {
        public int Count => _tools.Count;

        public void Remove(ToolBase tool)
        {
            _tools.Remove(tool);
            if (Toolbar?.Strip != null)
            {
                foreach (var item in Toolbar.Strip.Items.Cast<ToolStripItem>().Where(x => x.Tag == tool || x.Name == tool.Key).ToArray())
                {
                    Toolbar.Strip.Items.Remove(item);
                }
            }
            if (Toolbar == null && Manager != null && Manager.Tools == this)
            {
                foreach (var toolbar in Manager.Toolbars)
                {
                    if (toolbar.Tools.Contains(tool)) toolbar.Tools.Remove(tool);
                }
            }
        }

        internal bool Contains(ToolBase tool) => _tools.Contains(tool);
    }
}
