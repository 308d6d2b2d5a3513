/*
 * Shows a modal dialog for editing four shading values, keeping them in meters in the data but in
 * millimeters in the numeric editors. The constructor creates a ShadingParameterPresenter before
 * InitializeComponent runs, so the editors do not yet exist at that point. SetParameters fills the
 * editors from a parameters object by multiplying by 1000. GetParameters divides by 1000 and
 * writes the results back into the object it is given. AskUser shows the form owned by the stored
 * parent window.
 */
using System.Windows.Forms;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.Presenters.Library.OgreCadDialogs;
using Gardavik.NuoGui.Views.Library.Properties;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
    public class ShadingParameterDialog : FormBase, IShadingParameterDialog
    {
        // Internals
        private const int MetersToMillimeters = 1000;

        // Fields
        private readonly IWin32Window _parent;

        // Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// These editors are double-typed with the input mask "{double:-6.0}". numLength starts at
        /// 1 until SetParameters replaces it.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor numLength;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor numHorOffset;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor numVerOffsetBegin;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor numVerOffsetEnd;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox shadingPictureBox;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;
        private System.Windows.Forms.HelpProvider helpProvider1;

        // Constructors
        public ShadingParameterDialog(IWin32Window parent, ShadingParameters parameters)
        {
            // Set fields
            _parent = parent;

            // Set presenter
            Presenter = new ShadingParameterPresenter(this, parameters);

            // UI
            InitializeComponent();
            // The image is assigned here because shadingPictureBox exists only after
            // InitializeComponent.
            shadingPictureBox.Image = Resources.popup_luifel;
        }

        /// <summary>
        /// Passes null parameters on to the presenter.
        /// </summary>
        public ShadingParameterDialog(IWin32Window parent)
            : this(parent, null)
        {
        }

        // Public methods
        public bool AskUser()
        {
            // Returns true only when the dialog closes with DialogResult.OK, from btnOk or Enter
            // through AcceptButton. Cancel, Escape or closing the window gives false.
            return ShowDialog(_parent) == DialogResult.OK;
        }

        public ShadingParameterPresenter GetPresenter()
        {
            // The constructor assigns a ShadingParameterPresenter, so this cast holds while
            // Presenter keeps that object.
            return (ShadingParameterPresenter)Presenter;
        }

        public void SetParameters(ShadingParameters parameters)
        {
            // Each value is converted from meters to millimeters, so a Length of 2.5 becomes 2500
            // in the editor.
            numLength.Value = MetersToMillimeters * parameters.Length.Data;
            numHorOffset.Value = MetersToMillimeters * parameters.HorizontalOffset.Data;
            numVerOffsetBegin.Value = MetersToMillimeters * parameters.VerticalOffsetBegin.Data;
            numVerOffsetEnd.Value = MetersToMillimeters * parameters.VerticalOffsetEnd.Data;
        }

        public void GetParameters(ShadingParameters parameters)
        {
            // Value is cast to double to match NumericType.Double, so 1500 mm becomes a Length of
            // 1.5. The results go into the caller's object.
            parameters.Length.Data = (double)numLength.Value / MetersToMillimeters;
            parameters.HorizontalOffset.Data = (double)numHorOffset.Value / MetersToMillimeters;
            parameters.VerticalOffsetBegin.Data = (double)numVerOffsetBegin.Value / MetersToMillimeters;
            parameters.VerticalOffsetEnd.Data = (double)numVerOffsetEnd.Value / MetersToMillimeters;
        }

        // Designer code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShadingParameterDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.numLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numHorOffset = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numVerOffsetBegin = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numVerOffsetEnd = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.shadingPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerOffsetBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerOffsetEnd)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numLength, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.numHorOffset, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.numVerOffsetBegin, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.numVerOffsetEnd, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel6, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel7, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel8, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.shadingPictureBox, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel9, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel10, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel11, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabel12, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Name = "ultraLabel1";
            this.helpProvider1.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Name = "ultraLabel2";
            this.helpProvider1.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.Name = "ultraLabel3";
            this.helpProvider1.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Name = "ultraLabel4";
            this.helpProvider1.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
            // 
            // numLength
            // 
            resources.ApplyResources(this.numLength, "numLength");
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.numLength.Appearance = appearance5;
            this.helpProvider1.SetHelpKeyword(this.numLength, resources.GetString("numLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numLength.HelpNavigator"))));
            this.numLength.MaskInput = "{double:-6.0}";
            this.numLength.Name = "numLength";
            this.numLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numLength, ((bool)(resources.GetObject("numLength.ShowHelp"))));
            this.numLength.Value = 1D;
            // 
            // numHorOffset
            // 
            resources.ApplyResources(this.numHorOffset, "numHorOffset");
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.numHorOffset.Appearance = appearance6;
            this.helpProvider1.SetHelpKeyword(this.numHorOffset, resources.GetString("numHorOffset.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numHorOffset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numHorOffset.HelpNavigator"))));
            this.numHorOffset.MaskInput = "{double:-6.0}";
            this.numHorOffset.Name = "numHorOffset";
            this.numHorOffset.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numHorOffset.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numHorOffset, ((bool)(resources.GetObject("numHorOffset.ShowHelp"))));
            // 
            // numVerOffsetBegin
            // 
            resources.ApplyResources(this.numVerOffsetBegin, "numVerOffsetBegin");
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.numVerOffsetBegin.Appearance = appearance7;
            this.helpProvider1.SetHelpKeyword(this.numVerOffsetBegin, resources.GetString("numVerOffsetBegin.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numVerOffsetBegin, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numVerOffsetBegin.HelpNavigator"))));
            this.numVerOffsetBegin.MaskInput = "{double:-6.0}";
            this.numVerOffsetBegin.Name = "numVerOffsetBegin";
            this.numVerOffsetBegin.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numVerOffsetBegin.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numVerOffsetBegin, ((bool)(resources.GetObject("numVerOffsetBegin.ShowHelp"))));
            // 
            // numVerOffsetEnd
            // 
            resources.ApplyResources(this.numVerOffsetEnd, "numVerOffsetEnd");
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.numVerOffsetEnd.Appearance = appearance8;
            this.helpProvider1.SetHelpKeyword(this.numVerOffsetEnd, resources.GetString("numVerOffsetEnd.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numVerOffsetEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numVerOffsetEnd.HelpNavigator"))));
            this.numVerOffsetEnd.MaskInput = "{double:-6.0}";
            this.numVerOffsetEnd.Name = "numVerOffsetEnd";
            this.numVerOffsetEnd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numVerOffsetEnd.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numVerOffsetEnd, ((bool)(resources.GetObject("numVerOffsetEnd.ShowHelp"))));
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.Name = "ultraLabel5";
            this.helpProvider1.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.ultraLabel6.Appearance = appearance10;
            this.ultraLabel6.Name = "ultraLabel6";
            this.helpProvider1.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            this.ultraLabel7.Appearance = appearance11;
            this.ultraLabel7.Name = "ultraLabel7";
            this.helpProvider1.SetShowHelp(this.ultraLabel7, ((bool)(resources.GetObject("ultraLabel7.ShowHelp"))));
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            this.ultraLabel8.Appearance = appearance12;
            this.ultraLabel8.Name = "ultraLabel8";
            this.helpProvider1.SetShowHelp(this.ultraLabel8, ((bool)(resources.GetObject("ultraLabel8.ShowHelp"))));
            // 
            // shadingPictureBox
            // 
            this.shadingPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.shadingPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            resources.ApplyResources(this.shadingPictureBox, "shadingPictureBox");
            this.shadingPictureBox.Name = "shadingPictureBox";
            this.tableLayoutPanel1.SetRowSpan(this.shadingPictureBox, 5);
            this.helpProvider1.SetShowHelp(this.shadingPictureBox, ((bool)(resources.GetObject("shadingPictureBox.ShowHelp"))));
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            resources.ApplyResources(appearance13, "appearance13");
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            appearance13.ForceApplyResources = "FontData|";
            this.ultraLabel9.Appearance = appearance13;
            this.ultraLabel9.Name = "ultraLabel9";
            this.helpProvider1.SetShowHelp(this.ultraLabel9, ((bool)(resources.GetObject("ultraLabel9.ShowHelp"))));
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            resources.ApplyResources(appearance14, "appearance14");
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            appearance14.ForceApplyResources = "FontData|";
            this.ultraLabel10.Appearance = appearance14;
            this.ultraLabel10.Name = "ultraLabel10";
            this.helpProvider1.SetShowHelp(this.ultraLabel10, ((bool)(resources.GetObject("ultraLabel10.ShowHelp"))));
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            resources.ApplyResources(appearance15, "appearance15");
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            appearance15.ForceApplyResources = "FontData|";
            this.ultraLabel11.Appearance = appearance15;
            this.ultraLabel11.Name = "ultraLabel11";
            this.helpProvider1.SetShowHelp(this.ultraLabel11, ((bool)(resources.GetObject("ultraLabel11.ShowHelp"))));
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            resources.ApplyResources(appearance16, "appearance16");
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            appearance16.ForceApplyResources = "FontData|";
            this.ultraLabel12.Appearance = appearance16;
            this.ultraLabel12.Name = "ultraLabel12";
            this.helpProvider1.SetShowHelp(this.ultraLabel12, ((bool)(resources.GetObject("ultraLabel12.ShowHelp"))));
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 5);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpKeyword(this.btnOk, resources.GetString("btnOk.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOk.HelpNavigator"))));
            this.btnOk.Name = "btnOk";
            this.helpProvider1.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ShadingParameterDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ShadingParameterDialog";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHorOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerOffsetBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerOffsetEnd)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
