namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class ResultsDashboardUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar tlbrListHandling = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrListHandling");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupListHandling = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupListHandling");
            this.dashboardPanel1 = new Gardavik.NuoGui.Views.Library.DashboardPanel.DashboardPanel();
            this.tlbrsmngrList = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UctrlList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardPanel1
            // 
            this.dashboardPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardPanel1.Location = new System.Drawing.Point(0, 20);
            this.dashboardPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.dashboardPanel1.Name = "dashboardPanel1";
            this.dashboardPanel1.Size = new System.Drawing.Size(463, 327);
            this.dashboardPanel1.TabIndex = 0;
            // 
            // tlbrsmngrList
            // 
            this.tlbrsmngrList.DesignerFlags = 1;
            this.tlbrsmngrList.DockWithinContainer = this;
            this.tlbrsmngrList.ShowFullMenusDelay = 500;
            this.tlbrsmngrList.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            tlbrListHandling.DockedColumn = 0;
            tlbrListHandling.DockedRow = 0;
            tlbrListHandling.IsStockToolbar = false;
            tlbrListHandling.Text = "List Handling";
            this.tlbrsmngrList.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            tlbrListHandling});
            this.tlbrsmngrList.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            PopupListHandling.SharedPropsInternal.Caption = "Popup";
            PopupListHandling.SharedPropsInternal.Category = "Popup";
            this.tlbrsmngrList.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupListHandling});
            this.tlbrsmngrList.Visible = false;
            // 
            // _UctrlList_Toolbars_Dock_Area_Top
            // 
            this._UctrlList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UctrlList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UctrlList_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UctrlList_Toolbars_Dock_Area_Top.Name = "_UctrlList_Toolbars_Dock_Area_Top";
            this._UctrlList_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(463, 20);
            this._UctrlList_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Bottom
            // 
            this._UctrlList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UctrlList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UctrlList_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 347);
            this._UctrlList_Toolbars_Dock_Area_Bottom.Name = "_UctrlList_Toolbars_Dock_Area_Bottom";
            this._UctrlList_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(463, 0);
            this._UctrlList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Left
            // 
            this._UctrlList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UctrlList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UctrlList_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 20);
            this._UctrlList_Toolbars_Dock_Area_Left.Name = "_UctrlList_Toolbars_Dock_Area_Left";
            this._UctrlList_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 327);
            this._UctrlList_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Right
            // 
            this._UctrlList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UctrlList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UctrlList_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(463, 20);
            this._UctrlList_Toolbars_Dock_Area_Right.Name = "_UctrlList_Toolbars_Dock_Area_Right";
            this._UctrlList_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 327);
            this._UctrlList_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrList;
            // 
            // ResultsDashboardUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dashboardPanel1);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Bottom);
            this.Name = "ResultsDashboardUserControl";
            this.Size = new System.Drawing.Size(463, 347);
            this.Title = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Library.DashboardPanel.DashboardPanel dashboardPanel1;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlbrsmngrList;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Bottom;
    }
}
