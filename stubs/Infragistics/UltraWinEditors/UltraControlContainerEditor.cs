// Stand-in for the Infragistics control container editor: it holds the controls that edit and paint a grid column's values.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum EnterEditModeMouseBehavior { Default, EnterEditMode, EnterEditModeAndClick }

    public class UltraControlContainerEditor : Component
    {
        public EnterEditModeMouseBehavior EnterEditModeMouseBehavior { get; set; }

        public Control EditingControl { get; set; }

        public string EditingControlPropertyName { get; set; }

        public bool ApplyOwnerAppearanceToEditingControl { get; set; }

        public Control RenderingControl { get; set; }

        public string RenderingControlPropertyName { get; set; }

        public bool ApplyOwnerAppearanceToRenderingControl { get; set; }
    }
}
