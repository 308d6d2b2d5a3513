/*
 * Hosts the licence notice control as a fixed-size dialog. The control fills the form and sets its
 * size, and both properties pass straight through to the control. Disclaimer should be set before
 * the dialog is shown, and LaunchActivation should be read after it closes.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Gui.ActivationView;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    /// <summary>
    /// Shows the licence notice of the given kind; after it closes, LaunchActivation tells which
    /// activation the user chose.
    /// </summary>
    internal class LicenseDisclaimerForm : Form
    {
        private readonly LicenseDisclaimerUserControl _disclaimerControl;

        public LicenseDisclaimerForm()
        {
            _disclaimerControl = new LicenseDisclaimerUserControl { Dock = DockStyle.Fill };
            Text = LicenseDisclaimerFormResources.Licence;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Copied once from the control's size at construction, so the client area matches the
            // control as it was first laid out.
            ClientSize = _disclaimerControl.Size;
            Controls.Add(_disclaimerControl);
        }

        public DisclaimerType Disclaimer
        {
            get => _disclaimerControl.DisclaimerType;
            set => _disclaimerControl.DisclaimerType = value;
        }

        public LaunchActivationType LaunchActivation => _disclaimerControl.LaunchActivation;
    }
}
