/*
 * Concrete calculation panel that labels itself by a type string and builds tooltip text from
 * ChangeState, IsEnabled and the progress text. Its constructor wires clicks on every child
 * control, shows the never-started state and then requests the disabled state, so the control
 * starts greyed out until SetIsEnabled(true) is called.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Gardavik.NuoGui.Views.GuiComponents.Properties;
    using Gardavik.Elements.PluginHost;

    public class StartAllCalculationsControlUserControl : CalculationControlBase {
        private IContainer components;

        public StartAllCalculationsControlUserControl() {
            InitializeComponent();

            // The base constructor has already built the child controls, so all of them get wired
            // here.
            SubscribeToClick(this);
            ShowNeverStartedState();
            // Handed to BeginInvokeSafely, unlike the state shown on the line above.
            SetIsEnabled(false);
        }

        /// <summary>
        /// Only "master", "column" and "row" are recognised; any other value leaves the label and
        /// border unchanged. "master" gets a Gray border and the other two get DarkGray.
        /// </summary>
        protected override void SetCalculationTextImpl(string type) {
            switch (type) {
                case "master":
                    ultraLabelCalculationTime.Text = Resources.StartAllCalculationsControlUserControl_SetPresenterTextMaster;
                    SetBorderColor(Color.Gray);
                    break;
                case "column":
                    ultraLabelCalculationTime.Text = Resources.StartAllCalculationsControlUserControl_SetPresenterTextColumn;
                    SetBorderColor(Color.DarkGray);
                    break;
                case "row":
                    ultraLabelCalculationTime.Text = Resources.StartAllCalculationsControlUserControl_SetPresenterTextRow;
                    SetBorderColor(Color.DarkGray);
                    break;
            }
        }

        protected override void SetToolTip(string progress) {
            string toolTipText = string.Empty;

            // A disabled control gets an empty tooltip whatever its state.
            if (IsEnabled) {
                switch (ChangeState) {
                    case CalculationChangeState.Newly:
                    case CalculationChangeState.Initialized:
                    case CalculationChangeState.Paused:
                    case CalculationChangeState.NeverStarted:
                        toolTipText = Resources.StartAllCalculationsControlUserControl_SetToolTip_CalculationsNotYetStarted;
                        break;

                    case CalculationChangeState.InProcess:
                    case CalculationChangeState.Started:
                    case CalculationChangeState.StartByMaster:
                        // Null or empty progress gives the plain busy text; otherwise the progress
                        // text fills the busy format string.
                        toolTipText = string.IsNullOrEmpty(progress)
                            ? Resources.StartAllCalculationsControlUserControl_SetToolTip_CalculationsBusy
                            : string.Format(Resources.StartAllCalculationsControlUserControl_SetToolTip_CalculationsBusyFormat, progress);
                        break;

                    case CalculationChangeState.Complete:
                    case CalculationChangeState.Success:
                        toolTipText = Resources.StartAllCalculationsControlUserControl_SetToolTip_CalculationsSuccess;
                        break;

                    case CalculationChangeState.Error:
                    case CalculationChangeState.Canceled:
                        toolTipText = Resources.StartAllCalculationsControlUserControl_SetToolTip_CalculationsError;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Applies the text to this control and every descendant.
            SetToolTip(this, toolTipText);
        }

        /// <summary>
        /// Disposes this subclass's own container before the base class disposes its own.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (StartAllCalculationsControlUserControl));
            this.SuspendLayout();
            // 
            // StartAllCalculationsControlUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StartAllCalculationsControlUserControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
