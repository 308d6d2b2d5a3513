namespace Gardavik.NuoGui.Views.Library.List
{
    partial class ListUserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListUserControl));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrListHandling");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenLibrary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exchange");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrFilter");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Filter:");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Filter value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Filter value");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Filter:");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Import");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupListHandling");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set default");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenLibrary");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exchange");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.UctrlList_Fill_Panel = new System.Windows.Forms.Panel();
            this.gridList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._UctrlList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlbrsmngrList = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._UctrlList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UctrlList_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).BeginInit();
            this.SuspendLayout();
            // 
            // UctrlList_Fill_Panel
            // 
            this.UctrlList_Fill_Panel.Controls.Add(this.gridList);
            this.UctrlList_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.UctrlList_Fill_Panel, "UctrlList_Fill_Panel");
            this.UctrlList_Fill_Panel.Name = "UctrlList_Fill_Panel";
            // 
            // gridList
            // 
            this.gridList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridList.DisplayLayout.MaxBandDepth = 1;
            this.gridList.DisplayLayout.MaxColScrollRegions = 1;
            this.gridList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridList.DisplayLayout.Override.ActiveRowAppearance = appearance1;
            this.gridList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.gridList, "gridList");
            this.gridList.Name = "gridList";
            this.gridList.AfterEnterEditMode += new System.EventHandler(this.GridListAfterEnterEdit);
            this.gridList.AfterExitEditMode += new System.EventHandler(this.GridListAfterExitEditMode);
            this.gridList.AfterRowActivate += new System.EventHandler(this.GridListAfterRowActivate);
            this.gridList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GridListAfterSelectChange);
            this.gridList.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.GridListBeforeRowsDeleted);
            this.gridList.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.GridListError);
            this.gridList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridListDoubleClickRow);
            this.gridList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridListKeyPress);
            this.gridList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridListMouseClick);
            // 
            // _UctrlList_Toolbars_Dock_Area_Left
            // 
            this._UctrlList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UctrlList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UctrlList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Left, "_UctrlList_Toolbars_Dock_Area_Left");
            this._UctrlList_Toolbars_Dock_Area_Left.Name = "_UctrlList_Toolbars_Dock_Area_Left";
            this._UctrlList_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrList;
            // 
            // tlbrsmngrList
            // 
            this.tlbrsmngrList.DesignerFlags = 1;
            this.tlbrsmngrList.DockWithinContainer = this;
            this.tlbrsmngrList.ImageListLarge = this.imageListLarge;
            this.tlbrsmngrList.ImageListSmall = this.imageListSmall;
            this.tlbrsmngrList.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsStockToolbar = false;
            resources.ApplyResources(buttonTool5.SharedProps, "buttonTool5.SharedProps");
            buttonTool5.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool6.SharedProps, "buttonTool6.SharedProps");
            buttonTool6.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool7.SharedProps, "buttonTool7.SharedProps");
            buttonTool7.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupControlContainerTool2.SharedProps, "popupControlContainerTool2.SharedProps");
            popupControlContainerTool2.ForceApplyResources = "SharedProps";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupControlContainerTool2,
            buttonTool19,
            buttonTool13,
            buttonTool8,
            buttonTool15});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            resources.ApplyResources(labelTool2.SharedProps, "labelTool2.SharedProps");
            labelTool2.ForceApplyResources = "SharedProps";
            resources.ApplyResources(textBoxTool1.SharedProps, "textBoxTool1.SharedProps");
            textBoxTool1.ForceApplyResources = "SharedProps";
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            textBoxTool1});
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar2.Settings.PaddingLeft = 5;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.tlbrsmngrList.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            this.tlbrsmngrList.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = "New Plus.ico";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = "New Plus.ico";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            resources.ApplyResources(buttonTool1.SharedProps, "buttonTool1.SharedProps");
            buttonTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance4.Image = "Copy Plus.ico";
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = "Copy Plus.ico";
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            resources.ApplyResources(buttonTool2.SharedProps, "buttonTool2.SharedProps");
            buttonTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance6.Image = "Delete Minus.ico";
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = "Delete Minus.ico";
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            resources.ApplyResources(buttonTool3.SharedProps, "buttonTool3.SharedProps");
            buttonTool3.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(textBoxTool2.SharedPropsInternal, "textBoxTool2.SharedPropsInternal");
            textBoxTool2.SharedPropsInternal.Spring = true;
            textBoxTool2.SharedPropsInternal.Width = 40;
            resources.ApplyResources(textBoxTool2.SharedProps, "textBoxTool2.SharedProps");
            textBoxTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(labelTool1.SharedPropsInternal, "labelTool1.SharedPropsInternal");
            labelTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            resources.ApplyResources(labelTool1.SharedProps, "labelTool1.SharedProps");
            labelTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance8.Image = "Open.ico";
            popupControlContainerTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            appearance9.Image = "Open.ico";
            popupControlContainerTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            resources.ApplyResources(popupControlContainerTool1.SharedPropsInternal, "popupControlContainerTool1.SharedPropsInternal");
            popupControlContainerTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(popupControlContainerTool1.SharedProps, "popupControlContainerTool1.SharedProps");
            popupControlContainerTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            popupControlContainerTool3});
            resources.ApplyResources(popupMenuTool1.SharedProps, "popupMenuTool1.SharedProps");
            popupMenuTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance10.Image = "Default.ico";
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            appearance11.Image = "Default.ico";
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            resources.ApplyResources(buttonTool18.SharedProps, "buttonTool18.SharedProps");
            buttonTool18.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance12.Image = "Open.ico";
            resources.ApplyResources(appearance12, "appearance12");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = "Open.ico";
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = "Open.ico";
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = "Open.ico";
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            appearance16.Image = "Central library.ico";
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = "Central library.ico";
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance18.Image = "Exchange libraries.ico";
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = "Exchange libraries.ico";
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            this.tlbrsmngrList.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            textBoxTool2,
            labelTool1,
            popupControlContainerTool1,
            popupMenuTool1,
            buttonTool18,
            buttonTool20,
            buttonTool14,
            buttonTool9,
            buttonTool16});
            this.tlbrsmngrList.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.TlbrsmngrListHandlingToolClick);
            this.tlbrsmngrList.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.TlbrsmngrListHandlingToolValueChanged);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Open.ico");
            this.imageListLarge.Images.SetKeyName(1, "Central library.ico");
            this.imageListLarge.Images.SetKeyName(2, "Copy Plus.ico");
            this.imageListLarge.Images.SetKeyName(3, "Default.ico");
            this.imageListLarge.Images.SetKeyName(4, "Delete Minus.ico");
            this.imageListLarge.Images.SetKeyName(5, "Exchange libraries.ico");
            this.imageListLarge.Images.SetKeyName(6, "New Plus.ico");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Central library.ico");
            this.imageListSmall.Images.SetKeyName(1, "Copy Plus.ico");
            this.imageListSmall.Images.SetKeyName(2, "Default.ico");
            this.imageListSmall.Images.SetKeyName(3, "Delete Minus.ico");
            this.imageListSmall.Images.SetKeyName(4, "Exchange libraries.ico");
            this.imageListSmall.Images.SetKeyName(5, "New Plus.ico");
            this.imageListSmall.Images.SetKeyName(6, "Open.ico");
            // 
            // _UctrlList_Toolbars_Dock_Area_Right
            // 
            this._UctrlList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UctrlList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UctrlList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Right, "_UctrlList_Toolbars_Dock_Area_Right");
            this._UctrlList_Toolbars_Dock_Area_Right.Name = "_UctrlList_Toolbars_Dock_Area_Right";
            this._UctrlList_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Top
            // 
            this._UctrlList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UctrlList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UctrlList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Top, "_UctrlList_Toolbars_Dock_Area_Top");
            this._UctrlList_Toolbars_Dock_Area_Top.Name = "_UctrlList_Toolbars_Dock_Area_Top";
            this._UctrlList_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Bottom
            // 
            this._UctrlList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UctrlList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UctrlList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Bottom, "_UctrlList_Toolbars_Dock_Area_Bottom");
            this._UctrlList_Toolbars_Dock_Area_Bottom.Name = "_UctrlList_Toolbars_Dock_Area_Bottom";
            this._UctrlList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrList;
            // 
            // ListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UctrlList_Fill_Panel);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Top);
            this.Name = "ListUserControl";
            this.UctrlList_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).EndInit();
            this.ResumeLayout(false);
        }

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlbrsmngrList;
        private System.Windows.Forms.Panel UctrlList_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        protected Infragistics.Win.UltraWinGrid.UltraGrid gridList;
    }
}
