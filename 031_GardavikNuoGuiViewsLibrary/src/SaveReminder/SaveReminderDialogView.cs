using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;

namespace Gardavik.NuoGui.Views.Library.SaveReminder
{
    /// <summary>
    /// Asks the user, on top of the owner window, whether the project should be saved now.
    /// </summary>
    public class SaveReminderDialogView : Component, ISaveReminderDialogView
    {
        private readonly Control _owner;

        public SaveReminderDialogView(Control owner)
        {
            _owner = owner;
        }

        public ISynchronizeInvoke Parent => _owner;

        public bool AskUser()
        {
            return MessageBox.Show(_owner, SaveReminderDialogViewResources.SaveProjectNow, SaveReminderDialogViewResources.SaveReminder,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
