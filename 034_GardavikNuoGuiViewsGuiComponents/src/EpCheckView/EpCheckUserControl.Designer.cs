namespace Gardavik.NuoGui.Views.GuiComponents.EpCheckView
{
    partial class EpCheckUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Library.InheritedControls.DoubleBufferedTableLayoutPanel tblEPCheck;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picAgencyMinistryInteriorAndKingdomRelations;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picEPCheck;
        private Infragistics.Win.Misc.UltraLabel lblContext;
        private System.Windows.Forms.LinkLabel lnkAgency;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picError;
        private Infragistics.Win.Misc.UltraLabel lblError;
        private Infragistics.Win.Misc.UltraButton btnOpen;
        private Infragistics.Win.Misc.UltraButton btnSaveAs;
        private Library.InheritedControls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private System.Windows.Forms.ImageList imageList;
        private Library.InheritedControls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel2;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpCheckUserControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tblEPCheck = new Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblContext = new Infragistics.Win.Misc.UltraLabel();
            this.picAgencyMinistryInteriorAndKingdomRelations = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lnkAgency = new System.Windows.Forms.LinkLabel();
            this.lblError = new Infragistics.Win.Misc.UltraLabel();
            this.picError = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.picEPCheck = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.doubleBufferedTableLayoutPanel1 = new Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.btnOpen = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.doubleBufferedTableLayoutPanel2 = new Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.btnSaveAs = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblEPCheck.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblEPCheck
            // 
            resources.ApplyResources(this.tblEPCheck, "tblEPCheck");
            this.tblEPCheck.Controls.Add(this.doubleBufferedTableLayoutPanel2, 1, 5);
            this.tblEPCheck.Controls.Add(this.doubleBufferedTableLayoutPanel1, 1, 4);
            this.tblEPCheck.Controls.Add(this.lblError, 1, 3);
            this.tblEPCheck.Controls.Add(this.picError, 0, 3);
            this.tblEPCheck.Controls.Add(this.lblContext, 1, 1);
            this.tblEPCheck.Controls.Add(this.picEPCheck, 0, 1);
            this.tblEPCheck.Controls.Add(this.picAgencyMinistryInteriorAndKingdomRelations, 0, 0);
            this.tblEPCheck.Controls.Add(this.lnkAgency, 1, 2);
            this.tblEPCheck.Name = "tblEPCheck";
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.btnSaveAs, 1, 0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            // 
            // btnSaveAs
            // 
            appearance2.Image = "Save_32x32-32.png";
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.btnSaveAs.Appearance = appearance2;
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.ImageList = this.imageList;
            this.btnSaveAs.ImageSize = new System.Drawing.Size(32, 32);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Click += new System.EventHandler(this.BtnSaveAsClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Open_32x32-32.png");
            this.imageList.Images.SetKeyName(1, "Save_32x32-32.png");
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.btnOpen, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            // 
            // btnOpen
            // 
            appearance3.Image = "Open_32x32-32.png";
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.btnOpen.Appearance = appearance3;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.ImageList = this.imageList;
            this.btnOpen.ImageSize = new System.Drawing.Size(32, 32);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.BtnOpenClick);
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            this.lblError.Padding = new System.Drawing.Size(20, 20);
            // 
            // picError
            // 
            this.picError.AllowDrop = true;
            resources.ApplyResources(this.picError, "picError");
            this.picError.BorderShadowColor = System.Drawing.Color.Empty;
            this.picError.Image = resources.GetObject("picError.Image");
            this.picError.Name = "picError";
            // 
            // lblContext
            // 
            resources.ApplyResources(this.lblContext, "lblContext");
            this.lblContext.Name = "lblContext";
            this.lblContext.Padding = new System.Drawing.Size(20, 20);
            // 
            // picEPCheck
            // 
            this.picEPCheck.AllowDrop = true;
            resources.ApplyResources(this.picEPCheck, "picEPCheck");
            this.picEPCheck.BorderShadowColor = System.Drawing.Color.Empty;
            this.picEPCheck.Image = resources.GetObject("picEPCheck.Image");
            this.picEPCheck.Name = "picEPCheck";
            this.tblEPCheck.SetRowSpan(this.picEPCheck, 2);
            // 
            // picAgencyMinistryInteriorAndKingdomRelations
            // 
            this.picAgencyMinistryInteriorAndKingdomRelations.AllowDrop = true;
            resources.ApplyResources(this.picAgencyMinistryInteriorAndKingdomRelations, "picAgencyMinistryInteriorAndKingdomRelations");
            this.picAgencyMinistryInteriorAndKingdomRelations.BorderShadowColor = System.Drawing.Color.Empty;
            this.tblEPCheck.SetColumnSpan(this.picAgencyMinistryInteriorAndKingdomRelations, 2);
            this.picAgencyMinistryInteriorAndKingdomRelations.Image = resources.GetObject("picAgencyMinistryInteriorAndKingdomRelations.Image");
            this.picAgencyMinistryInteriorAndKingdomRelations.Name = "picAgencyMinistryInteriorAndKingdomRelations";
            // 
            // lnkAgency
            // 
            resources.ApplyResources(this.lnkAgency, "lnkAgency");
            this.lnkAgency.LinkVisited = true;
            this.lnkAgency.Name = "lnkAgency";
            this.lnkAgency.TabStop = true;
            this.lnkAgency.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkAgencyLinkClicked);
            // 
            // EpCheckUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tblEPCheck);
            this.Name = "EpCheckUserControl";
            this.Title = Gardavik.NuoGui.Views.GuiComponents.EpCheckView.EpCheckUserControlResources.EpCheckUserControl_EPCheck;
            this.Load += new System.EventHandler(this.EpCheckUserControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblEPCheck.ResumeLayout(false);
            this.tblEPCheck.PerformLayout();
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
