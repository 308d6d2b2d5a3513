namespace Gardavik.NuoGui.Views.Library.Output
{
    partial class ErrorsUserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorsUserControl));
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Errors", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Error ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeAsImage", 0);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Error ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Location");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrErrorHandling");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Errors", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Warnings", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Messages", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Messages", "");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Warnings", "");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Errors", "");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this.UctrlList_Fill_Panel = new System.Windows.Forms.Panel();
            this.gridErrors = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.datasrcMessages = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._UctrlErrors_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._UctrlErrors_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlErrors_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlErrors_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tlbrsmngrErrorHandling = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.UctrlList_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasrcMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrErrorHandling)).BeginInit();
            this.SuspendLayout();
            // 
            // UctrlList_Fill_Panel
            // 
            this.UctrlList_Fill_Panel.Controls.Add(this.gridErrors);
            this.UctrlList_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.UctrlList_Fill_Panel, "UctrlList_Fill_Panel");
            this.UctrlList_Fill_Panel.Name = "UctrlList_Fill_Panel";
            this.helpProvider1.SetShowHelp(this.UctrlList_Fill_Panel, ((bool)(resources.GetObject("UctrlList_Fill_Panel.ShowHelp"))));
            // 
            // gridErrors
            // 
            this.gridErrors.DataSource = this.datasrcMessages;
            appearance29.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.gridErrors.DisplayLayout.Appearance = appearance29;
            this.gridErrors.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.Width = 86;
            ultraGridColumn14.ForceApplyResources = "Header";
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn15.Header");
            ultraGridColumn15.Header.VisiblePosition = 4;
            ultraGridColumn15.Width = 67;
            ultraGridColumn15.ForceApplyResources = "Header";
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.Header.VisiblePosition = 5;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn17.Header, "ultraGridColumn17.Header");
            ultraGridColumn17.Header.VisiblePosition = 2;
            ultraGridColumn17.Width = 116;
            ultraGridColumn17.ForceApplyResources = "Header";
            ultraGridColumn18.DataType = typeof(System.Drawing.Bitmap);
            resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn18.Header");
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            this.gridErrors.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridErrors.DisplayLayout.MaxColScrollRegions = 1;
            this.gridErrors.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridErrors.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridErrors.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridErrors.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            appearance30.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.gridErrors.DisplayLayout.Override.CardAreaAppearance = appearance30;
            this.gridErrors.DisplayLayout.Override.CellPadding = 3;
            resources.ApplyResources(appearance31, "appearance31");
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            appearance31.ForceApplyResources = "FontData|";
            this.gridErrors.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.gridErrors.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance32.BorderColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(appearance32, "appearance32");
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            appearance32.ForceApplyResources = "FontData|";
            this.gridErrors.DisplayLayout.Override.RowAppearance = appearance32;
            this.gridErrors.DisplayLayout.Override.RowSelectorWidth = 19;
            appearance33.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance33.BorderColor = System.Drawing.Color.Black;
            appearance33.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            this.gridErrors.DisplayLayout.Override.SelectedRowAppearance = appearance33;
            this.gridErrors.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            resources.ApplyResources(this.gridErrors, "gridErrors");
            this.gridErrors.Name = "gridErrors";
            this.helpProvider1.SetShowHelp(this.gridErrors, ((bool)(resources.GetObject("gridErrors.ShowHelp"))));
            this.gridErrors.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridErrors_InitializeRow);
            this.gridErrors.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridErrors_InitializeLayout);
            this.gridErrors.Resize += new System.EventHandler(this.gridErrors_Resize);
            // 
            // datasrcMessages
            // 
            ultraDataColumn1.DataType = typeof(ushort);
            ultraDataColumn1.DefaultValue = ((ushort)(1));
            ultraDataColumn5.DataType = typeof(System.DateTime);
            this.datasrcMessages.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            this.datasrcMessages.Band.Key = "Errors";
            // 
            // _UctrlErrors_Toolbars_Dock_Area_Left
            // 
            this._UctrlErrors_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlErrors_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlErrors_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UctrlErrors_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlErrors_Toolbars_Dock_Area_Left, "_UctrlErrors_Toolbars_Dock_Area_Left");
            this._UctrlErrors_Toolbars_Dock_Area_Left.Name = "_UctrlErrors_Toolbars_Dock_Area_Left";
            this.helpProvider1.SetShowHelp(this._UctrlErrors_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_UctrlErrors_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._UctrlErrors_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Delete_32x32-32.png");
            this.imageListLarge.Images.SetKeyName(1, "Errors_32x32-32.png");
            this.imageListLarge.Images.SetKeyName(2, "Messages_32x32-32.png");
            this.imageListLarge.Images.SetKeyName(3, "Warnings_32x32-32.png");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Delete_16x16-32.png");
            this.imageListSmall.Images.SetKeyName(1, "Errors_16x16-32.png");
            this.imageListSmall.Images.SetKeyName(2, "Messages_16x16-32.png");
            this.imageListSmall.Images.SetKeyName(3, "Warnings_16x16-32.png");
            // 
            // _UctrlErrors_Toolbars_Dock_Area_Right
            // 
            this._UctrlErrors_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlErrors_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlErrors_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UctrlErrors_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlErrors_Toolbars_Dock_Area_Right, "_UctrlErrors_Toolbars_Dock_Area_Right");
            this._UctrlErrors_Toolbars_Dock_Area_Right.Name = "_UctrlErrors_Toolbars_Dock_Area_Right";
            this.helpProvider1.SetShowHelp(this._UctrlErrors_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_UctrlErrors_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._UctrlErrors_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // _UctrlErrors_Toolbars_Dock_Area_Top
            // 
            this._UctrlErrors_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlErrors_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlErrors_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UctrlErrors_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlErrors_Toolbars_Dock_Area_Top, "_UctrlErrors_Toolbars_Dock_Area_Top");
            this._UctrlErrors_Toolbars_Dock_Area_Top.Name = "_UctrlErrors_Toolbars_Dock_Area_Top";
            this.helpProvider1.SetShowHelp(this._UctrlErrors_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_UctrlErrors_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._UctrlErrors_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // _UctrlErrors_Toolbars_Dock_Area_Bottom
            // 
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlErrors_Toolbars_Dock_Area_Bottom, "_UctrlErrors_Toolbars_Dock_Area_Bottom");
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.Name = "_UctrlErrors_Toolbars_Dock_Area_Bottom";
            this.helpProvider1.SetShowHelp(this._UctrlErrors_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_UctrlErrors_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._UctrlErrors_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tlbrsmngrErrorHandling
            // 
            this.tlbrsmngrErrorHandling.DesignerFlags = 1;
            this.tlbrsmngrErrorHandling.DockWithinContainer = this;
            this.tlbrsmngrErrorHandling.ImageListLarge = this.imageListLarge;
            this.tlbrsmngrErrorHandling.ImageListSmall = this.imageListSmall;
            this.tlbrsmngrErrorHandling.ShowFullMenusDelay = 500;
            this.tlbrsmngrErrorHandling.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsStockToolbar = false;
            stateButtonTool5.Checked = true;
            resources.ApplyResources(stateButtonTool5.SharedProps, "stateButtonTool5.SharedProps");
            stateButtonTool5.ForceApplyResources = "SharedProps";
            stateButtonTool3.Checked = true;
            stateButtonTool3.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(stateButtonTool3.SharedProps, "stateButtonTool3.SharedProps");
            stateButtonTool3.ForceApplyResources = "SharedProps";
            stateButtonTool1.Checked = true;
            stateButtonTool1.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(stateButtonTool1.SharedProps, "stateButtonTool1.SharedProps");
            stateButtonTool1.ForceApplyResources = "SharedProps";
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(buttonTool3.SharedProps, "buttonTool3.SharedProps");
            buttonTool3.ForceApplyResources = "SharedProps";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool5,
            stateButtonTool3,
            stateButtonTool1,
            buttonTool3});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.tlbrsmngrErrorHandling.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrErrorHandling.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tlbrsmngrErrorHandling.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            this.tlbrsmngrErrorHandling.ToolbarSettings.PaddingLeft = 5;
            this.tlbrsmngrErrorHandling.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool2.Checked = true;
            appearance17.Image = "Messages_32x32-32.png";
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            stateButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance6.Image = "Messages_16x16-32.png";
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(stateButtonTool2.SharedProps, "stateButtonTool2.SharedProps");
            stateButtonTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            stateButtonTool4.Checked = true;
            appearance16.Image = "Warnings_32x32-32.png";
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            stateButtonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance7.Image = "Warnings_16x16-32.png";
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            stateButtonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(stateButtonTool4.SharedPropsInternal, "stateButtonTool4.SharedPropsInternal");
            stateButtonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(stateButtonTool4.SharedProps, "stateButtonTool4.SharedProps");
            stateButtonTool4.ForceApplyResources = "SharedProps|SharedPropsInternal";
            stateButtonTool6.Checked = true;
            appearance15.Image = "Errors_32x32-32.png";
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            stateButtonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance8.Image = "Errors_16x16-32.png";
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            stateButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(stateButtonTool6.SharedPropsInternal, "stateButtonTool6.SharedPropsInternal");
            stateButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(stateButtonTool6.SharedProps, "stateButtonTool6.SharedProps");
            stateButtonTool6.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance14.Image = "Delete_32x32-32.png";
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance34.Image = "Delete_16x16-32.png";
            resources.ApplyResources(appearance34.FontData, "appearance34.FontData");
            resources.ApplyResources(appearance34, "appearance34");
            appearance34.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            resources.ApplyResources(buttonTool1.SharedProps, "buttonTool1.SharedProps");
            buttonTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            this.tlbrsmngrErrorHandling.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool4,
            stateButtonTool6,
            buttonTool1});
            this.tlbrsmngrErrorHandling.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tlbrsmngrErrorHandling_ToolClick);
            // 
            // ErrorsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UctrlList_Fill_Panel);
            this.Controls.Add(this._UctrlErrors_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UctrlErrors_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UctrlErrors_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UctrlErrors_Toolbars_Dock_Area_Bottom);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ErrorsUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.UctrlList_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasrcMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrErrorHandling)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlbrsmngrErrorHandling;
        private System.Windows.Forms.Panel UctrlList_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlErrors_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlErrors_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlErrors_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlErrors_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridErrors;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource datasrcMessages;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
