/*
 * Contract for a wizard that can be shown modally and that raises Finish with its cancel state and
 * key.
 */
using System;
using System.Windows.Forms;

namespace Gardavik.Elements.Wizards.Interface
{
    public delegate void FinishEventHandler(Object sender, FinishEventArgs e);
    public interface IWizardInterface
    {
        event FinishEventHandler Finish;
        DialogResult ShowDialog();
    }
}
