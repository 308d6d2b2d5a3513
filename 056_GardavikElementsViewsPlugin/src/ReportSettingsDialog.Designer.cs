namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;

    public partial class ReportSettingsDialog
    {
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ReportSettingsDialog));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ultraButtonOk = new UltraButton();
            this.ultraButtonCancel = new UltraButton();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanelRight = new UltraPanel();
            this.ultraSplitter1 = new UltraSplitter();
            this.ultraPanelLeft = new UltraPanel();
            this.ultraPanelSettings = new UltraPanel();
            this.reportSettingsTreeView = new Gardavik.Elements.Views.Plugin.ReportSettingsTreeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanelRight.ClientArea.SuspendLayout();
            this.ultraPanelRight.SuspendLayout();
            this.ultraPanelLeft.ClientArea.SuspendLayout();
            this.ultraPanelLeft.SuspendLayout();
            this.ultraPanelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonOk, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ultraButtonOk
            // 
            this.ultraButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ultraButtonOk, "ultraButtonOk");
            this.ultraButtonOk.Name = "ultraButtonOk";
            // 
            // ultraButtonCancel
            // 
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanelRight);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraSplitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanelLeft);
            this.tableLayoutPanel1.SetColumnSpan(this.ultraPanel1, 3);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraPanelRight
            // 
            // 
            // ultraPanelRight.ClientArea
            // 
            this.ultraPanelRight.ClientArea.Controls.Add(this.ultraPanelSettings);
            resources.ApplyResources(this.ultraPanelRight, "ultraPanelRight");
            this.ultraPanelRight.Name = "ultraPanelRight";
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 200;
            // 
            // ultraPanelLeft
            // 
            // 
            // ultraPanelLeft.ClientArea
            // 
            this.ultraPanelLeft.ClientArea.Controls.Add(this.reportSettingsTreeView);
            resources.ApplyResources(this.ultraPanelLeft, "ultraPanelLeft");
            this.ultraPanelLeft.Name = "ultraPanelLeft";
            // 
            // ultraPanelSettings
            // 
            resources.ApplyResources(this.ultraPanelSettings, "ultraPanelSettings");
            this.ultraPanelSettings.Name = "ultraPanelSettings";
            // 
            // reportSettingsTreeView
            // 
            resources.ApplyResources(this.reportSettingsTreeView, "reportSettingsTreeView");
            this.reportSettingsTreeView.Name = "reportSettingsTreeView";
            // 
            // ReportSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButtonCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ReportSettingsDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportSettingsDialogOnFormClosed);
            this.Shown += new System.EventHandler(this.ReportSettingsDialogOnShown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanelRight.ClientArea.ResumeLayout(false);
            this.ultraPanelRight.ResumeLayout(false);
            this.ultraPanelLeft.ClientArea.ResumeLayout(false);
            this.ultraPanelLeft.ResumeLayout(false);
            this.ultraPanelSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private UltraButton ultraButtonOk;
        private UltraButton ultraButtonCancel;
        private ReportSettingsTreeView reportSettingsTreeView;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanelRight;
        private UltraSplitter ultraSplitter1;
        private UltraPanel ultraPanelSettings;
        private UltraPanel ultraPanelLeft;
    }
}
