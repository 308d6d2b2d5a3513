namespace Gardavik.NuoGui.Views.Library.List
{
    partial class GridListControlBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridListControlBase));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.GridListControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._GridListControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._GridListControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._GridListControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._GridListControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.GridListControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Copy.ico");
            this.imageList.Images.SetKeyName(1, "Delete.ico");
            this.imageList.Images.SetKeyName(2, "New.ico");
            this.imageList.Images.SetKeyName(3, "table.ico");
            this.imageList.Images.SetKeyName(4, "Central library.ico");
            this.imageList.Images.SetKeyName(5, "Search1.ico");
            this.imageList.Images.SetKeyName(6, "Edit.ico");
            this.imageList.Images.SetKeyName(7, "Filterempty.ico");
            this.imageList.Images.SetKeyName(8, "Filterfull.ico");
            // 
            // GridListControl_Fill_Panel
            // 
            this.GridListControl_Fill_Panel.Controls.Add(this.grdList);
            this.GridListControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.GridListControl_Fill_Panel, "GridListControl_Fill_Panel");
            this.GridListControl_Fill_Panel.Name = "GridListControl_Fill_Panel";
            // 
            // grdList
            // 
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.Name = "grdList";
            this.grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdListKeyDown);
            this.grdList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GrdListMouseUp);
            // 
            // _GridListControl_Toolbars_Dock_Area_Left
            // 
            this._GridListControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GridListControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._GridListControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._GridListControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._GridListControl_Toolbars_Dock_Area_Left, "_GridListControl_Toolbars_Dock_Area_Left");
            this._GridListControl_Toolbars_Dock_Area_Left.Name = "_GridListControl_Toolbars_Dock_Area_Left";
            this._GridListControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListLarge = this.imageList;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _GridListControl_Toolbars_Dock_Area_Right
            // 
            this._GridListControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GridListControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._GridListControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._GridListControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._GridListControl_Toolbars_Dock_Area_Right, "_GridListControl_Toolbars_Dock_Area_Right");
            this._GridListControl_Toolbars_Dock_Area_Right.Name = "_GridListControl_Toolbars_Dock_Area_Right";
            this._GridListControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _GridListControl_Toolbars_Dock_Area_Top
            // 
            this._GridListControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GridListControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._GridListControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._GridListControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._GridListControl_Toolbars_Dock_Area_Top, "_GridListControl_Toolbars_Dock_Area_Top");
            this._GridListControl_Toolbars_Dock_Area_Top.Name = "_GridListControl_Toolbars_Dock_Area_Top";
            this._GridListControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _GridListControl_Toolbars_Dock_Area_Bottom
            // 
            this._GridListControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._GridListControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._GridListControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._GridListControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._GridListControl_Toolbars_Dock_Area_Bottom, "_GridListControl_Toolbars_Dock_Area_Bottom");
            this._GridListControl_Toolbars_Dock_Area_Bottom.Name = "_GridListControl_Toolbars_Dock_Area_Bottom";
            this._GridListControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // GridListControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GridListControl_Fill_Panel);
            this.Controls.Add(this._GridListControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._GridListControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._GridListControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._GridListControl_Toolbars_Dock_Area_Top);
            this.Name = "GridListControlBase";
            this.GridListControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel GridListControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _GridListControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageList;
        protected Infragistics.Win.UltraWinGrid.UltraGrid grdList;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
    }
}
