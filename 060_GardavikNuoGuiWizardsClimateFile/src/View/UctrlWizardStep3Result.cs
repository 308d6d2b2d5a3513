/*
 * Last wizard step: a read-only multi-line box into which the presenter, created on the first
 * load, puts the result message. Every load raises OnValueInitialize; the step has nothing to save
 * and no next-page event.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.View
{
    /// <summary>
    /// Step 3: the outcome of the analysis and conversion.
    /// </summary>
    public class UctrlWizardStep3Result : UctrlWizardStepBase, ICtrlWizardStep3Result
    {
        private readonly TextBox _txtMessage = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
        private WizardStep3ResultPresenter _presenter;

        public event EventHandler OnValueInitialize;

        public UctrlWizardStep3Result()
        {
            Controls.Add(_txtMessage);
        }

        /// <summary>
        /// Replaces the whole text; a null message leaves the box empty.
        /// </summary>
        public void SetMessageText(string message)
        {
            _txtMessage.Text = message;
        }

        public void EnableNextWizardStep(bool enable)
        {
            FormOk = enable;
        }

        public override void LoadData()
        {
            if (_presenter == null)
            {
                _presenter = new WizardStep3ResultPresenter(this, (ClimateFileImportData)WizardDataObject);
                _presenter.InitView();
            }
            OnValueInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Left empty because the result page only shows text and keeps no input.
        /// </summary>
        public override void SaveData(bool previous)
        {
        }
    }
}
