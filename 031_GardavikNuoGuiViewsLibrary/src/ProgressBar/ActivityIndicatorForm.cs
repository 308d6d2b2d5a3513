/*
 * A small tool window with no control box and no taskbar entry, showing a label above an activity
 * indicator. The constructor makes the form that is active at that moment its owner and centres on
 * it. When no form is active it centres on the screen. It then starts the indicator's animation
 * but leaves the indicator hidden. ActivityText reads and writes the label.
 */
namespace Gardavik.NuoGui.Views.Library.ProgressBar
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraActivityIndicator;


    public class ActivityIndicatorForm : Form
    {
        private IContainer components;
        private UltraActivityIndicator ultraActivityIndicator;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraLabel lblText;

        public ActivityIndicatorForm()
        {
            this.InitializeComponent();

            if (Form.ActiveForm != null)
            {
                this.Owner             = Form.ActiveForm;
                this.StartPosition     = FormStartPosition.Manual;
                // Centring: for an active form at X 100 that is 800 wide and this form 200 wide, X
                // = 100 + 400 - 100 = 400. Y is worked out the same way from the heights.
                this.Location          = new Point(Form.ActiveForm.Location.X + Form.ActiveForm.Width / 2 - this.Width / 2, Form.ActiveForm.Location.Y + Form.ActiveForm.Height / 2 - this.Height / 2);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            this.ultraActivityIndicator.Visible          = false;
            this.ultraActivityIndicator.AnimationEnabled = true;
            this.ultraActivityIndicator.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region INTERFACE

        public string ActivityText
        {
            get { return this.lblText.Text; }
            set { this.lblText.Text = value; }
        }

        #endregion

        #region DESIGNER

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivityIndicatorForm));
            this.ultraActivityIndicator = new UltraActivityIndicator();
            this.tableLayoutPanel1      = new TableLayoutPanel();
            this.lblText                = new UltraLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // ultraActivityIndicator
            resources.ApplyResources(this.ultraActivityIndicator, "ultraActivityIndicator");
            this.ultraActivityIndicator.AnimationSpeed   = 10;
            this.ultraActivityIndicator.CausesValidation = true;
            this.ultraActivityIndicator.Name             = "ultraActivityIndicator";
            this.ultraActivityIndicator.TabStop          = true;

            // tableLayoutPanel1
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraActivityIndicator, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblText, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            // lblText
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";

            // ActivityIndicatorForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode   = AutoScaleMode.Font;
            this.ControlBox      = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name            = "ActivityIndicatorForm";
            this.ShowIcon        = false;
            this.ShowInTaskbar   = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
