/*
 * Modal result dialog built in code: the message in a label sits above two buttons, and the form
 * auto-sizes to its content. Enter and Escape both press Close, so neither key alone leads to
 * changing more modules.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    /// <summary>
    /// Tells the result of an activation. Close answers Cancel, which closes the activation form too;
    /// the other button answers OK to change more modules.
    /// </summary>
    internal class ModulesActivationResultDialog : Form
    {
        public ModulesActivationResultDialog(string message)
        {
            Text = ModulesActivationFormResources.ActivationResult;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(12) };
            // A MaximumSize of width 400 and height 0 makes the auto-sized label wrap long
            // messages onto more lines instead of widening the dialog.
            table.Controls.Add(new Label { AutoSize = true, MaximumSize = new Size(400, 0), Text = message }, 0, 0);
            var btnClose = new Button { AutoSize = true, Text = ModulesActivationFormResources.CloseForm, DialogResult = DialogResult.Cancel };
            var btnMore = new Button { AutoSize = true, Text = ModulesActivationFormResources.ChangeMoreModules, DialogResult = DialogResult.OK };
            // Right-to-left flow puts the first button added, Close, at the right edge and the
            // other one to its left.
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnClose);
            buttons.Controls.Add(btnMore);
            table.Controls.Add(buttons, 0, 1);
            Controls.Add(table);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
