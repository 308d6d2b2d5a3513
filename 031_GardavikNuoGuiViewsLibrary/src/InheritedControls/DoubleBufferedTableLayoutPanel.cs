/*
 * A TableLayoutPanel with double buffering switched on at construction, which reduces flicker when
 * it repaints.
 */
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.InheritedControls
{
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {

        public DoubleBufferedTableLayoutPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.ResumeLayout(false);
        }
    }
}
