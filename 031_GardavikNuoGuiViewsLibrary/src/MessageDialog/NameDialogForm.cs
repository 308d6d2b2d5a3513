/*
 * Builds a small fixed dialog in code that collects one name; the caller shows it modally and
 * reads TemplateName after OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.MessageDialog
{
    /// <summary>
    /// Asks for the name of a new template; OK returns the name typed in TemplateName.
    /// </summary>
    public class NameDialogForm : Form
    {
        private readonly TextBox _txtName;

        public NameDialogForm()
        {
            Text = "Template";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 90);

            var lblName = new Label { Text = "Name", Location = new Point(10, 14), AutoSize = true };
            _txtName = new TextBox { Location = new Point(80, 10), Width = 210 };
            // Setting DialogResult on each button closes a modal dialog with that result when the
            // button is clicked.
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 52) };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 52) };
            Controls.AddRange(new Control[] { lblName, _txtName, btnOk, btnCancel });
            // Enter triggers OK and Escape triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Leading and trailing spaces are removed, so an empty or blank entry comes back as an
        /// empty string.
        /// </summary>
        public string TemplateName => _txtName.Text.Trim();
    }
}
