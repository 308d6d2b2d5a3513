namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    partial class UctrlWizardStep2Check
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep2Check));
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.pnlStatus = new Infragistics.Win.Misc.UltraPanel();
            this.grdStatusInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblLog = new System.Windows.Forms.LinkLabel();
            this.pboxFileStatus = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblFileStatus = new Infragistics.Win.Misc.UltraLabel();
            this.txtFilename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pnlStatus.ClientArea.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // pnlStatus
            // 
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            //
            // pnlStatus.ClientArea
            // 
            this.pnlStatus.ClientArea.Controls.Add(this.grdStatusInfo);
            this.pnlStatus.ClientArea.Controls.Add(this.lblLog);
            this.pnlStatus.ClientArea.Controls.Add(this.pboxFileStatus);
            this.pnlStatus.ClientArea.Controls.Add(this.lblFileStatus);
            this.pnlStatus.Name = "pnlStatus";
            // 
            // grdStatusInfo
            // 
            resources.ApplyResources(this.grdStatusInfo, "grdStatusInfo");
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Appearance = appearance21;
            this.grdStatusInfo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdStatusInfo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdStatusInfo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdStatusInfo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdStatusInfo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.CellAppearance = appearance16;
            this.grdStatusInfo.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            resources.ApplyResources(appearance18, "appearance18");
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            appearance18.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.grdStatusInfo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdStatusInfo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.RowAppearance = appearance19;
            this.grdStatusInfo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdStatusInfo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdStatusInfo.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdStatusInfo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.grdStatusInfo.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.grdStatusInfo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdStatusInfo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdStatusInfo.Name = "grdStatusInfo";
            //
            // lblLog
            //
            resources.ApplyResources(this.lblLog, "lblLog");
            this.lblLog.Name = "lblLog";
            this.lblLog.TabStop = true;
            // 
            // pboxFileStatus
            // 
            this.pboxFileStatus.BorderShadowColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.pboxFileStatus, resources.GetString("pboxFileStatus.HelpKeyword"));
            this.pboxFileStatus.Image = resources.GetObject("pboxFileStatus.Image");
            resources.ApplyResources(this.pboxFileStatus, "pboxFileStatus");
            this.pboxFileStatus.Name = "pboxFileStatus";
            this.helpProvider1.SetShowHelp(this.pboxFileStatus, ((bool)(resources.GetObject("pboxFileStatus.ShowHelp"))));
            // 
            // lblFileStatus
            // 
            resources.ApplyResources(this.lblFileStatus, "lblFileStatus");
            this.helpProvider1.SetHelpKeyword(this.lblFileStatus, resources.GetString("lblFileStatus.HelpKeyword"));
            this.lblFileStatus.Name = "lblFileStatus";
            this.helpProvider1.SetShowHelp(this.lblFileStatus, ((bool)(resources.GetObject("lblFileStatus.ShowHelp"))));
            // 
            // txtFilename
            // 
            resources.ApplyResources(this.txtFilename, "txtFilename");
            this.txtFilename.Name = "txtFilename";
            // 
            // UctrlWizardStep2Check
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.pnlStatus);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep2Check";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlStatus.ClientArea.ResumeLayout(false);
            this.pnlStatus.ClientArea.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilename)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel pnlStatus;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdStatusInfo;
        private System.Windows.Forms.LinkLabel lblLog;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pboxFileStatus;
        private Infragistics.Win.Misc.UltraLabel lblFileStatus;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFilename;
        private System.Windows.Forms.HelpProvider helpProvider1;

    }
}
