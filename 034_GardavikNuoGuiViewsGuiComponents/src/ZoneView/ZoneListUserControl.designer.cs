using Gardavik.NuoGui.Views.GuiOgreCAD;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
	partial class ZoneListUserControl
	{

		/// <summary>
		/// Required designer component.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ImageList imageListSmall;

		/// <summary>
		/// Clean up all required resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated component

		/// <summary>
		/// Standard generated method. Can be overridden in whole by another file.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(ZoneListUserControl));
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Modify");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoNumber");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoName");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
			Infragistics.Win.Appearance appearanceNewLarge = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceNewSmall = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
			Infragistics.Win.Appearance appearanceCopyLarge = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceCopySmall = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
			Infragistics.Win.Appearance appearenceDeleteLarge = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearenceDeleteSmall = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAutoNumber = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoNumber");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAutoName = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAutoName");
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 =
				new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("4e8e317e-56e6-4de4-b7a5-6495d32790ff"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 =
				new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d51b927f-342a-4f1a-b6b5-c2d41c6da7e4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4e8e317e-56e6-4de4-b7a5-6495d32790ff"), -1);
			this.geometryPanel = new System.Windows.Forms.Panel();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.grdZones = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._ViewComponentBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ViewComponentBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ViewComponentBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._ViewComponentBaseUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ViewComponentBaseUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ViewComponentBaseUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ViewComponentBaseUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ViewComponentBaseAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdZones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.SuspendLayout();
			// 
			// geometryPanel
			// 
			resources.ApplyResources(this.geometryPanel, "geometryPanel");
			this.geometryPanel.Name = "geometryPanel";
			this.helpProvider1.SetShowHelp(this.geometryPanel, ((bool)(resources.GetObject("geometryPanel.ShowHelp"))));
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.grdZones);
			this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Top);
			this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Bottom);
			this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Left);
			this.ultraPanel1.ClientArea.Controls.Add(this._ViewComponentBase_Toolbars_Dock_Area_Right);
			this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
			// 
			// grdZones
			// 
			this.grdZones.DisplayLayout.GroupByBox.Prompt = resources.GetString("grdZones.DisplayLayout.GroupByBox.Prompt");
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.ForeColor = System.Drawing.Color.Blue;
			this.grdZones.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
			this.grdZones.DisplayLayout.MaxColScrollRegions = 1;
			this.grdZones.DisplayLayout.MaxRowScrollRegions = 1;
			this.grdZones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdZones.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnDisplay;
			this.grdZones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdZones.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdZones.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grdZones.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(this.grdZones, "grdZones");
			this.helpProvider1.SetHelpKeyword(this.grdZones, resources.GetString("grdZones.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grdZones, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdZones.HelpNavigator"))));
			this.grdZones.Name = "grdZones";
			this.helpProvider1.SetShowHelp(this.grdZones, ((bool)(resources.GetObject("grdZones.ShowHelp"))));
			this.grdZones.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdZonesInitializeLayout);
			this.grdZones.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GrdZonesAfterRowCollapsed);
			this.grdZones.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdZonesClickCellButton);
			this.grdZones.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdZonesAfterSelectChange);
			this.grdZones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdZonesKeyDown);
			// 
			// _ViewComponentBase_Toolbars_Dock_Area_Top
			// 
			this._ViewComponentBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ViewComponentBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ViewComponentBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ViewComponentBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Top, "_ViewComponentBase_Toolbars_Dock_Area_Top");
			this._ViewComponentBase_Toolbars_Dock_Area_Top.Name = "_ViewComponentBase_Toolbars_Dock_Area_Top";
			this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Top.ShowHelp"))));
			this._ViewComponentBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.DesignerFlags = 1;
			this.ultraToolbarsManager.DockWithinContainer = this;
			this.ultraToolbarsManager.ImageListLarge = this.imageListLarge;
			this.ultraToolbarsManager.ImageListSmall = this.imageListSmall;
			this.ultraToolbarsManager.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingSize = new System.Drawing.Size(185, 26);
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool2,
			buttonTool4,
			buttonTool7});
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar2.DockedColumn = 1;
			ultraToolbar2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.FloatingSize = new System.Drawing.Size(107, 24);
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonTool11,
			buttonTool12});
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			ultraToolbar1,
			ultraToolbar2});
			appearanceNewLarge.Image = "New.ico";
			buttonToolNew.SharedPropsInternal.AppearancesLarge.Appearance = appearanceNewLarge;
			appearanceNewSmall.Image = "New.ico";
			buttonToolNew.SharedPropsInternal.AppearancesSmall.Appearance = appearanceNewSmall;
			resources.ApplyResources(buttonToolNew.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
			buttonToolNew.ForceApplyResources = "SharedPropsInternal";
			appearanceCopyLarge.Image = "Copy.ico";
			buttonToolCopy.SharedPropsInternal.AppearancesLarge.Appearance = appearanceCopyLarge;
			appearanceCopySmall.Image = "Copy.ico";
			buttonToolCopy.SharedPropsInternal.AppearancesSmall.Appearance = appearanceCopySmall;
			resources.ApplyResources(buttonToolCopy.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
			buttonToolCopy.ForceApplyResources = "SharedPropsInternal";
			appearenceDeleteLarge.Image = "Delete.ico";
			buttonToolDelete.SharedPropsInternal.AppearancesLarge.Appearance = appearenceDeleteLarge;
			appearenceDeleteSmall.Image = "Delete.ico";
			buttonToolDelete.SharedPropsInternal.AppearancesSmall.Appearance = appearenceDeleteSmall;
			resources.ApplyResources(buttonToolDelete.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
			buttonToolDelete.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonToolAutoNumber.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
			buttonToolAutoNumber.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonToolAutoNumber.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonToolAutoName.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
			buttonToolAutoName.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonToolAutoName.ForceApplyResources = "SharedPropsInternal";
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			buttonToolNew,
			buttonToolCopy,
			buttonToolDelete,
			buttonToolAutoNumber,
			buttonToolAutoName});
			this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
			// 
			// imageListLarge
			// 
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListLarge.Images.SetKeyName(0, "Copy.ico");
			this.imageListLarge.Images.SetKeyName(1, "Delete.ico");
			this.imageListLarge.Images.SetKeyName(2, "New.ico");
			this.imageListLarge.Images.SetKeyName(3, "Edit.ico");
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, "Copy.ico");
			this.imageListSmall.Images.SetKeyName(1, "Delete.ico");
			this.imageListSmall.Images.SetKeyName(2, "New.ico");
			this.imageListSmall.Images.SetKeyName(3, "Edit.ico");
			// 
			// _ViewComponentBase_Toolbars_Dock_Area_Bottom
			// 
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, "_ViewComponentBase_Toolbars_Dock_Area_Bottom");
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.Name = "_ViewComponentBase_Toolbars_Dock_Area_Bottom";
			this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Bottom.ShowHelp"))));
			this._ViewComponentBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ViewComponentBase_Toolbars_Dock_Area_Left
			// 
			this._ViewComponentBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ViewComponentBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ViewComponentBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ViewComponentBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Left, "_ViewComponentBase_Toolbars_Dock_Area_Left");
			this._ViewComponentBase_Toolbars_Dock_Area_Left.Name = "_ViewComponentBase_Toolbars_Dock_Area_Left";
			this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Left.ShowHelp"))));
			this._ViewComponentBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// _ViewComponentBase_Toolbars_Dock_Area_Right
			// 
			this._ViewComponentBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ViewComponentBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ViewComponentBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ViewComponentBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ViewComponentBase_Toolbars_Dock_Area_Right, "_ViewComponentBase_Toolbars_Dock_Area_Right");
			this._ViewComponentBase_Toolbars_Dock_Area_Right.Name = "_ViewComponentBase_Toolbars_Dock_Area_Right";
			this.helpProvider1.SetShowHelp(this._ViewComponentBase_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_ViewComponentBase_Toolbars_Dock_Area_Right.ShowHelp"))));
			this._ViewComponentBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
			this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VS2008Toolwindow;
			this.ultraDockManager1.CompressUnpinnedTabs = false;
			dockableControlPane1.Control = this.geometryPanel;
			dockableControlPane1.Key = "Geometry";
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(46, 76, 200, 100);
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
			dockableControlPane1});
			dockAreaPane1.Size = new System.Drawing.Size(1063, 366);
			this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
			dockAreaPane1});
			this.ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.SimpleTransparentFloatingWindow;
			this.ultraDockManager1.HostControl = this;
			this.ultraDockManager1.SaveSettings = true;
			this.ultraDockManager1.SettingsKey = "ZoneListUserControl.ultraDockManager1";
			this.ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VS2005From2003;
			// 
			// _ViewComponentBaseUnpinnedTabAreaLeft
			// 
			resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaLeft, "_ViewComponentBaseUnpinnedTabAreaLeft");
			this._ViewComponentBaseUnpinnedTabAreaLeft.Name = "_ViewComponentBaseUnpinnedTabAreaLeft";
			this._ViewComponentBaseUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaLeft, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.ShowHelp"))));
			// 
			// _ViewComponentBaseUnpinnedTabAreaRight
			// 
			resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaRight, "_ViewComponentBaseUnpinnedTabAreaRight");
			this._ViewComponentBaseUnpinnedTabAreaRight.Name = "_ViewComponentBaseUnpinnedTabAreaRight";
			this._ViewComponentBaseUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaRight, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.ShowHelp"))));
			// 
			// _ViewComponentBaseUnpinnedTabAreaTop
			// 
			resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaTop, "_ViewComponentBaseUnpinnedTabAreaTop");
			this._ViewComponentBaseUnpinnedTabAreaTop.Name = "_ViewComponentBaseUnpinnedTabAreaTop";
			this._ViewComponentBaseUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaTop, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.ShowHelp"))));
			// 
			// _ViewComponentBaseUnpinnedTabAreaBottom
			// 
			resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaBottom, "_ViewComponentBaseUnpinnedTabAreaBottom");
			this._ViewComponentBaseUnpinnedTabAreaBottom.Name = "_ViewComponentBaseUnpinnedTabAreaBottom";
			this._ViewComponentBaseUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaBottom, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.ShowHelp"))));
			// 
			// _ViewComponentBaseAutoHideControl
			// 
			resources.ApplyResources(this._ViewComponentBaseAutoHideControl, "_ViewComponentBaseAutoHideControl");
			this._ViewComponentBaseAutoHideControl.Name = "_ViewComponentBaseAutoHideControl";
			this._ViewComponentBaseAutoHideControl.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this._ViewComponentBaseAutoHideControl, ((bool)(resources.GetObject("_ViewComponentBaseAutoHideControl.ShowHelp"))));
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this.windowDockingArea1, ((bool)(resources.GetObject("windowDockingArea1.ShowHelp"))));
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.geometryPanel);
			resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.ultraDockManager1;
			this.helpProvider1.SetShowHelp(this.dockableWindow1, ((bool)(resources.GetObject("dockableWindow1.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// ZoneListUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ViewComponentBaseAutoHideControl);
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaTop);
			this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaBottom);
			this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaLeft);
			this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaRight);
			this.Name = "ZoneListUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Title = ZoneListUserControlResources.ZoneListUserControl_Zones;
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdZones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			((System.Configuration.IPersistComponentSettings)(this.ultraDockManager1)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
		private System.Windows.Forms.ImageList imageListLarge;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ViewComponentBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.AutoHideControl _ViewComponentBaseAutoHideControl;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private System.Windows.Forms.Panel geometryPanel;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdZones;
		private System.Windows.Forms.HelpProvider helpProvider1;

	}
}
