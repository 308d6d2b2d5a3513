// Stand-in for Infragistics' base class of the masked editors.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public abstract class UltraWinEditorMaskedControlBase : MaskedTextBox
    {
    }
}
