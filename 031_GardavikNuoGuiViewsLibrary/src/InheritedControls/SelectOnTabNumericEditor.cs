/*
 * Subclasses the numeric editor, adding no members and doing nothing in its empty constructor.
 */
namespace Gardavik.NuoGui.Views.Library.InheritedControls
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;


    public class SelectOnTabNumericEditor : UltraNumericEditor
    {
        public SelectOnTabNumericEditor()
        {
        }
    }
}
