/*
 * Pairs a parent control with the controls grouped under it; ControlGroupList creates and fills
 * these groups.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    public class ControlGroup
    {
        public Control Parent { get; private set; }

        public List<Control> AssociatedControls = new List<Control>();

        public ControlGroup(Control Parent)
        {
            this.Parent = Parent;
        }
    }
}
