/*
 * Extends the step wizard with a preview pane on the right and a background conversion on finish.
 * Each step shown hands the wizard data to the preview and may hide the pane. FinishWizard
 * disables input and starts Wizard2Geometry, whose progress and exit events are marshalled to the
 * form's thread through RunOnFormThread. Success raises Finish and closes with OK, while failure
 * re-enables the steps for another try. Closing the form stops a running conversion.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Wizards.Library.Properties;

namespace Gardavik.NuoGui.Wizards.Library
{
    /// <summary>
    /// Wizard that shows a preview of the building beside its steps and, on finish, turns the
    /// wizard data into the project's geometry through Wizard2Geometry.
    /// </summary>
    public class GeometryWizardBaseForm : WizardBaseForm
    {
        protected readonly UctrlPreview Preview = new UctrlPreview { Dock = DockStyle.Fill };
        private readonly Panel _previewPanel = new Panel { Dock = DockStyle.Right, Width = 280 };
        private readonly Label _previewLabel = new Label { Dock = DockStyle.Top, Text = Resources.GeometryWizardBaseForm_BuildingExample };
        private readonly ComboBox _viewPointComboBox = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Bottom, Maximum = 100, Visible = false };
        private Wizard2Geometry _wizard2Geometry;

        protected GeometryWizardBaseForm() : this(null)
        {
        }

        public GeometryWizardBaseForm(IViewBase view) : base(view)
        {
            FinishButton.Text = Resources.GenerateRooms;
            FinishButton.AutoSize = true;
            _viewPointComboBox.Items.AddRange(new object[] { Viewpoint.Top, Viewpoint.Side });
            _viewPointComboBox.SelectedIndex = 0;
            // Items are Viewpoint values, so the selected item casts straight back. Top is
            // selected before this handler is attached, so that first selection is not pushed to
            // the preview.
            _viewPointComboBox.SelectedIndexChanged += (sender, e) => Preview.ViewPoint = (Viewpoint)_viewPointComboBox.SelectedItem;
            _previewPanel.Controls.Add(Preview);
            _previewPanel.Controls.Add(_viewPointComboBox);
            _previewPanel.Controls.Add(_previewLabel);
            Controls.Add(_progressBar);
            Controls.Add(_previewPanel);
            // Docking follows z-order, and controls brought to the front dock last. The right-hand
            // panel therefore takes its strip before the fill-docked step panel takes what is
            // left.
            _previewPanel.BringToFront();
            StepPanel.BringToFront();
        }

        public bool ShowViewPointCombobox
        {
            get { return _viewPointComboBox.Visible; }
            set { _viewPointComboBox.Visible = value; }
        }

        /// <summary>
        /// Hands the wizard a binding source of project settings that can set its starting values;
        /// a wizard that uses none ignores it.
        /// </summary>
        public virtual void SetBindingSource(Type type, BindingSource bindingSource)
        {
        }

        protected override void ShowStep(int index)
        {
            base.ShowStep(index);
            // The as cast leaves the preview with null when the wizard data is not geometry data.
            Preview.WizardDataObject = WizardDataObject as GeometryWizardDataObject;
            // The pane shows for plain controls and for steps whose ShowPreview is true.
            _previewPanel.Visible = !(CurrentControl is IWizardUserControl step) || step.ShowPreview;
        }

        /// <summary>
        /// Saves the last step and builds the geometry in the background; the dialog closes with OK
        /// once the conversion has succeeded.
        /// </summary>
        public override void FinishWizard()
        {
            // A non-null converter means a conversion is already running, so a second click does
            // not start another one.
            if (!CanFinish || _wizard2Geometry != null) return;

            (CurrentControl as IWizardUserControl)?.SaveData(false);
            var data = (GeometryWizardDataObject)WizardDataObject;
            _wizard2Geometry = new Wizard2Geometry(data.Geometry.Project, data);
            _wizard2Geometry.StatusUpdated += Wizard2GeometryStatusUpdated;
            _wizard2Geometry.HasExited += Wizard2GeometryHasExited;
            // Stays disabled until the exit handler re-enables it.
            StepPanel.Enabled = BackButton.Enabled = NextButton.Enabled = FinishButton.Enabled = false;
            _progressBar.Visible = true;
            TitleLabel.Text = Resources.generatingGeometricDataFromWizard;
            _wizard2Geometry.Convert();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stops a conversion still running when the dialog closes, whatever the reason for
            // closing.
            _wizard2Geometry?.Kill();
            base.OnFormClosing(e);
        }

        private void Wizard2GeometryStatusUpdated(object sender, StatusEventArgs e)
        {
            // Progress is capped at 1 and scaled to the bar's 0 to 100 range; 0.456 shows as 46,
            // and 1.3 shows as 100.
            RunOnFormThread(() => _progressBar.Value = (int)Math.Round(Math.Min(1, e.Progress) * 100));
        }

        private void Wizard2GeometryHasExited(object sender, HasEndedEventArgs e)
        {
            RunOnFormThread(() =>
            {
                // Cleared first so FinishWizard can start a new conversion after a failure.
                _wizard2Geometry = null;
                _progressBar.Visible = false;
                StepPanel.Enabled = true;
                if (e.HasSucceeded)
                {
                    OnFinish(new FinishEventArgs(false));
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Restores Back, Next and Finish from the step state, since FinishWizard had
                    // disabled them.
                    UpdateButtons();
                }
            });
        }

        private void RunOnFormThread(Action action)
        {
            // Events arriving after the form is disposed are dropped, since invoking on a disposed
            // control throws.
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
