namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolTip;
    using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
    using Gardavik.NuoGui.Views.Library.CheckBoxTreeView;

    public partial class ReportSettingsTreeView
    {
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        [System.CodeDom.Compiler.GeneratedCode("Component Designer", "x.x.x.x")]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSettingsTreeView));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo = new UltraToolTipInfo("Reset visibility", ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Reset position", ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo3 = new UltraToolTipInfo("Move up", ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo4 = new UltraToolTipInfo("Move down", ToolTipImage.Default, null, DefaultableBoolean.Default);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanelButtons = new TableLayoutPanel();
            this.ultraButtonResetVisibility = new UltraButton();
            this.imageList = new ImageList(this.components);
            this.ultraButtonResetPosition = new UltraButton();
            this.ultraButtonMoveUp = new UltraButton();
            this.ultraButtonMoveDown = new UltraButton();
            this.checkBoxTreeViewControlSettings = new CheckBoxTreeViewControl();
            this.ultraToolTipManager = new UltraToolTipManager(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelButtons, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.checkBoxTreeViewControlSettings, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonResetVisibility, 0, 4);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonResetPosition, 0, 3);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonMoveUp, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonMoveDown, 0, 1);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // ultraButtonResetVisibility
            // 
            appearance.Image = "Modules.ico";
            this.ultraButtonResetVisibility.Appearance = appearance;
            resources.ApplyResources(this.ultraButtonResetVisibility, "ultraButtonResetVisibility");
            this.ultraButtonResetVisibility.ImageList = this.imageList;
            this.ultraButtonResetVisibility.Name = "ultraButtonResetVisibility";
            resources.ApplyResources(ultraToolTipInfo, "ultraToolTipInfo1");
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonResetVisibility, ultraToolTipInfo);
            this.ultraButtonResetVisibility.Click += new EventHandler(this.UltraButtonResetVisibilityOnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Arrow Down.ico");
            this.imageList.Images.SetKeyName(1, "Arrow up.ico");
            this.imageList.Images.SetKeyName(2, "Sync.ico");
            this.imageList.Images.SetKeyName(3, "Modules.ico");
            // 
            // ultraButtonResetPosition
            // 
            appearance2.Image = "Sync.ico";
            this.ultraButtonResetPosition.Appearance = appearance2;
            resources.ApplyResources(this.ultraButtonResetPosition, "ultraButtonResetPosition");
            this.ultraButtonResetPosition.ImageList = this.imageList;
            this.ultraButtonResetPosition.Name = "ultraButtonResetPosition";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonResetPosition, ultraToolTipInfo2);
            this.ultraButtonResetPosition.Click += new EventHandler(this.UltraButtonResetPositionOnClick);
            // 
            // ultraButtonMoveUp
            // 
            appearance3.Image = "Arrow up.ico";
            this.ultraButtonMoveUp.Appearance = appearance3;
            resources.ApplyResources(this.ultraButtonMoveUp, "ultraButtonMoveUp");
            this.ultraButtonMoveUp.ImageList = this.imageList;
            this.ultraButtonMoveUp.Name = "ultraButtonMoveUp";
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonMoveUp, ultraToolTipInfo3);
            this.ultraButtonMoveUp.Click += new EventHandler(this.UltraButtonMoveUpOnClick);
            // 
            // ultraButtonMoveDown
            // 
            appearance4.Image = "Arrow Down.ico";
            this.ultraButtonMoveDown.Appearance = appearance4;
            resources.ApplyResources(this.ultraButtonMoveDown, "ultraButtonMoveDown");
            this.ultraButtonMoveDown.ImageList = this.imageList;
            this.ultraButtonMoveDown.Name = "ultraButtonMoveDown";
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.ultraToolTipManager.SetUltraToolTip(this.ultraButtonMoveDown, ultraToolTipInfo4);
            this.ultraButtonMoveDown.Click += new EventHandler(this.UltraButtonMoveDownOnClick);
            // 
            // checkBoxTreeViewControlSettings
            // 
            resources.ApplyResources(this.checkBoxTreeViewControlSettings, "checkBoxTreeViewControlSettings");
            this.checkBoxTreeViewControlSettings.Name = "checkBoxTreeViewControlSettings";
            this.tableLayoutPanel.SetRowSpan(this.checkBoxTreeViewControlSettings, 2);
            this.checkBoxTreeViewControlSettings.StyleSetName = "";
            this.checkBoxTreeViewControlSettings.Checked += new EventHandler<CheckTreeNodeEventArgs>(this.CheckBoxTreeViewControlSettingsOnChecked);
            this.checkBoxTreeViewControlSettings.Activated += new EventHandler<CheckTreeNodeEventArgs>(this.CheckBoxTreeViewControlSettingsOnActivated);
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // ReportSettingsTreeView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ReportSettingsTreeView";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private CheckBoxTreeViewControl checkBoxTreeViewControlSettings;
        private TableLayoutPanel tableLayoutPanel;
        private TableLayoutPanel tableLayoutPanelButtons;
        private UltraButton ultraButtonMoveUp;
        private UltraButton ultraButtonMoveDown;
        private ImageList imageList;
        private UltraButton ultraButtonResetPosition;
        private UltraButton ultraButtonResetVisibility;
        private UltraToolTipManager ultraToolTipManager;
    }
}
