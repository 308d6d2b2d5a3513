/*
 * Lets a control expose a data item and a copier as settable properties.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Gardavik.WinForms.Control
{
    public interface IDataItemControl
    {
        object DataItem { get; set; }

        CopierBase Copier { get; set; }
    }
}
