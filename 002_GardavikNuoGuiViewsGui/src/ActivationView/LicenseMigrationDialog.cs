/*
 * Shows licence migration messages and yes/no questions in standard message boxes; ShowQuestion
 * returns true only when Yes is pressed.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    public class LicenseMigrationDialog : ILicenseMigrationDialog
    {
        public void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        public bool ShowQuestion(string question)
        {
            return MessageBox.Show(question, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
