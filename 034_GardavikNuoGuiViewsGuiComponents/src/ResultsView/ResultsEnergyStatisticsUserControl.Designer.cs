namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
   partial class ResultsEnergyStatisticsUserControl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsEnergyStatisticsUserControl));
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         this.egdTotalEnergy = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.uCtrlCentralEnergy = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
         this.egbLocalEnergy = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tblLocal = new System.Windows.Forms.TableLayoutPanel();
         this.egbLocalHeating = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.uCtrlLocalHeating = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
         this.egbLocalCooling = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.uCtrlLocalCooling = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
         this.egbTotalEnergy = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.uCtrlTotalEnergy = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
         this.tblMain = new System.Windows.Forms.TableLayoutPanel();
         this.btnExportToExcel = new Infragistics.Win.Misc.UltraButton();
         this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
         this.lblError = new Infragistics.Win.Misc.UltraLabel();
         this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.egdTotalEnergy)).BeginInit();
         this.egdTotalEnergy.SuspendLayout();
         this.ultraExpandableGroupBoxPanel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalEnergy)).BeginInit();
         this.egbLocalEnergy.SuspendLayout();
         this.ultraExpandableGroupBoxPanel2.SuspendLayout();
         this.tblLocal.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalHeating)).BeginInit();
         this.egbLocalHeating.SuspendLayout();
         this.ultraExpandableGroupBoxPanel3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalCooling)).BeginInit();
         this.egbLocalCooling.SuspendLayout();
         this.ultraExpandableGroupBoxPanel4.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbTotalEnergy)).BeginInit();
         this.egbTotalEnergy.SuspendLayout();
         this.ultraExpandableGroupBoxPanel5.SuspendLayout();
         this.tblMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // egdTotalEnergy
         // 
         resources.ApplyResources(this.egdTotalEnergy, "egdTotalEnergy");
         this.egdTotalEnergy.Controls.Add(this.ultraExpandableGroupBoxPanel1);
         this.egdTotalEnergy.ExpandedSize = new System.Drawing.Size(438, 84);
         this.egdTotalEnergy.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
         this.egdTotalEnergy.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
         this.egdTotalEnergy.Name = "egdTotalEnergy";
         this.egdTotalEnergy.ShowFocus = false;
         this.egdTotalEnergy.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel1
         // 
         resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
         this.ultraExpandableGroupBoxPanel1.Controls.Add(this.uCtrlCentralEnergy);
         this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
         // 
         // uCtrlCentralEnergy
         // 
         resources.ApplyResources(this.uCtrlCentralEnergy, "uCtrlCentralEnergy");
         this.uCtrlCentralEnergy.Name = "uCtrlCentralEnergy";
         // 
         // egbLocalEnergy
         // 
         resources.ApplyResources(this.egbLocalEnergy, "egbLocalEnergy");
         this.egbLocalEnergy.Controls.Add(this.ultraExpandableGroupBoxPanel2);
         this.egbLocalEnergy.ExpandedSize = new System.Drawing.Size(438, 286);
         this.egbLocalEnergy.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
         this.egbLocalEnergy.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
         this.egbLocalEnergy.Name = "egbLocalEnergy";
         this.egbLocalEnergy.ShowFocus = false;
         this.egbLocalEnergy.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel2
         // 
         resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
         this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblLocal);
         this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
         // 
         // tblLocal
         // 
         resources.ApplyResources(this.tblLocal, "tblLocal");
         this.tblLocal.Controls.Add(this.egbLocalHeating, 0, 0);
         this.tblLocal.Controls.Add(this.egbLocalCooling, 0, 1);
         this.tblLocal.Name = "tblLocal";
         // 
         // egbLocalHeating
         // 
         resources.ApplyResources(this.egbLocalHeating, "egbLocalHeating");
         this.egbLocalHeating.Controls.Add(this.ultraExpandableGroupBoxPanel3);
         this.egbLocalHeating.ExpandedSize = new System.Drawing.Size(426, 125);
         this.egbLocalHeating.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
         this.egbLocalHeating.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
         this.egbLocalHeating.Name = "egbLocalHeating";
         this.egbLocalHeating.ShowFocus = false;
         this.egbLocalHeating.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel3
         // 
         resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
         this.ultraExpandableGroupBoxPanel3.Controls.Add(this.uCtrlLocalHeating);
         this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
         // 
         // uCtrlLocalHeating
         // 
         resources.ApplyResources(this.uCtrlLocalHeating, "uCtrlLocalHeating");
         this.uCtrlLocalHeating.Name = "uCtrlLocalHeating";
         // 
         // egbLocalCooling
         // 
         resources.ApplyResources(this.egbLocalCooling, "egbLocalCooling");
         this.egbLocalCooling.Controls.Add(this.ultraExpandableGroupBoxPanel4);
         this.egbLocalCooling.ExpandedSize = new System.Drawing.Size(426, 126);
         this.egbLocalCooling.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
         this.egbLocalCooling.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
         this.egbLocalCooling.Name = "egbLocalCooling";
         this.egbLocalCooling.ShowFocus = false;
         this.egbLocalCooling.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel4
         // 
         resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
         this.ultraExpandableGroupBoxPanel4.Controls.Add(this.uCtrlLocalCooling);
         this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
         // 
         // uCtrlLocalCooling
         // 
         resources.ApplyResources(this.uCtrlLocalCooling, "uCtrlLocalCooling");
         this.uCtrlLocalCooling.Name = "uCtrlLocalCooling";
         // 
         // egbTotalEnergy
         // 
         resources.ApplyResources(this.egbTotalEnergy, "egbTotalEnergy");
         this.egbTotalEnergy.Controls.Add(this.ultraExpandableGroupBoxPanel5);
         this.egbTotalEnergy.ExpandedSize = new System.Drawing.Size(438, 84);
         this.egbTotalEnergy.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
         this.egbTotalEnergy.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
         this.egbTotalEnergy.Name = "egbTotalEnergy";
         this.egbTotalEnergy.ShowFocus = false;
         this.egbTotalEnergy.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
         // 
         // ultraExpandableGroupBoxPanel5
         // 
         resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
         this.ultraExpandableGroupBoxPanel5.Controls.Add(this.uCtrlTotalEnergy);
         this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
         // 
         // uCtrlTotalEnergy
         // 
         resources.ApplyResources(this.uCtrlTotalEnergy, "uCtrlTotalEnergy");
         this.uCtrlTotalEnergy.Name = "uCtrlTotalEnergy";
         // 
         // tblMain
         // 
         resources.ApplyResources(this.tblMain, "tblMain");
         this.tblMain.Controls.Add(this.egdTotalEnergy, 0, 2);
         this.tblMain.Controls.Add(this.egbLocalEnergy, 0, 3);
         this.tblMain.Controls.Add(this.btnExportToExcel, 0, 1);
         this.tblMain.Controls.Add(this.egbTotalEnergy, 0, 4);
         this.tblMain.Controls.Add(this.lblError, 0, 0);
         this.tblMain.Name = "tblMain";
         // 
         // btnExportToExcel
         // 
         resources.ApplyResources(this.btnExportToExcel, "btnExportToExcel");
         appearance1.Image = "table.ico";
         resources.ApplyResources(appearance1, "appearance1");
         resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
         appearance1.ForceApplyResources = "FontData|";
         this.btnExportToExcel.Appearance = appearance1;
         this.btnExportToExcel.ImageList = this.imageListLarge;
         this.btnExportToExcel.ImageSize = new System.Drawing.Size(24, 24);
         this.btnExportToExcel.Name = "btnExportToExcel";
         this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
         // 
         // imageListLarge
         // 
         this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
         this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
         this.imageListLarge.Images.SetKeyName(0, "table.ico");
         // 
         // lblError
         // 
         resources.ApplyResources(this.lblError, "lblError");
         this.lblError.Name = "lblError";
         // 
         // ultraToolTipManager
         // 
         this.ultraToolTipManager.ContainingControl = this;
         // 
         // ResultsEnergyStatisticsUserControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tblMain);
         this.Name = "ResultsEnergyStatisticsUserControl";
         this.Title = ResultsEnergyStatisticsUserControlResources.ResultsEnergyStatisticsUserControl_EnergyStatistics;
         ((System.ComponentModel.ISupportInitialize)(this.egdTotalEnergy)).EndInit();
         this.egdTotalEnergy.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalEnergy)).EndInit();
         this.egbLocalEnergy.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel2.PerformLayout();
         this.tblLocal.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalHeating)).EndInit();
         this.egbLocalHeating.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel3.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbLocalCooling)).EndInit();
         this.egbLocalCooling.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel4.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.egbTotalEnergy)).EndInit();
         this.egbTotalEnergy.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel5.PerformLayout();
         this.tblMain.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private Infragistics.Win.Misc.UltraExpandableGroupBox egdTotalEnergy;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
      private Infragistics.Win.Misc.UltraExpandableGroupBox egbLocalEnergy;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
      private Infragistics.Win.Misc.UltraExpandableGroupBox egbLocalCooling;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
      private Infragistics.Win.Misc.UltraExpandableGroupBox egbLocalHeating;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
      private Infragistics.Win.Misc.UltraExpandableGroupBox egbTotalEnergy;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
      private Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl uCtrlCentralEnergy;
      private Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl uCtrlLocalCooling;
      private Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl uCtrlLocalHeating;
      private System.Windows.Forms.TableLayoutPanel tblMain;
      private System.Windows.Forms.TableLayoutPanel tblLocal;
      private Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl uCtrlTotalEnergy;
      private Infragistics.Win.Misc.UltraButton btnExportToExcel;
      private Infragistics.Win.Misc.UltraLabel lblError;
      private System.Windows.Forms.ImageList imageListLarge;
      private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
   }
}
