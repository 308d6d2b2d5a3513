/*
 * Runs a multi-step wizard in one dialog: each added UserControl becomes a step stacked in
 * StepPanel, and only the current one is visible. Moving forward saves the current step with
 * SaveData(false) and moving back with SaveData(true), and the target step's LoadData runs before
 * it is shown. Skipped steps are passed over in both directions. After every change, UpdateButtons
 * recomputes the step label and which of Back, Next and Finish are enabled. Cancel and a
 * successful finish both raise Finish, with the flag telling which.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.Library.Properties;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Dialog that shows the wizard's steps one at a time; a step can only be left forward or
    /// finished while its FormOk holds.
    /// </summary>
    public class WizardBaseForm : Form, IWizardInterface
    {
        /// <summary>
        /// Steps in the order added; a step's index in this list is its step number minus one.
        /// </summary>
        private readonly List<UserControlInfo> _userControls = new List<UserControlInfo>();
        /// <summary>
        /// Holds step numbers counted from 1, not list indexes, so NextStepIndex adds 1 before
        /// looking one up.
        /// </summary>
        private readonly HashSet<int> _skippedSteps = new HashSet<int>();
        private readonly IViewBase _view;
        /// <summary>
        /// Stays -1 until the first step is added, which makes CurrentControl null and every
        /// navigation check fail.
        /// </summary>
        private int _currentIndex = -1;
        private bool _forceFinish;

        protected readonly Panel StepPanel = new Panel { Dock = DockStyle.Fill };
        protected readonly Label TitleLabel = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        protected readonly Label StepLabel = new Label { Dock = DockStyle.Left, Width = 120, TextAlign = ContentAlignment.MiddleLeft };
        protected readonly FlowLayoutPanel ButtonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        protected readonly Button BackButton = new Button { Text = "< Back" };
        protected readonly Button NextButton = new Button { Text = "Next >" };
        protected readonly Button FinishButton = new Button { Text = "Finish" };
        protected readonly Button CancelWizardButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public event FinishEventHandler Finish;

        protected WizardBaseForm() : this(null)
        {
        }

        public WizardBaseForm(IViewBase view)
        {
            _view = view;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(760, 520);
            // Right-to-left flow puts Cancel at the right edge, then Finish, Next and Back, with
            // the step label to their left.
            ButtonPanel.Controls.AddRange(new Control[] { CancelWizardButton, FinishButton, NextButton, BackButton, StepLabel });
            Controls.Add(StepPanel);
            Controls.Add(TitleLabel);
            Controls.Add(ButtonPanel);
            CancelButton = CancelWizardButton;
            BackButton.Click += (sender, e) => ReturnToPreviousStep();
            NextButton.Click += (sender, e) => ProceedToNextStep();
            FinishButton.Click += (sender, e) => FinishWizard();
            // Cancel still closes through its DialogResult; this handler only reports the
            // cancellation to Finish listeners.
            CancelWizardButton.Click += (sender, e) => OnFinish(new FinishEventArgs(true));
            UpdateButtons();
        }

        public WizardDataObject WizardDataObject { get; set; }

        /// <summary>
        /// Lets the current step finish the wizard although later steps remain.
        /// </summary>
        public bool ForceFinish
        {
            get { return _forceFinish; }
            set
            {
                _forceFinish = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// The step shown, counted from 1; 0 before any step is added.
        /// </summary>
        public int CurrentStep => _currentIndex + 1;

        protected UserControl CurrentControl => _currentIndex < 0 ? null : _userControls[_currentIndex].UserControl;

        public bool CanProceed => CurrentStepOk && NextStepIndex(1) >= 0;

        /// <summary>
        /// Finishing is allowed on the last remaining step, or on any step once ForceFinish is set,
        /// but only while the current step is valid.
        /// </summary>
        public bool CanFinish => CurrentStepOk && (ForceFinish || NextStepIndex(1) < 0);

        /// <summary>
        /// Controls that are not wizard steps always count as valid.
        /// </summary>
        private bool CurrentStepOk => !(CurrentControl is IWizardUserControl step) || step.FormOk;

        public void AddUserControl(UserControl userControl, string title)
        {
            AddUserControl(userControl, title, null);
        }

        public void AddUserControl(UserControl userControl, string title, Icon icon)
        {
            _userControls.Add(new UserControlInfo(userControl, title, icon));
            if (userControl is IWizardUserControl step)
            {
                step.BaseForm = this;
                // The step receives the data object current at this moment, so assigning
                // WizardDataObject after adding steps does not reach them.
                step.WizardDataObject = WizardDataObject;
                step.FormOkChanged += (sender, e) => UpdateButtons();
            }
            userControl.Dock = DockStyle.Fill;
            userControl.Visible = false;
            StepPanel.Controls.Add(userControl);

            // The first step added is shown at once; later additions only refresh the buttons and
            // the step count.
            if (_currentIndex < 0)
                ShowStep(0);
            else
                UpdateButtons();
        }

        /// <summary>
        /// Passes over the step with this number (counted from 1) when moving back or forth.
        /// </summary>
        public void SkipStep(int step)
        {
            _skippedSteps.Add(step);
            UpdateButtons();
        }

        public void ResetSkipSteps()
        {
            _skippedSteps.Clear();
            UpdateButtons();
        }

        public void ProceedToNextStep()
        {
            if (!CanProceed) return;

            (CurrentControl as IWizardUserControl)?.SaveData(false);
            // Skipped steps are jumped over: from step 1 with step 2 skipped, Next shows step 3.
            ShowStep(NextStepIndex(1));
        }

        public void ReturnToPreviousStep()
        {
            var previous = NextStepIndex(-1);
            if (previous < 0) return;

            (CurrentControl as IWizardUserControl)?.SaveData(true);
            ShowStep(previous);
        }

        /// <summary>
        /// Saves the current step and ends the wizard with OK.
        /// </summary>
        public virtual void FinishWizard()
        {
            if (!CanFinish) return;

            var step = CurrentControl as IWizardUserControl;
            step?.SaveData(false);
            OnFinish(new FinishEventArgs(false));
            DialogResult = DialogResult.OK;
        }

        DialogResult IWizardInterface.ShowDialog()
        {
            // When the view is a window it becomes the owner, so the dialog centres on it and
            // stays above it.
            return _view is IWin32Window owner ? ShowDialog(owner) : ShowDialog();
        }

        protected virtual void OnFinish(FinishEventArgs e)
        {
            Finish?.Invoke(this, e);
        }

        protected virtual void ShowStep(int index)
        {
            // Hides the old step first so that only one control is visible in the panel.
            if (CurrentControl != null)
                CurrentControl.Visible = false;

            _currentIndex = index;
            var info = _userControls[index];
            (info.UserControl as IWizardUserControl)?.LoadData();
            // Made visible only after LoadData, so the step first appears with its loaded values.
            info.UserControl.Visible = true;
            TitleLabel.Text = info.Title;
            if (info.Icon != null)
                Icon = info.Icon;
            UpdateButtons();
        }

        /// <summary>
        /// Fills the [T1] and [T2] placeholders of the step text with the current step and the step
        /// count (for example 2 and 5), then sets the three buttons' states.
        /// </summary>
        protected virtual void UpdateButtons()
        {
            // Steps are added after the first is shown, so the count is written with each change.
            if (_currentIndex >= 0)
                StepLabel.Text = Resources.WizardBaseForm_StapXvanX.Replace("[T1]", CurrentStep.ToString()).Replace("[T2]", _userControls.Count.ToString());
            BackButton.Enabled = NextStepIndex(-1) >= 0;
            NextButton.Enabled = CanProceed;
            FinishButton.Enabled = CanFinish;
        }

        private int NextStepIndex(int direction)
        {
            if (_currentIndex < 0) return -1;

            // Walks from the neighbour in the given direction to the first step that is not
            // skipped. From index 1 going back with step 1 skipped, i reaches -1, the loop ends
            // and -1 is returned, which disables Back.
            for (var i = _currentIndex + direction; i >= 0 && i < _userControls.Count; i += direction)
            {
                if (!_skippedSteps.Contains(i + 1))
                    return i;
            }
            return -1;
        }
    }
}
