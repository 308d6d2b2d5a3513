/*
 * User control holding a collapsible panel of three dropdowns and numeric fields for summer and
 * winter day/night temperatures plus heat conduction.
 */
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents
{
    public partial class TempContainerGroundLevel : UserControl
    {
        public TempContainerGroundLevel()
        {
            // Child controls exist only after this call.
            InitializeComponent();
        }
    }
}
