// Stand-in for the Infragistics text editor: a TextBox.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox
    {
    }
}
