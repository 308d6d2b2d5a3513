namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    partial class ModulesActivationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModulesActivationForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EndDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Workplaces");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkplacesUsed");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Activated");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModuleName", 0, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Updated", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EndDateString", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkplacesString", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6251 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trial", 4);
            Infragistics.Win.Appearance appearance365 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance366 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance367 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance368 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance369 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance370 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance371 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance372 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance374 = new Infragistics.Win.Appearance();
            this.tblClientInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblClientNr = new Infragistics.Win.Misc.UltraLabel();
            this.lblEmail = new Infragistics.Win.Misc.UltraLabel();
            this.lblPass = new Infragistics.Win.Misc.UltraLabel();
            this.txtPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblKN = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numClientNr = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabelUserId = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorUserId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButtonOfflineUser = new Infragistics.Win.Misc.UltraButton();
            this.btProxySettings = new Infragistics.Win.Misc.UltraButton();
            this.grdModules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btShowSoftwareLicense = new Infragistics.Win.Misc.UltraButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.egbLogin = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.btUpdateLicense = new Infragistics.Win.Misc.UltraButton();
            this.buttonForgotPassword = new Infragistics.Win.Misc.UltraButton();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCloseForm = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.egbModules = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tblClientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClientNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUserId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbLogin)).BeginInit();
            this.egbLogin.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tableLayoutPanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbModules)).BeginInit();
            this.egbModules.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblClientInfo
            // 
            resources.ApplyResources(this.tblClientInfo, "tblClientInfo");
            this.tblClientInfo.BackColor = System.Drawing.Color.Transparent;
            this.tblClientInfo.Controls.Add(this.lblClientNr, 0, 1);
            this.tblClientInfo.Controls.Add(this.lblEmail, 0, 2);
            this.tblClientInfo.Controls.Add(this.lblPass, 0, 3);
            this.tblClientInfo.Controls.Add(this.txtPass, 1, 3);
            this.tblClientInfo.Controls.Add(this.lblKN, 1, 1);
            this.tblClientInfo.Controls.Add(this.txtEmail, 1, 2);
            this.tblClientInfo.Controls.Add(this.numClientNr, 2, 1);
            this.tblClientInfo.Controls.Add(this.ultraLabelUserId, 0, 0);
            this.tblClientInfo.Controls.Add(this.ultraTextEditorUserId, 1, 0);
            this.tblClientInfo.Controls.Add(this.ultraButtonOfflineUser, 3, 0);
            this.tblClientInfo.Name = "tblClientInfo";
            this.helpProvider1.SetShowHelp(this.tblClientInfo, ((bool)(resources.GetObject("tblClientInfo.ShowHelp"))));
            // 
            // lblClientNr
            // 
            resources.ApplyResources(this.lblClientNr, "lblClientNr");
            this.lblClientNr.Name = "lblClientNr";
            this.helpProvider1.SetShowHelp(this.lblClientNr, ((bool)(resources.GetObject("lblClientNr.ShowHelp"))));
            // 
            // lblEmail
            // 
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            this.helpProvider1.SetShowHelp(this.lblEmail, ((bool)(resources.GetObject("lblEmail.ShowHelp"))));
            // 
            // lblPass
            // 
            resources.ApplyResources(this.lblPass, "lblPass");
            this.lblPass.Name = "lblPass";
            this.helpProvider1.SetShowHelp(this.lblPass, ((bool)(resources.GetObject("lblPass.ShowHelp"))));
            // 
            // txtPass
            // 
            this.tblClientInfo.SetColumnSpan(this.txtPass, 2);
            this.helpProvider1.SetHelpKeyword(this.txtPass, resources.GetString("txtPass.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtPass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPass.HelpNavigator"))));
            resources.ApplyResources(this.txtPass, "txtPass");
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.helpProvider1.SetShowHelp(this.txtPass, ((bool)(resources.GetObject("txtPass.ShowHelp"))));
            // 
            // lblKN
            // 
            resources.ApplyResources(this.lblKN, "lblKN");
            this.lblKN.Name = "lblKN";
            this.helpProvider1.SetShowHelp(this.lblKN, ((bool)(resources.GetObject("lblKN.ShowHelp"))));
            // 
            // txtEmail
            // 
            this.tblClientInfo.SetColumnSpan(this.txtEmail, 2);
            this.helpProvider1.SetHelpKeyword(this.txtEmail, resources.GetString("txtEmail.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtEmail, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtEmail.HelpNavigator"))));
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.helpProvider1.SetShowHelp(this.txtEmail, ((bool)(resources.GetObject("txtEmail.ShowHelp"))));
            // 
            // numClientNr
            // 
            this.helpProvider1.SetHelpKeyword(this.numClientNr, resources.GetString("numClientNr.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numClientNr, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numClientNr.HelpNavigator"))));
            resources.ApplyResources(this.numClientNr, "numClientNr");
            this.numClientNr.MaskInput = "nnnnnn";
            this.numClientNr.MaxValue = 999999;
            this.numClientNr.MinValue = 0;
            this.numClientNr.Name = "numClientNr";
            this.numClientNr.Nullable = true;
            this.numClientNr.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numClientNr, ((bool)(resources.GetObject("numClientNr.ShowHelp"))));
            // 
            // ultraLabelUserId
            // 
            resources.ApplyResources(this.ultraLabelUserId, "ultraLabelUserId");
            this.ultraLabelUserId.Name = "ultraLabelUserId";
            this.helpProvider1.SetShowHelp(this.ultraLabelUserId, ((bool)(resources.GetObject("ultraLabelUserId.ShowHelp"))));
            // 
            // ultraTextEditorUserId
            // 
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraTextEditorUserId.Appearance = appearance1;
            this.ultraTextEditorUserId.BackColor = System.Drawing.Color.Transparent;
            this.ultraTextEditorUserId.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tblClientInfo.SetColumnSpan(this.ultraTextEditorUserId, 2);
            this.helpProvider1.SetHelpKeyword(this.ultraTextEditorUserId, resources.GetString("ultraTextEditorUserId.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTextEditorUserId, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTextEditorUserId.HelpNavigator"))));
            resources.ApplyResources(this.ultraTextEditorUserId, "ultraTextEditorUserId");
            this.ultraTextEditorUserId.Name = "ultraTextEditorUserId";
            this.ultraTextEditorUserId.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.ultraTextEditorUserId, ((bool)(resources.GetObject("ultraTextEditorUserId.ShowHelp"))));
            this.ultraTextEditorUserId.Leave += new System.EventHandler(this.UltraTextEditorUserIdOnLeave);
            // 
            // ultraButtonOfflineUser
            // 
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.ultraButtonOfflineUser.Appearance = appearance2;
            resources.ApplyResources(this.ultraButtonOfflineUser, "ultraButtonOfflineUser");
            this.ultraButtonOfflineUser.Name = "ultraButtonOfflineUser";
            this.tblClientInfo.SetRowSpan(this.ultraButtonOfflineUser, 3);
            this.helpProvider1.SetShowHelp(this.ultraButtonOfflineUser, ((bool)(resources.GetObject("ultraButtonOfflineUser.ShowHelp"))));
            this.ultraButtonOfflineUser.Click += new System.EventHandler(this.UltraButtonOfflineUserOnClick);
            // 
            // btProxySettings
            // 
            this.helpProvider1.SetHelpKeyword(this.btProxySettings, resources.GetString("btProxySettings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btProxySettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btProxySettings.HelpNavigator"))));
            resources.ApplyResources(this.btProxySettings, "btProxySettings");
            this.btProxySettings.Name = "btProxySettings";
            this.helpProvider1.SetShowHelp(this.btProxySettings, ((bool)(resources.GetObject("btProxySettings.ShowHelp"))));
            this.btProxySettings.Click += new System.EventHandler(this.BtProxySettingsClick);
            // 
            // grdModules
            // 
            this.grdModules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 353;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 115;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 7;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 90;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 9;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 88;
            ultraGridColumn4.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 62;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn6.Header");
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(243, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 3;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.ForceApplyResources = "Header";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn8.Header");
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn9.Header");
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn6251.DataType = typeof (bool);
            ultraGridColumn6251.Header.VisiblePosition = 9;
            ultraGridColumn6251.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn6251});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdModules.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdModules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdModules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdModules.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance365.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance365.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance365.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance365.BorderColor = System.Drawing.SystemColors.Window;
            this.grdModules.DisplayLayout.GroupByBox.Appearance = appearance365;
            appearance366.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdModules.DisplayLayout.GroupByBox.BandLabelAppearance = appearance366;
            this.grdModules.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance367.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance367.BackColor2 = System.Drawing.SystemColors.Control;
            appearance367.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance367.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdModules.DisplayLayout.GroupByBox.PromptAppearance = appearance367;
            this.grdModules.DisplayLayout.MaxColScrollRegions = 1;
            this.grdModules.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdModules.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdModules.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdModules.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdModules.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdModules.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance368.BackColor = System.Drawing.SystemColors.Window;
            this.grdModules.DisplayLayout.Override.CardAreaAppearance = appearance368;
            appearance369.BorderColor = System.Drawing.Color.Silver;
            appearance369.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdModules.DisplayLayout.Override.CellAppearance = appearance369;
            this.grdModules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdModules.DisplayLayout.Override.CellPadding = 0;
            appearance370.BackColor = System.Drawing.SystemColors.Control;
            appearance370.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance370.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance370.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance370.BorderColor = System.Drawing.SystemColors.Window;
            this.grdModules.DisplayLayout.Override.GroupByRowAppearance = appearance370;
            resources.ApplyResources(appearance371, "appearance9");
            this.grdModules.DisplayLayout.Override.HeaderAppearance = appearance371;
            this.grdModules.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdModules.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grdModules.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance372.BorderColor = System.Drawing.Color.Silver;
            this.grdModules.DisplayLayout.Override.RowAppearance = appearance372;
            this.grdModules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdModules.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdModules.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grdModules.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance374.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdModules.DisplayLayout.Override.TemplateAddRowAppearance = appearance374;
            this.grdModules.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdModules.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdModules, "grdModules");
            this.helpProvider1.SetHelpKeyword(this.grdModules, resources.GetString("grdModules.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdModules, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdModules.HelpNavigator"))));
            this.grdModules.Name = "grdModules";
            this.helpProvider1.SetShowHelp(this.grdModules, ((bool)(resources.GetObject("grdModules.ShowHelp"))));
            this.grdModules.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdModulesInitializeLayout);
            this.grdModules.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdModulesInitializeRow);
            this.grdModules.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdModulesCellChange);
            // 
            // btShowSoftwareLicense
            // 
            this.helpProvider1.SetHelpKeyword(this.btShowSoftwareLicense, resources.GetString("btShowSoftwareLicense.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btShowSoftwareLicense, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btShowSoftwareLicense.HelpNavigator"))));
            resources.ApplyResources(this.btShowSoftwareLicense, "btShowSoftwareLicense");
            this.btShowSoftwareLicense.Name = "btShowSoftwareLicense";
            this.helpProvider1.SetShowHelp(this.btShowSoftwareLicense, ((bool)(resources.GetObject("btShowSoftwareLicense.ShowHelp"))));
            this.btShowSoftwareLicense.Click += new System.EventHandler(this.BtShowSoftwareLicenseClick);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // egbLogin
            // 
            this.egbLogin.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbLogin.ExpandedSize = new System.Drawing.Size(438, 137);
            resources.ApplyResources(this.egbLogin, "egbLogin");
            this.egbLogin.Name = "egbLogin";
            this.egbLogin.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbLogin, ((bool)(resources.GetObject("egbLogin.ShowHelp"))));
            this.egbLogin.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblClientInfo);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // btUpdateLicense
            // 
            resources.ApplyResources(this.btUpdateLicense, "btUpdateLicense");
            this.helpProvider1.SetHelpKeyword(this.btUpdateLicense, resources.GetString("btUpdateLicense.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btUpdateLicense, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btUpdateLicense.HelpNavigator"))));
            this.btUpdateLicense.Name = "btUpdateLicense";
            this.helpProvider1.SetShowHelp(this.btUpdateLicense, ((bool)(resources.GetObject("btUpdateLicense.ShowHelp"))));
            this.btUpdateLicense.Click += new System.EventHandler(this.BtUpdateLicenseClick);
            // 
            // buttonForgotPassword
            // 
            this.helpProvider1.SetHelpKeyword(this.buttonForgotPassword, resources.GetString("buttonForgotPassword.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonForgotPassword, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonForgotPassword.HelpNavigator"))));
            resources.ApplyResources(this.buttonForgotPassword, "buttonForgotPassword");
            this.buttonForgotPassword.Name = "buttonForgotPassword";
            this.helpProvider1.SetShowHelp(this.buttonForgotPassword, ((bool)(resources.GetObject("buttonForgotPassword.ShowHelp"))));
            this.buttonForgotPassword.Click += new System.EventHandler(this.ButtonForgotPasswordOnClick);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.btUpdateLicense, 0, 1);
            this.tblMain.Controls.Add(this.buttonCloseForm, 1, 1);
            this.tblMain.Controls.Add(this.tableLayoutPanelData, 0, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanelButtons, 1, 0);
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // buttonCloseForm
            // 
            this.helpProvider1.SetHelpKeyword(this.buttonCloseForm, resources.GetString("buttonCloseForm.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonCloseForm, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonCloseForm.HelpNavigator"))));
            resources.ApplyResources(this.buttonCloseForm, "buttonCloseForm");
            this.buttonCloseForm.Name = "buttonCloseForm";
            this.helpProvider1.SetShowHelp(this.buttonCloseForm, ((bool)(resources.GetObject("buttonCloseForm.ShowHelp"))));
            this.buttonCloseForm.Click += new System.EventHandler(this.ButtonCloseFormOnClick);
            // 
            // tableLayoutPanelData
            // 
            resources.ApplyResources(this.tableLayoutPanelData, "tableLayoutPanelData");
            this.tableLayoutPanelData.Controls.Add(this.egbModules, 0, 1);
            this.tableLayoutPanelData.Controls.Add(this.egbLogin, 0, 0);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelData, ((bool)(resources.GetObject("tableLayoutPanelData.ShowHelp"))));
            // 
            // egbModules
            // 
            this.egbModules.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbModules.ExpandedSize = new System.Drawing.Size(438, 217);
            resources.ApplyResources(this.egbModules, "egbModules");
            this.egbModules.Name = "egbModules";
            this.egbModules.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbModules, ((bool)(resources.GetObject("egbModules.ShowHelp"))));
            this.egbModules.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.grdModules);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.buttonForgotPassword, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.btShowSoftwareLicense, 0, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.btProxySettings, 0, 1);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelButtons, ((bool)(resources.GetObject("tableLayoutPanelButtons.ShowHelp"))));
            // 
            // ModulesActivationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "ModulesActivationForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModulesActivationFormFormClosing);
            this.Load += new System.EventHandler(this.ModulesActivationFormLoad);
            this.tblClientInfo.ResumeLayout(false);
            this.tblClientInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClientNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorUserId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbLogin)).EndInit();
            this.egbLogin.ResumeLayout(false);
            this.egbLogin.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tableLayoutPanelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbModules)).EndInit();
            this.egbModules.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblClientInfo;
        private Infragistics.Win.Misc.UltraLabel lblClientNr;
        private Infragistics.Win.Misc.UltraLabel lblEmail;
        private Infragistics.Win.Misc.UltraLabel lblPass;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPass;
        private Infragistics.Win.Misc.UltraLabel lblKN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.Misc.UltraButton btProxySettings;
        private Infragistics.Win.Misc.UltraButton btShowSoftwareLicense;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdModules;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numClientNr;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraButton buttonForgotPassword;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbLogin;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbModules;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraButton btUpdateLicense;
        private Infragistics.Win.Misc.UltraButton buttonCloseForm;
        private Infragistics.Win.Misc.UltraLabel ultraLabelUserId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorUserId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private Infragistics.Win.Misc.UltraButton ultraButtonOfflineUser;
    }
}
