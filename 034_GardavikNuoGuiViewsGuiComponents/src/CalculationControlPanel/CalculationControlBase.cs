/*
 * Shows a calculation's state as a coloured panel with two rows: a start icon and time label, or
 * an abort icon and progress bar. Each public setter from ICalculationControlView hands its work
 * to BeginInvokeSafely, and the private Impl methods then update the shared fields and controls.
 * ChangeState and IsEnabled together choose the panel colour through GetBackColor and the tooltip
 * text through the subclass's SetToolTip. Subclasses supply that tooltip text and the calculation
 * label. SetRowsVisibility swaps the two rows, and the progress bar is also gated by
 * _progressIsEnabled.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinProgressBar;
    using Infragistics.Win.UltraWinToolTip;
    using Presenters.GuiComponents.CalculationControlPanel;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Views.Forms;

    public abstract class CalculationControlBase : UserControl, ICalculationControlView {
        /// <summary>
        /// ErrorColor has the same RGB as UndefinedColor, so never-started and failed states paint
        /// the same grey.
        /// </summary>
        public static readonly Color UndefinedColor = Color.FromArgb(204, 204, 204);
        public static readonly Color SuccessColor = Color.FromArgb(0, 158, 15);
        public static readonly Color ErrorColor = Color.FromArgb(204, 204, 204);
        public static readonly Color StartedColor = Color.FromArgb(0, 174, 239);
        /// <summary>
        /// The Disabled variants are returned by GetBackColor when IsEnabled is false, one per
        /// state group.
        /// </summary>
        private static readonly Color DisabledUndefinedColor = Color.FromArgb(230, 230, 230);
        private static readonly Color DisabledSuccessColor = Color.FromArgb(110, 207, 119);
        private static readonly Color DisabledErrorColor = Color.FromArgb(230, 230, 230);
        private static readonly Color DisabledStartedColor = Color.FromArgb(140, 196, 217);
        private const int MinimumProgress = 0;
        private const int MaximumProgress = 100;
        /// <summary>
        /// Read only by SetCancelIsEnabledImpl, to pick the abort image.
        /// </summary>
        private bool _cancelIsEnabled;
        /// <summary>
        /// Set directly, without BeginInvokeSafely, and read only in SetRowsVisibility, so a change
        /// appears the next time the rows are swapped.
        /// </summary>
        private bool _progressIsEnabled;
        /// <summary>
        /// Protected so that the subclass's SetToolTip can pick its text; it is written only by
        /// SetIsEnabledImpl.
        /// </summary>
        protected bool IsEnabled;
        /// <summary>
        /// Last applied state, read by GetBackColor and by the subclass tooltip.
        /// ShowNeverStartedState overwrites it with Initialized.
        /// </summary>
        protected CalculationChangeState ChangeState;

        protected CalculationControlBase() {
            InitializeComponent();
            // The control's own BackColor surrounds the content panel, which sits at 8,8 inside
            // it; SetBorderColor changes that surround.
            SetBorderColor(Color.White);
            ultraProgressBarCalculationProgress.FillAppearance.BackColor = UndefinedColor;
        }

        protected abstract void SetCalculationTextImpl(string type);
        protected abstract void SetToolTip(string progress);

        /// <summary>
        /// Walks every descendant recursively and forwards its Click to this control's OnClick, so
        /// a click on any child raises the control's own Click. Only children that exist at call
        /// time are wired, so call it once the layout is built.
        /// </summary>
        protected void SubscribeToClick(Control control) {
            foreach (Control c in control.Controls) {
                c.Click += ControlOnClick;
                SubscribeToClick(c);
            }
        }

        private void ControlOnClick(object sender, EventArgs e) {
            OnClick(e);
        }

        public void SetIsEnabled(bool isEnabled) {
            this.BeginInvokeSafely(_ => SetIsEnabledImpl(isEnabled));
        }

        private void SetIsEnabledImpl(bool isEnabled) {
            // Stored first because SetBackColor and SetCursor both read IsEnabled.
            IsEnabled = isEnabled;

            Enabled = IsEnabled;

            SetBackColor();

            // Hides the icons through image alpha rather than Visible, which leaves Visible to
            // SetRowsVisibility so the two settings don't overwrite each other.
            SetPictureVisibility(ultraPictureBoxStart, IsEnabled);
            SetPictureVisibility(ultraPictureBoxAbort, IsEnabled);
            SetCursor();

            // A null progress makes the subclass produce its state-only tooltip text.
            SetToolTip((string) null);
        }

        public void SetProgressIsEnabled(bool progressIsEnabled) {
            _progressIsEnabled = progressIsEnabled;
        }

        public void SetCancelIsEnabled(bool cancelIsEnabled) {
            this.BeginInvokeSafely(_ => SetCancelIsEnabledImpl(cancelIsEnabled));
        }

        private void SetCancelIsEnabledImpl(bool cancelIsEnabled) {
            _cancelIsEnabled = cancelIsEnabled;
            // Uses index 0 when cancel is allowed and 1 otherwise, following the key order set in
            // InitializeComponent.
            ultraPictureBoxAbort.Image = imageListAbort.Images[_cancelIsEnabled ? 0 : 1];
            ultraPictureBoxAbort.Refresh();
        }

        public void SetCalculationState(CalculationChangeState changeState) {
            this.BeginInvokeSafely(_ => SetCalculationStateImpl(changeState));
        }

        private void SetCalculationStateImpl(CalculationChangeState changeState) {
            // Stored before the Show methods run, because SetBackColor reads ChangeState.
            ChangeState = changeState;

            // The states fall into the same four groups as in GetBackColor; any other value
            // throws.
            switch (changeState) {
                case CalculationChangeState.Newly:
                case CalculationChangeState.Initialized:
                case CalculationChangeState.Paused:
                case CalculationChangeState.NeverStarted:
                    // This path resets ChangeState to Initialized, so Newly, Paused and
                    // NeverStarted end up stored as Initialized.
                    ShowNeverStartedState();
                    break;

                case CalculationChangeState.InProcess:
                case CalculationChangeState.Started:
                case CalculationChangeState.StartByMaster:
                    ShowStartedState(true);
                    break;

                // Both finished groups hide the progress row and keep the last calculation time;
                // only their colour, chosen in GetBackColor, differs.
                case CalculationChangeState.Complete:
                case CalculationChangeState.Success:
                    ShowCompletedState(false);
                    break;

                case CalculationChangeState.Error:
                case CalculationChangeState.Canceled:
                    ShowCompletedState(false);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("changeState");
            }

            // Refreshes the tooltip so that it matches the new state.
            SetToolTip((string) null);
        }

        public void SetCalculationTime(DateTime? time) {
            this.BeginInvokeSafely(x => x.SetCalculationTimeImpl(time));
        }

        public void SetCalculationText(string type) {
            this.BeginInvokeSafely(x => x.SetCalculationTextImpl(type));
        }

        private void SetCalculationTimeImpl(DateTime? time) {
            // "g" gives the current culture's short date plus short time; null clears the label.
            ultraLabelCalculationTime.Text = time.HasValue
                ? time.Value.ToString("g", CultureInfo.CurrentCulture)
                : string.Empty;
        }

        public void SetCalculationProgress(ProgressChange progressChange) {
            this.BeginInvokeSafely(x => x.SetCalculationProgressImpl(progressChange));
        }

        private void SetCalculationProgressImpl(ProgressChange progressChange) {
            // Clamps into 0..100 before assigning, so 150 becomes 100 and -5 becomes 0.
            int percent = progressChange.PercentProgress;
            ultraProgressBarCalculationProgress.Value = percent < MinimumProgress
                ? MinimumProgress
                : percent > MaximumProgress
                    ? MaximumProgress
                    : percent;

            // The status text is not always available
            if (progressChange.StateProgress != null) {
                // An empty string still reaches SetToolTip, as it does for the reset sent from
                // ShowStartedState.
                SetToolTip(progressChange.StateProgress);
            }
        }

        protected void ShowNeverStartedState() {
            ChangeState = CalculationChangeState.Initialized;
            ShowCompletedState(true);
        }

        /// <summary>
        /// The reset goes through the public SetCalculationProgress, so it is handed to
        /// BeginInvokeSafely rather than applied at once.
        /// </summary>
        private void ShowStartedState(bool resetProgress) {
            SetBackColor();

            if (resetProgress) {
                SetCalculationProgress(new ProgressChange(MinimumProgress, string.Empty));
            }

            SetRowsVisibility(true);
        }

        /// <summary>
        /// resetCalculationTime is true only when called from ShowNeverStartedState.
        /// </summary>
        private void ShowCompletedState(bool resetCalculationTime) {
            SetBackColor();

            if (resetCalculationTime) {
                SetCalculationTime(null);
            }

            SetRowsVisibility(false);
        }

        private void SetBackColor() {
            ultraPanelContent.Appearance.BackColor = GetBackColor(ChangeState, IsEnabled);
        }

        /// <summary>
        /// Maps state and enabled flag to a colour without touching any control; an unknown state
        /// throws.
        /// </summary>
        private static Color GetBackColor(CalculationChangeState changeState, bool isEnabled) {
            switch (changeState) {
                case CalculationChangeState.Newly:
                case CalculationChangeState.Initialized:
                case CalculationChangeState.Paused:
                case CalculationChangeState.NeverStarted:
                    return isEnabled
                        ? UndefinedColor
                        : DisabledUndefinedColor;

                case CalculationChangeState.InProcess:
                case CalculationChangeState.Started:
                case CalculationChangeState.StartByMaster:
                    return isEnabled
                        ? StartedColor
                        : DisabledStartedColor;

                case CalculationChangeState.Complete:
                case CalculationChangeState.Success:
                    return isEnabled
                        ? SuccessColor
                        : DisabledSuccessColor;

                case CalculationChangeState.Error:
                case CalculationChangeState.Canceled:
                    return isEnabled
                        ? ErrorColor
                        : DisabledErrorColor;

                default:
                    throw new ArgumentOutOfRangeException("changeState");
            }
        }

        protected void SetBorderColor(Color color) {
            BackColor = color;
        }

        /// <summary>
        /// true shows the abort icon and progress bar and hides the start icon and time label;
        /// false does the reverse. The table is suspended so it lays out once, after all four
        /// changes.
        /// </summary>
        private void SetRowsVisibility(bool startedRowIsVisible) {
            tableLayoutPanelCalculation.SuspendLayout();

            ultraPictureBoxStart.Visible = !startedRowIsVisible;
            ultraLabelCalculationTime.Visible = !startedRowIsVisible;

            ultraPictureBoxAbort.Visible = startedRowIsVisible;
            ultraProgressBarCalculationProgress.Visible = startedRowIsVisible && _progressIsEnabled;

            tableLayoutPanelCalculation.ResumeLayout();
        }

        private void SetCursor() {
            // The hand cursor is shown only while the control is enabled.
            Cursor = IsEnabled ? Cursors.Hand : DefaultCursor;
        }

        /// <summary>
        /// Sets the same text on the control and recursively on each descendant, so hovering
        /// anywhere over it shows the tooltip.
        /// </summary>
        protected void SetToolTip(Control control, string toolTipText) {
            ultraToolTipManager.GetUltraToolTip(control).ToolTipText = toolTipText;
            foreach (Control c in control.Controls) {
                SetToolTip(c, toolTipText);
            }
        }

        private static void SetPictureVisibility(UltraPictureBox pictureBox, bool isVisible) {
            pictureBox.Appearance.ImageAlpha = isVisible ? Alpha.Opaque : Alpha.Transparent;
        }

        /// <summary>
        /// components owns imageListAbort and ultraToolTipManager, which were created with it, so
        /// disposing it releases both.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private UltraPanel ultraPanelContent;
        private TableLayoutPanel tableLayoutPanelCalculation;
        private UltraProgressBar ultraProgressBarCalculationProgress;
        protected UltraLabel ultraLabelCalculationTime;
        private ImageList imageListAbort;
        private UltraPictureBox ultraPictureBoxStart;
        private UltraPictureBox ultraPictureBoxAbort;
        private UltraToolTipManager ultraToolTipManager;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (CalculationControlBase));
            this.ultraPanelContent = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanelCalculation = new System.Windows.Forms.TableLayoutPanel();
            this.ultraProgressBarCalculationProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraLabelCalculationTime = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBoxStart = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBoxAbort = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.imageListAbort = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraPanelContent.ClientArea.SuspendLayout();
            this.ultraPanelContent.SuspendLayout();
            this.tableLayoutPanelCalculation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelContent
            // 
            this.ultraPanelContent.AutoSize = true;
            this.ultraPanelContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // ultraPanelContent.ClientArea
            // 
            this.ultraPanelContent.ClientArea.Controls.Add(this.tableLayoutPanelCalculation);
            this.ultraPanelContent.Location = new System.Drawing.Point(8, 8);
            this.ultraPanelContent.Margin = new System.Windows.Forms.Padding(10, 10, 8, 8);
            this.ultraPanelContent.Name = "ultraPanelContent";
            this.ultraPanelContent.Size = new System.Drawing.Size(280, 88);
            this.ultraPanelContent.TabIndex = 0;
            // 
            // tableLayoutPanelCalculation
            // 
            this.tableLayoutPanelCalculation.AutoSize = true;
            this.tableLayoutPanelCalculation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelCalculation.ColumnCount = 2;
            this.tableLayoutPanelCalculation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCalculation.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 244F));
            this.tableLayoutPanelCalculation.Controls.Add(this.ultraProgressBarCalculationProgress, 1, 1);
            this.tableLayoutPanelCalculation.Controls.Add(this.ultraLabelCalculationTime, 1, 0);
            this.tableLayoutPanelCalculation.Controls.Add(this.ultraPictureBoxStart, 0, 0);
            this.tableLayoutPanelCalculation.Controls.Add(this.ultraPictureBoxAbort, 0, 1);
            this.tableLayoutPanelCalculation.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCalculation.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelCalculation.Name = "tableLayoutPanelCalculation";
            this.tableLayoutPanelCalculation.RowCount = 2;
            this.tableLayoutPanelCalculation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCalculation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCalculation.Size = new System.Drawing.Size(276, 84);
            this.tableLayoutPanelCalculation.TabIndex = 1;
            // 
            // ultraProgressBarCalculationProgress
            // 
            this.ultraProgressBarCalculationProgress.BorderStyle =
                Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraProgressBarCalculationProgress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraProgressBarCalculationProgress.Location = new System.Drawing.Point(40, 49);
            this.ultraProgressBarCalculationProgress.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ultraProgressBarCalculationProgress.Name = "ultraProgressBarCalculationProgress";
            this.ultraProgressBarCalculationProgress.Size = new System.Drawing.Size(228, 28);
            this.ultraProgressBarCalculationProgress.TabIndex = 3;
            this.ultraProgressBarCalculationProgress.Text = "[Formatted]";
            this.ultraProgressBarCalculationProgress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabelCalculationTime
            // 
            this.ultraLabelCalculationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelCalculationTime.Appearance = appearance1;
            this.ultraLabelCalculationTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabelCalculationTime.Location = new System.Drawing.Point(40, 7);
            this.ultraLabelCalculationTime.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.ultraLabelCalculationTime.Name = "ultraLabelCalculationTime";
            this.ultraLabelCalculationTime.Size = new System.Drawing.Size(228, 28);
            this.ultraLabelCalculationTime.TabIndex = 6;
            // 
            // ultraPictureBoxStart
            // 
            this.ultraPictureBoxStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraPictureBoxStart.AutoSize = true;
            this.ultraPictureBoxStart.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxStart.Image = ((object) (resources.GetObject("ultraPictureBoxStart.Image")));
            this.ultraPictureBoxStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraPictureBoxStart.Location = new System.Drawing.Point(12, 13);
            this.ultraPictureBoxStart.Margin = new System.Windows.Forms.Padding(12, 12, 4, 11);
            this.ultraPictureBoxStart.Name = "ultraPictureBoxStart";
            this.ultraPictureBoxStart.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBoxStart.Size = new System.Drawing.Size(16, 16);
            this.ultraPictureBoxStart.TabIndex = 7;
            // 
            // ultraPictureBoxAbort
            // 
            this.ultraPictureBoxAbort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraPictureBoxAbort.AutoSize = true;
            this.ultraPictureBoxAbort.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxAbort.Image = ((object) (resources.GetObject("ultraPictureBoxAbort.Image")));
            this.ultraPictureBoxAbort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraPictureBoxAbort.Location = new System.Drawing.Point(12, 55);
            this.ultraPictureBoxAbort.Margin = new System.Windows.Forms.Padding(12, 12, 4, 11);
            this.ultraPictureBoxAbort.Name = "ultraPictureBoxAbort";
            this.ultraPictureBoxAbort.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.ultraPictureBoxAbort.Size = new System.Drawing.Size(16, 16);
            this.ultraPictureBoxAbort.TabIndex = 8;
            // 
            // imageListAbort
            // 
            this.imageListAbort.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListAbort.ImageStream")));
            this.imageListAbort.TransparentColor = System.Drawing.Color.White;
            this.imageListAbort.Images.SetKeyName(0, "Delete Cross Grey.ico");
            this.imageListAbort.Images.SetKeyName(1, "Blank.ico");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // CalculationControlBase
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ultraPanelContent);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CalculationControlBase";
            this.Size = new System.Drawing.Size(197, 69);
            this.ultraPanelContent.ClientArea.ResumeLayout(false);
            this.ultraPanelContent.ClientArea.PerformLayout();
            this.ultraPanelContent.ResumeLayout(false);
            this.ultraPanelContent.PerformLayout();
            this.tableLayoutPanelCalculation.ResumeLayout(false);
            this.tableLayoutPanelCalculation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
