/*
 * A progress dialog made of a caption label, a progress bar and an optional Cancel button. The
 * properties pass straight through to those controls. The Cancel button only raises
 * CancelRequested. Closing is guarded by a flag: the FormClosing handler refuses closes the user
 * starts until ForceClose or the Cancel button sets that flag. On Load the form centres on its
 * Owner, if it has one.
 */
namespace Gardavik.NuoGui.Views.Library.ProgressBar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinProgressBar;


    public class ProgressBarForm : Form
    {
        /// <summary>
        /// Stays false until ForceClose or a Cancel click sets it. While it is false, every close
        /// with reason UserClosing is cancelled.
        /// </summary>
        private bool _forceClose;
        private IContainer components;
        private UltraProgressBar ultraProgressBar1;
        private UltraLabel lblCaption;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraButton btnCancel;

        #region CONSTRUCTORS

        /// <summary>
        ///     Creates an empty <see cref="ProgressBarForm" />.
        /// </summary>
        public ProgressBarForm()
            : this("")
        {
        }

        /// <summary>
        ///     Creates a <see cref="ProgressBarForm" /> with the given
        ///     <see cref="Caption" />.
        /// </summary>
        /// <param name="caption"></param>
        public ProgressBarForm(string caption)
            : this(caption, 0)
        {
        }

        /// <summary>
        ///     Creates a <see cref="ProgressBarForm" /> with the given
        ///     <see cref="Caption" /> and the given <see cref="Percentage" />.
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="percentage"></param>
        public ProgressBarForm(string caption, int percentage)
            : this(caption, percentage, true)
        {
        }

        /// <summary>
        ///     Creates a <see cref="ProgressBarForm" /> with the given
        ///     <see cref="Caption" />, the given <see cref="Percentage" />
        ///     and the given <see cref="AllowCancel" />.
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="percentage"></param>
        /// <param name="allowCancel"></param>
        public ProgressBarForm(string caption, int percentage, bool allowCancel)
        {
            this.InitializeComponent();

            this.Caption     = caption;
            this.Percentage  = percentage;
            // AllowCancel only shows or hides the button. The shorter constructors chain here with
            // caption "", 0 percent and cancel allowed.
            this.AllowCancel = allowCancel;
        }

        #endregion

        #region INTERFACE

        public string Caption
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        public int Percentage
        {
            get { return this.ultraProgressBar1.Value; }
            // The value goes to the progress bar as it is, with no clamping here.
            set { this.ultraProgressBar1.Value = value; }
        }

        public bool AllowCancel
        {
            get
            {
                return this.btnCancel.Visible;
            }

            set
            {
                this.btnCancel.Visible = value;
            }
        }

        public void ForceClose()
        {
            _forceClose = true;
            // The flag must be set before Close so that the FormClosing handler lets this close
            // through.
            this.Close();
        }

        /// <summary>
        ///     This method is obsolete. Use <see cref="Caption" /> instead.
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaption(string caption)
        {
            this.Caption = caption;
        }

        /// <summary>
        ///     This method is obsolete. Use <see cref="Percentage" /> instead.
        /// </summary>
        /// <param name="percentage"></param>
        public void SetPercentage(int percentage)
        {
            this.Percentage = percentage;
        }

        #endregion

        #region EVENTS

        public event EventHandler<EventArgs> CancelRequested;

        protected virtual void OnCancelRequested(EventArgs eventArgs)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            EventHandler<EventArgs> handler = this.CancelRequested;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        #region EVENT HANDLERS

        private void BtnCancelOnClick(object sender, EventArgs e)
        {
            // The flag is set first so that a close after this click passes the FormClosing check.
            // The handler does not close the form itself. Escape can reach it too, because the
            // form's CancelButton is this button.
            _forceClose = true;
            this.OnCancelRequested(EventArgs.Empty);
        }

        private void ProgressBarFormOnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes the user starts are refused, and only while the flag is clear. Closes
            // for other reasons, such as the application exiting, are never blocked here.
            e.Cancel = !_forceClose && e.CloseReason == CloseReason.UserClosing;
        }

        private void LblCaptionOnClick(object sender, EventArgs e)
        {
        }

        private void ProgressBarFormOnLoad(object sender, EventArgs e)
        {
            if (this.Owner != null)
            {
                // Centring runs once, at Load: an owner at Y 50 that is 600 tall, with this form
                // 100 tall, gives Y = 50 + 300 - 50 = 300. If the owner moves later, the form is
                // not moved again.
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width / 2 - this.Width / 2, this.Owner.Location.Y + this.Owner.Height / 2 - this.Height / 2);
            }
        }

        #endregion

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressBarForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraProgressBar1 = new UltraProgressBar();
            this.lblCaption        = new UltraLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnCancel         = new UltraButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // ultraProgressBar1
            resources.ApplyResources(this.ultraProgressBar1, "ultraProgressBar1");
            this.ultraProgressBar1.Name = "ultraProgressBar1";

            // lblCaption
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.lblCaption.Appearance = appearance1;
            this.tableLayoutPanel1.SetColumnSpan(this.lblCaption, 2);
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name     = "lblCaption";
            this.lblCaption.WrapText = false;
            this.lblCaption.Click   += this.LblCaptionOnClick;

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraProgressBar1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCaption, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Abort;
            this.btnCancel.Name         = "btnCancel";
            this.btnCancel.Click       += this.BtnCancelOnClick;

            // ProgressBarForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode   = AutoScaleMode.Font;
            this.CancelButton    = this.btnCancel;
            this.ControlBox      = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name            = "ProgressBarForm";
            this.ShowIcon        = false;
            this.ShowInTaskbar   = false;
            this.FormClosing    += this.ProgressBarFormOnFormClosing;
            this.Load           += this.ProgressBarFormOnLoad;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
