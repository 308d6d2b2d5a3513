/*
 * Builds the control's layout: a grid inside a fill panel, plus a toolbars manager whose one
 * toolbar docks into four dock areas, with fonts, sizes and images loaded from resources. Tool
 * keys "New", "Copy", "Delete" and "ExportToExcel" must match the keys used by the ToolClick
 * switch and the ShowButton and EnableButton properties.
 */
namespace Gardavik.NuoGui.Views.Library.List
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    using Gardavik.NuoGui.Presenters.Library.List;
    using Infragistics.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Gardavik.NuoGui.DomainModel.Library.Localization;

    public partial class GridListUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel GridListUserControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Its key names are looked up by RowFilters for the filter button images, so renaming them
        /// breaks that lookup.
        /// </summary>
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        protected Infragistics.Win.UltraWinGrid.UltraGrid grdList;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;

        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tool key appears twice: once on the toolbar and once in the manager's Tools
        /// collection, which holds the shared images and visibility.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridListUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportToExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportToExcel");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            imageListLarge = new System.Windows.Forms.ImageList();
            imageListSmall = new System.Windows.Forms.ImageList();
            GridListUserControl_Fill_Panel = new System.Windows.Forms.Panel();
            grdList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            _GridListUserControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            _GridListUserControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _GridListUserControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _GridListUserControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            GridListUserControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListLarge
            // 
            imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            imageListLarge.Images.SetKeyName(0, "filterempty_32x32-32.png");
            imageListLarge.Images.SetKeyName(1, "filterfull_32x32-32.png");
            imageListLarge.Images.SetKeyName(2, "Copy.ico");
            imageListLarge.Images.SetKeyName(3, "Delete.ico");
            imageListLarge.Images.SetKeyName(4, "New.ico");
            imageListLarge.Images.SetKeyName(5, "table.ico");
            // 
            // imageListSmall
            // 
            imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            imageListSmall.Images.SetKeyName(0, "filterempty_16x16-32.png");
            imageListSmall.Images.SetKeyName(1, "filterfull_16x16-32.png");
            imageListSmall.Images.SetKeyName(2, "Copy.ico");
            imageListSmall.Images.SetKeyName(3, "Delete.ico");
            imageListSmall.Images.SetKeyName(4, "New.ico");
            imageListSmall.Images.SetKeyName(5, "table.ico");
            // 
            // GridListUserControl_Fill_Panel
            // 
            GridListUserControl_Fill_Panel.Controls.Add(grdList);
            GridListUserControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(GridListUserControl_Fill_Panel, "GridListUserControl_Fill_Panel");
            GridListUserControl_Fill_Panel.Name = "GridListUserControl_Fill_Panel";
            // 
            // grdList
            // 
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Appearance = appearance1;
            grdList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            grdList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            grdList.DisplayLayout.MaxColScrollRegions = 1;
            grdList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            grdList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            grdList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.CellAppearance = appearance8;
            grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            grdList.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.HeaderAppearance = appearance5;
            grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            grdList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.RowAlternateAppearance = appearance19;
            appearance17.BackColor = System.Drawing.Color.FromArgb(222, 242, 255);
            appearance17.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.RowAppearance = appearance17;
            grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            grdList.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(grdList, "grdList");
            grdList.Name = "grdList";
            grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(GrdListKeyDown);
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Left
            // 
            _GridListUserControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _GridListUserControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Left, "_GridListUserControl_Toolbars_Dock_Area_Left");
            _GridListUserControl_Toolbars_Dock_Area_Left.Name = "_GridListUserControl_Toolbars_Dock_Area_Left";
            _GridListUserControl_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.DesignerFlags = 1;
            ultraToolbarsManager.DockWithinContainer = this;
            ultraToolbarsManager.ImageListLarge = imageListLarge;
            ultraToolbarsManager.ImageListSmall = imageListSmall;
            ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool8});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance12.Image = "New.ico";
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance11.Image = "New.ico";
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = "Copy.ico";
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance13.Image = "Copy.ico";
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance16.Image = "Delete.ico";
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance15.Image = "Delete.ico";
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            appearance30.Image = "table.ico";
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            appearance29.Image = "table.ico";
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(UltraToolbarsManagerToolClick);
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Right
            // 
            _GridListUserControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _GridListUserControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Right, "_GridListUserControl_Toolbars_Dock_Area_Right");
            _GridListUserControl_Toolbars_Dock_Area_Right.Name = "_GridListUserControl_Toolbars_Dock_Area_Right";
            _GridListUserControl_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Top
            // 
            _GridListUserControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _GridListUserControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Top, "_GridListUserControl_Toolbars_Dock_Area_Top");
            _GridListUserControl_Toolbars_Dock_Area_Top.Name = "_GridListUserControl_Toolbars_Dock_Area_Top";
            _GridListUserControl_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Bottom
            // 
            _GridListUserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Bottom, "_GridListUserControl_Toolbars_Dock_Area_Bottom");
            _GridListUserControl_Toolbars_Dock_Area_Bottom.Name = "_GridListUserControl_Toolbars_Dock_Area_Bottom";
            _GridListUserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
            // 
            // GridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(GridListUserControl_Fill_Panel);
            this.Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Bottom);
            this.Name = "GridListUserControl";
            GridListUserControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
