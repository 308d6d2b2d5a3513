namespace Gardavik.NuoGui.Views.GuiComponents.CalculationResultsView
{
    public partial class CoolingNeedResultsUserControl
    {
        #region Nested Dispose        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>        
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Nested Dispose

        #region Designer

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblBuilding;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeed;
        private Infragistics.Win.Misc.UltraLabel lblMonth;
        private Infragistics.Win.Misc.UltraLabel lblTime;
        private Infragistics.Win.Misc.UltraLabel lblBuildingValue;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeedValue;
        private Infragistics.Win.Misc.UltraLabel lblMonthValue;
        private Infragistics.Win.Misc.UltraLabel lblTimeValue;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeedPerM3;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeedPerM2Value;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeedPerM3Value;
        private Infragistics.Win.Misc.UltraLabel lblMaxCoolingNeedPerM2;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gardavik.NuoGui.Views.GuiComponents.CalculationResultsView.CoolingNeedResultsUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBuilding = new Infragistics.Win.Misc.UltraLabel();
            this.lblMonth = new Infragistics.Win.Misc.UltraLabel();
            this.lblTimeValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblMonthValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblTime = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeed = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeedPerM3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeedPerM2Value = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeedPerM3Value = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeedPerM2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblMaxCoolingNeedValue = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdMain
            // 
            resources.ApplyResources(this.grdMain, "grdMain");
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Appearance = appearance1;
            this.grdMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMain.DisplayLayout.GroupByBox.Prompt = resources.GetString("grdMain.DisplayLayout.GroupByBox.Prompt");
            this.grdMain.DisplayLayout.MaxColScrollRegions = 1;
            this.grdMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.grdMain.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.CellAppearance = appearance5;
            this.grdMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdMain.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.grdMain.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.RowAppearance = appearance8;
            this.grdMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.grdMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.grdMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grdMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblBuilding, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMonth, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTimeValue, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMonthValue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTime, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeed, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeedPerM3, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeedPerM2Value, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeedPerM3Value, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeedPerM2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBuildingValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCoolingNeedValue, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblBuilding
            // 
            resources.ApplyResources(this.lblBuilding, "lblBuilding");
            this.lblBuilding.Name = "lblBuilding";
            // 
            // lblMonth
            // 
            resources.ApplyResources(this.lblMonth, "lblMonth");
            this.lblMonth.Name = "lblMonth";
            // 
            // lblTimeValue
            // 
            resources.ApplyResources(this.lblTimeValue, "lblTimeValue");
            this.lblTimeValue.Name = "lblTimeValue";
            // 
            // lblMonthValue
            // 
            resources.ApplyResources(this.lblMonthValue, "lblMonthValue");
            this.lblMonthValue.Name = "lblMonthValue";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblMaxCoolingNeed
            // 
            resources.ApplyResources(this.lblMaxCoolingNeed, "lblMaxCoolingNeed");
            this.lblMaxCoolingNeed.Name = "lblMaxCoolingNeed";
            // 
            // lblMaxCoolingNeedPerM3
            // 
            resources.ApplyResources(this.lblMaxCoolingNeedPerM3, "lblMaxCoolingNeedPerM3");
            this.lblMaxCoolingNeedPerM3.Name = "lblMaxCoolingNeedPerM3";
            // 
            // lblMaxCoolingNeedPerM2Value
            // 
            resources.ApplyResources(this.lblMaxCoolingNeedPerM2Value, "lblMaxCoolingNeedPerM2Value");
            this.lblMaxCoolingNeedPerM2Value.Name = "lblMaxCoolingNeedPerM2Value";
            // 
            // lblMaxCoolingNeedPerM3Value
            // 
            resources.ApplyResources(this.lblMaxCoolingNeedPerM3Value, "lblMaxCoolingNeedPerM3Value");
            this.lblMaxCoolingNeedPerM3Value.Name = "lblMaxCoolingNeedPerM3Value";
            // 
            // lblMaxCoolingNeedPerM2
            // 
            resources.ApplyResources(this.lblMaxCoolingNeedPerM2, "lblMaxCoolingNeedPerM2");
            this.lblMaxCoolingNeedPerM2.Name = "lblMaxCoolingNeedPerM2";
            // 
            // lblBuildingValue
            // 
            resources.ApplyResources(this.lblBuildingValue, "lblBuildingValue");
            this.lblBuildingValue.Name = "lblBuildingValue";
            // 
            // lblMaxCoolingNeedValue
            // 
            resources.ApplyResources(this.lblMaxCoolingNeedValue, "lblMaxCoolingNeedValue");
            this.lblMaxCoolingNeedValue.Name = "lblMaxCoolingNeedValue";
            // 
            // CoolingNeedResultsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CoolingNeedResultsUserControl";
            this.Title = CoolingNeedResultsUserControlResources.CoolingNeedResultsUserControl_ResultsCoolingNeed;
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.grdMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
