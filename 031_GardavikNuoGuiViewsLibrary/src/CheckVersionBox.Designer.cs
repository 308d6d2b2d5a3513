using System;

namespace Gardavik.NuoGui.Views.Library
{
    partial class CheckVersionBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel txtInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel txtCurrentVersion;
        private Infragistics.Win.Misc.UltraLabel txtLatestVersion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.Button btOkay;
        private System.Windows.Forms.LinkLabel lbLink;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (CheckVersionBox));
            this.txtInfo = new Infragistics.Win.Misc.UltraLabel();
            this.btOkay = new System.Windows.Forms.Button();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtLatestVersion = new Infragistics.Win.Misc.UltraLabel();
            this.txtCurrentVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lbLink = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.tableLayoutPanel.SetColumnSpan(this.txtInfo, 2);
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.Name = "txtInfo";
            // 
            // btOkay
            // 
            resources.ApplyResources(this.btOkay, "btOkay");
            this.tableLayoutPanel.SetColumnSpan(this.btOkay, 2);
            this.btOkay.Name = "btOkay";
            this.btOkay.Click += new EventHandler(OkButtonClick);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // txtLatestVersion
            // 
            resources.ApplyResources(this.txtLatestVersion, "txtLatestVersion");
            this.txtLatestVersion.Name = "txtLatestVersion";
            // 
            // txtCurrentVersion
            // 
            resources.ApplyResources(this.txtCurrentVersion, "txtCurrentVersion");
            this.txtCurrentVersion.Name = "txtCurrentVersion";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.ultraLabel1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.txtCurrentVersion, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.txtLatestVersion, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.ultraLabel4, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.ultraLabel5, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.ultraLabel6, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.btOkay, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.txtInfo, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lbLink, 0, 5);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // lbLink
            // 
            resources.ApplyResources(this.lbLink, "lbLink");
            this.tableLayoutPanel.SetColumnSpan(this.lbLink, 2);
            this.lbLink.Name = "lbLink";
            this.lbLink.TabStop = true;
            this.lbLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLinkClicked);
            // 
            // CheckVersionBox
            //
            this.AcceptButton = this.btOkay;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckVersionBox";
            this.ShowIcon = false;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
