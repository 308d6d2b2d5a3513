namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    partial class UctrlWizardStep1SelectFiles
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep1SelectFiles));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.pnlErrorInfo = new Infragistics.Win.Misc.UltraPanel();
            this.pboxFileStatus = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblFileStatus = new Infragistics.Win.Misc.UltraLabel();
            this.grdStatusInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtFilename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btnBrowse = new Infragistics.Win.Misc.UltraButton();
            this.linkLabelBIMHelp = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pnlErrorInfo.ClientArea.SuspendLayout();
            this.pnlErrorInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // pnlErrorInfo
            // 
            resources.ApplyResources(this.pnlErrorInfo, "pnlErrorInfo");
            //
            // pnlErrorInfo.ClientArea
            // 
            resources.ApplyResources(this.pnlErrorInfo.ClientArea, "pnlErrorInfo.ClientArea");
            this.pnlErrorInfo.ClientArea.Controls.Add(this.pboxFileStatus);
            this.pnlErrorInfo.ClientArea.Controls.Add(this.lblFileStatus);
            this.pnlErrorInfo.ClientArea.Controls.Add(this.grdStatusInfo);
            this.helpProvider1.SetHelpKeyword(this.pnlErrorInfo.ClientArea, resources.GetString("pnlErrorInfo.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlErrorInfo.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlErrorInfo.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlErrorInfo.ClientArea, resources.GetString("pnlErrorInfo.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlErrorInfo.ClientArea, ((bool)(resources.GetObject("pnlErrorInfo.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlErrorInfo, resources.GetString("pnlErrorInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlErrorInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlErrorInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlErrorInfo, resources.GetString("pnlErrorInfo.HelpString"));
            this.pnlErrorInfo.Name = "pnlErrorInfo";
            this.helpProvider1.SetShowHelp(this.pnlErrorInfo, ((bool)(resources.GetObject("pnlErrorInfo.ShowHelp"))));
            // 
            // pboxFileStatus
            // 
            resources.ApplyResources(this.pboxFileStatus, "pboxFileStatus");
            this.pboxFileStatus.BorderShadowColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.pboxFileStatus, resources.GetString("pboxFileStatus.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pboxFileStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pboxFileStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pboxFileStatus, resources.GetString("pboxFileStatus.HelpString"));
            this.pboxFileStatus.Image = resources.GetObject("pboxFileStatus.Image");
            this.pboxFileStatus.Name = "pboxFileStatus";
            this.helpProvider1.SetShowHelp(this.pboxFileStatus, ((bool)(resources.GetObject("pboxFileStatus.ShowHelp"))));
            // 
            // lblFileStatus
            // 
            resources.ApplyResources(this.lblFileStatus, "lblFileStatus");
            this.helpProvider1.SetHelpKeyword(this.lblFileStatus, resources.GetString("lblFileStatus.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFileStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFileStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFileStatus, resources.GetString("lblFileStatus.HelpString"));
            this.lblFileStatus.Name = "lblFileStatus";
            this.helpProvider1.SetShowHelp(this.lblFileStatus, ((bool)(resources.GetObject("lblFileStatus.ShowHelp"))));
            // 
            // grdStatusInfo
            // 
            resources.ApplyResources(this.grdStatusInfo, "grdStatusInfo");
            this.grdStatusInfo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdStatusInfo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdStatusInfo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdStatusInfo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdStatusInfo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdStatusInfo.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.helpProvider1.SetHelpKeyword(this.grdStatusInfo, resources.GetString("grdStatusInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdStatusInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdStatusInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.grdStatusInfo, resources.GetString("grdStatusInfo.HelpString"));
            this.grdStatusInfo.Name = "grdStatusInfo";
            this.helpProvider1.SetShowHelp(this.grdStatusInfo, ((bool)(resources.GetObject("grdStatusInfo.ShowHelp"))));
            // 
            // txtFilename
            // 
            resources.ApplyResources(this.txtFilename, "txtFilename");
            this.helpProvider1.SetHelpKeyword(this.txtFilename, resources.GetString("txtFilename.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtFilename, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtFilename.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtFilename, resources.GetString("txtFilename.HelpString"));
            this.txtFilename.Name = "txtFilename";
            this.helpProvider1.SetShowHelp(this.txtFilename, ((bool)(resources.GetObject("txtFilename.ShowHelp"))));
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.helpProvider1.SetHelpKeyword(this.btnBrowse, resources.GetString("btnBrowse.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnBrowse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnBrowse.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnBrowse, resources.GetString("btnBrowse.HelpString"));
            this.btnBrowse.Name = "btnBrowse";
            this.helpProvider1.SetShowHelp(this.btnBrowse, ((bool)(resources.GetObject("btnBrowse.ShowHelp"))));
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
            // 
            // linkLabelBIMHelp
            // 
            resources.ApplyResources(this.linkLabelBIMHelp, "linkLabelBIMHelp");
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance1.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance1.FontData.Name = resources.GetString("resource.Name");
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance1.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance1.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance1, "appearance1");
            this.linkLabelBIMHelp.Appearance = appearance1;
            this.helpProvider1.SetHelpKeyword(this.linkLabelBIMHelp, resources.GetString("linkLabelBIMHelp.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.linkLabelBIMHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("linkLabelBIMHelp.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.linkLabelBIMHelp, resources.GetString("linkLabelBIMHelp.HelpString"));
            this.linkLabelBIMHelp.Name = "linkLabelBIMHelp";
            this.helpProvider1.SetShowHelp(this.linkLabelBIMHelp, ((bool)(resources.GetObject("linkLabelBIMHelp.ShowHelp"))));
            this.linkLabelBIMHelp.TabStop = true;
            // 
            // UctrlWizardStep1SelectFiles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBIMHelp);
            this.Controls.Add(this.pnlErrorInfo);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilename);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "UctrlWizardStep1SelectFiles";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlErrorInfo.ClientArea.ResumeLayout(false);
            this.pnlErrorInfo.ClientArea.PerformLayout();
            this.pnlErrorInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFilename;
        private Infragistics.Win.Misc.UltraButton btnBrowse;
        private Infragistics.Win.Misc.UltraPanel pnlErrorInfo;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdStatusInfo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pboxFileStatus;
        private Infragistics.Win.Misc.UltraLabel lblFileStatus;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linkLabelBIMHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;

    }
}
