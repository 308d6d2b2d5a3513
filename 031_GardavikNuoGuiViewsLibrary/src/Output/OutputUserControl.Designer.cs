namespace Gardavik.NuoGui.Views.Library.Output
{
    partial class OutputUserControl
    {
        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlbrsmngrErrorHandling;
        private System.Windows.Forms.Panel UctrlList_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlOutput_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlOutput_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlOutput_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlOutput_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.RichTextBox txtboxOutput;
        private System.Windows.Forms.ImageList imageListToolbars;
        private System.Windows.Forms.ContextMenuStrip cmsTextbox;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputUserControl));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrOutputHandling");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear text");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Show output from:");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous message");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next message");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Word wrap", "");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear text");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.UctrlList_Fill_Panel = new System.Windows.Forms.Panel();
            this.txtboxOutput = new System.Windows.Forms.RichTextBox();
            this.cmsTextbox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._UctrlOutput_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlbrsmngrErrorHandling = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListToolbars = new System.Windows.Forms.ImageList(this.components);
            this._UctrlOutput_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlOutput_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlOutput_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UctrlList_Fill_Panel.SuspendLayout();
            this.cmsTextbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrErrorHandling)).BeginInit();
            this.SuspendLayout();
            // 
            // UctrlList_Fill_Panel
            // 
            this.UctrlList_Fill_Panel.Controls.Add(this.txtboxOutput);
            this.UctrlList_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.UctrlList_Fill_Panel, "UctrlList_Fill_Panel");
            this.UctrlList_Fill_Panel.Name = "UctrlList_Fill_Panel";
            // 
            // txtboxOutput
            // 
            this.txtboxOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtboxOutput.ContextMenuStrip = this.cmsTextbox;
            resources.ApplyResources(this.txtboxOutput, "txtboxOutput");
            this.txtboxOutput.Name = "txtboxOutput";
            // 
            // cmsTextbox
            // 
            this.cmsTextbox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.clearAllToolStripMenuItem});
            this.cmsTextbox.Name = "cmsTextbox";
            resources.ApplyResources(this.cmsTextbox, "cmsTextbox");
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            resources.ApplyResources(this.clearAllToolStripMenuItem, "clearAllToolStripMenuItem");
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // _UctrlOutput_Toolbars_Dock_Area_Left
            // 
            this._UctrlOutput_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlOutput_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(229, 229, 215);
            this._UctrlOutput_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UctrlOutput_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlOutput_Toolbars_Dock_Area_Left, "_UctrlOutput_Toolbars_Dock_Area_Left");
            this._UctrlOutput_Toolbars_Dock_Area_Left.Name = "_UctrlOutput_Toolbars_Dock_Area_Left";
            this._UctrlOutput_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // tlbrsmngrErrorHandling
            // 
            this.tlbrsmngrErrorHandling.DesignerFlags = 1;
            this.tlbrsmngrErrorHandling.DockWithinContainer = this;
            this.tlbrsmngrErrorHandling.ImageListSmall = this.imageListToolbars;
            this.tlbrsmngrErrorHandling.ShowFullMenusDelay = 500;
            this.tlbrsmngrErrorHandling.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(buttonTool6.SharedProps, "buttonTool6.SharedProps");
            buttonTool6.ForceApplyResources = "SharedProps";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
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
            this.tlbrsmngrErrorHandling.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Glyph;
            this.tlbrsmngrErrorHandling.ToolbarSettings.PaddingLeft = 5;
            resources.ApplyResources(comboBoxTool1.SharedPropsInternal, "comboBoxTool1.SharedPropsInternal");
            comboBoxTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            valueList1.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            comboBoxTool1.ValueList = valueList1;
            resources.ApplyResources(comboBoxTool1.SharedProps, "comboBoxTool1.SharedProps");
            comboBoxTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance11.Image = 0;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            resources.ApplyResources(buttonTool1.SharedProps, "buttonTool1.SharedProps");
            buttonTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance12.Image = 1;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            resources.ApplyResources(buttonTool2.SharedProps, "buttonTool2.SharedProps");
            buttonTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance13.Image = 3;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            stateButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(stateButtonTool7.SharedPropsInternal, "stateButtonTool7.SharedPropsInternal");
            stateButtonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            resources.ApplyResources(stateButtonTool7.SharedProps, "stateButtonTool7.SharedProps");
            stateButtonTool7.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance14.Image = 2;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            resources.ApplyResources(buttonTool5.SharedProps, "buttonTool5.SharedProps");
            buttonTool5.ForceApplyResources = "SharedProps|SharedPropsInternal";
            this.tlbrsmngrErrorHandling.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            comboBoxTool1,
            buttonTool1,
            buttonTool2,
            stateButtonTool7,
            buttonTool5});
            this.tlbrsmngrErrorHandling.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tlbrsmngrErrorHandling_ToolClick);
            // 
            // imageListToolbars
            // 
            this.imageListToolbars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbars.ImageStream")));
            this.imageListToolbars.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListToolbars.Images.SetKeyName(0, "GoToPrevious.bmp");
            this.imageListToolbars.Images.SetKeyName(1, "GoToNext.bmp");
            this.imageListToolbars.Images.SetKeyName(2, "Delete.bmp");
            this.imageListToolbars.Images.SetKeyName(3, "WrapWord.bmp");
            // 
            // _UctrlOutput_Toolbars_Dock_Area_Right
            // 
            this._UctrlOutput_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlOutput_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(229, 229, 215);
            this._UctrlOutput_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UctrlOutput_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlOutput_Toolbars_Dock_Area_Right, "_UctrlOutput_Toolbars_Dock_Area_Right");
            this._UctrlOutput_Toolbars_Dock_Area_Right.Name = "_UctrlOutput_Toolbars_Dock_Area_Right";
            this._UctrlOutput_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // _UctrlOutput_Toolbars_Dock_Area_Top
            // 
            this._UctrlOutput_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlOutput_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(229, 229, 215);
            this._UctrlOutput_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UctrlOutput_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlOutput_Toolbars_Dock_Area_Top, "_UctrlOutput_Toolbars_Dock_Area_Top");
            this._UctrlOutput_Toolbars_Dock_Area_Top.Name = "_UctrlOutput_Toolbars_Dock_Area_Top";
            this._UctrlOutput_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // _UctrlOutput_Toolbars_Dock_Area_Bottom
            // 
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(229, 229, 215);
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlOutput_Toolbars_Dock_Area_Bottom, "_UctrlOutput_Toolbars_Dock_Area_Bottom");
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.Name = "_UctrlOutput_Toolbars_Dock_Area_Bottom";
            this._UctrlOutput_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrErrorHandling;
            // 
            // OutputUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UctrlList_Fill_Panel);
            this.Controls.Add(this._UctrlOutput_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UctrlOutput_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UctrlOutput_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UctrlOutput_Toolbars_Dock_Area_Bottom);
            this.Name = "OutputUserControl";
            this.UctrlList_Fill_Panel.ResumeLayout(false);
            this.cmsTextbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrErrorHandling)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
