namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
    public partial class PhotoVoltaicGridListUserControl
    {
        public void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoVoltaicGridListUserControl));
            var ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbModify");
            var labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("ModifyLabel");
            var comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ModifyType");
            var comboBoxTool4 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ModifyValue");
            var buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyApply");
            var buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyAutoName");
            var labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("ModifyLabel");
            var comboBoxTool5 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ModifyType");
            var valueList1 = new Infragistics.Win.ValueList(0);
            var comboBoxTool6 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ModifyValue");
            var valueList2 = new Infragistics.Win.ValueList(0);
            var buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyApply");
            var buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ModifyAutoName");
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.grdList.DisplayLayout.Appearance = appearance1;
            this.grdList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.GroupByBox.Prompt = resources.GetString("grdList.DisplayLayout.GroupByBox.Prompt");
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.MaxColScrollRegions = 1;
            this.grdList.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdList.DisplayLayout.Override.DefaultRowHeight = 24;
            this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(GrdListInitializeLayout);
            this.grdList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GrdListInitializeRow);
            this.grdList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(GrdListAfterSelectChange);
            this.grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(GrdListOnKeyDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            ultraToolbar.DockedRow = 0;
            ultraToolbar.FloatingLocation = new System.Drawing.Point(2454, 44);
            ultraToolbar.FloatingSize = new System.Drawing.Size(751, 48);
            ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            comboBoxTool3,
            comboBoxTool4,
            buttonTool2,
            buttonTool4});
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // labelTool2
            // 
            resources.ApplyResources(labelTool3.SharedPropsInternal, "labelTool2.SharedPropsInternal");
            labelTool3.ForceApplyResources = "SharedPropsInternal";
            // 
            // comboBoxTool3
            // 
            resources.ApplyResources(comboBoxTool5.SharedPropsInternal, "comboBoxTool3.SharedPropsInternal");
            comboBoxTool5.SharedPropsInternal.Width = 180;
            comboBoxTool5.ValueList = valueList1;
            comboBoxTool5.ForceApplyResources = "SharedPropsInternal";
            // 
            // comboBoxTool4
            // 
            resources.ApplyResources(comboBoxTool6.SharedPropsInternal, "comboBoxTool4.SharedPropsInternal");
            comboBoxTool6.SharedPropsInternal.Width = 300;
            comboBoxTool6.ValueList = valueList2;
            comboBoxTool6.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool2
            // 
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Image;
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool4
            // 
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Image;
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            // 
            // ultraToolbarsManager.Tools
            // 
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool3,
            comboBoxTool5,
            comboBoxTool6,
            buttonTool6,
            buttonTool7});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.UltraToolbarsManagerToolValueChanged);
            // 
            // PhotoVoltaicGridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PhotoVoltaicGridListUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
