using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationResultsView
{
    public class HeatLossResultsUserControl : CalculationResultsUserControlBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraLabel lblTotalValue;
        private UltraLabel lblReheatValue;
        private UltraLabel lblVentilationValue;
        private UltraLabel lblTransmissionValue;
        private UltraLabel lblTotal;
        private UltraLabel lblReheat;
        private UltraLabel lblVentilation;
        private UltraLabel lblTransmission;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraLabel lblTotalPerM3;
        private UltraLabel lblTotalPerM2;
        private UltraLabel lblBuilding;
        private UltraLabel lblBuildingValue;
        private UltraLabel lblTotalPerM3Value;
        private UltraLabel lblTotalPerM2Value;

        public HeatLossResultsUserControl()
        {
            InitializeComponent();
            this.grdMain.DisplayLayout.Bands[0].ColHeaderLines = 2;
            Title = HeatLossResultsUserControlResources.ResultsHeatLoss;
        }

        public override void Bind()
        {
            HeatLossResults results = ProjectManager.CurrentProjectVersion.Results.HeatLossResults;
            SetGridBinding(results);
            var buildingResult = (HeatLossBuildingResults)results.BuildingResults.ResultsList.FirstOrDefault().Value;
            this.lblBuildingValue.Text = buildingResult == null ? "-" : buildingResult.Object.Name;
            this.lblTransmissionValue.Text = buildingResult == null ? "-" : string.Format("{0} W", buildingResult.HeatLossTransmission.Value);
            this.lblVentilationValue.Text = buildingResult == null ? "-" : string.Format("{0} W", buildingResult.HeatLossVentilation.Value);
            this.lblTotalValue.Text = buildingResult == null ? "-" : string.Format("{0} W", buildingResult.HeatLossTotal.Value);
            this.lblTotalPerM2Value.Text = buildingResult == null ? "-" : string.Format("{0} W/m²", buildingResult.HeatLossPerMeter2.Value);
            this.lblTotalPerM3Value.Text = buildingResult == null ? "-" : string.Format("{0} W/m³", buildingResult.HeatLossPerMeter3.Value);
            this.lblReheatValue.Text = buildingResult == null ? "-" : string.Format("{0} W", buildingResult.ReheatFactor.Value);
        }

        protected override void SetGridBinding(ModuleResults results)
        {
            grdMain.SetDataBinding(results.RoomResults.ResultsList.Values, "");
        }

        #region grid

        protected override void InitializeLayout(UltraGridBand band)
        {
            base.InitializeLayout(band);

            ControlsHelper.ResetColumnSettings();

            ControlsHelper.AddUnboundColumn(band, "RoomNumber", HeatLossResultsUserControlResources.Nr, 40);
            ControlsHelper.AddUnboundColumn(band, "Name", HeatLossResultsUserControlResources.Name, 105);
            ControlsHelper.AddUnboundColumn(band, "UsageFunction", HeatLossResultsUserControlResources.UsageFunction, 100);
            ControlsHelper.AddUnboundColumn(band, "RoomType", HeatLossResultsUserControlResources.RoomType, 100);

            var column = ControlsHelper.AddUnboundColumn(band, "AreaValue", typeof(double), HeatLossResultsUserControlResources.Surface, 80, "##0.#0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "VolumeValue", typeof(double), HeatLossResultsUserControlResources.Volume, 60, "##0.#0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "DesignTemperatureValue", typeof(double), HeatLossResultsUserControlResources.DesignTemperature, 120, "##0.0");
            column.CellAppearance.TextHAlign = HAlign.Right;

            column = ControlsHelper.AddUnboundColumn(band, "HeatLossTransmissionValue", typeof(double), HeatLossResultsUserControlResources.TransmissionLoss, 120, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "HeatLossVentilationValue", typeof(double), HeatLossResultsUserControlResources.VentilationLoss, 105, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "ReheatFactorValue", typeof(double), HeatLossResultsUserControlResources.ReheatFactor, 105, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "HeatLossTotalValue", typeof(double), HeatLossResultsUserControlResources.HeatLossTotal, 100, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "HeatLossPerMeter2Value", typeof(double), HeatLossResultsUserControlResources.HeatLossTotalPerM2, 160, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;
            column = ControlsHelper.AddUnboundColumn(band, "HeatLossPerMeter3Value", typeof(double), HeatLossResultsUserControlResources.HeatLossTotalPerM3, 160, "###0");
            column.CellAppearance.TextHAlign = HAlign.Right;

            ControlsHelper.HideColumns(band);
        }

        protected override void InitializeRow(UltraGridRow row)
        {
            var result = (HeatLossRoomResults)row.ListObject;

            row.Cells["RoomNumber"].Value = result.Room.RoomNumber;
            row.Cells["Name"].Value = result.Room.Name;
            row.Cells["UsageFunction"].Value = ControlsHelper.ConvertLocalizedEnum(result.Room.UsageFunction);
            row.Cells["RoomType"].Value = ControlsHelper.ConvertLocalizedEnum(result.Room.RoomType);

            row.Cells["AreaValue"].Value = result.Area.Value;
            row.Cells["VolumeValue"].Value = result.Volume.Value;
            row.Cells["DesignTemperatureValue"].Value = result.DesignTemperature.Value;
            row.Cells["ReheatFactorValue"].Value = result.ReheatFactor.Value;
            row.Cells["HeatLossTransmissionValue"].Value = result.HeatLossTransmission.Value;
            row.Cells["HeatLossVentilationValue"].Value = result.HeatLossVentilation.Value;
            row.Cells["HeatLossTotalValue"].Value = result.HeatLossTotal.Value;
            row.Cells["HeatLossPerMeter2Value"].Value = result.HeatLossPerMeter2.Value;
            row.Cells["HeatLossPerMeter3Value"].Value = result.HeatLossPerMeter3.Value;
        }
        #endregion

        protected override Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType? GetCalculationModuleType()
        {
            return Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.HeatLoss;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatLossResultsUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.lblTransmission = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblReheat = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotal = new Infragistics.Win.Misc.UltraLabel();
            this.lblTransmissionValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblVentilationValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblReheatValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalValue = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTotalPerM3Value = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalPerM2Value = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalPerM3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblTotalPerM2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuilding = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingValue = new Infragistics.Win.Misc.UltraLabel();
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
            this.grdMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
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
            // lblTransmission
            // 
            resources.ApplyResources(this.lblTransmission, "lblTransmission");
            this.lblTransmission.Name = "lblTransmission";
            // 
            // lblVentilation
            // 
            resources.ApplyResources(this.lblVentilation, "lblVentilation");
            this.lblVentilation.Name = "lblVentilation";
            // 
            // lblReheat
            // 
            resources.ApplyResources(this.lblReheat, "lblReheat");
            this.lblReheat.Name = "lblReheat";
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // lblTransmissionValue
            // 
            resources.ApplyResources(this.lblTransmissionValue, "lblTransmissionValue");
            this.lblTransmissionValue.Name = "lblTransmissionValue";
            // 
            // lblVentilationValue
            // 
            resources.ApplyResources(this.lblVentilationValue, "lblVentilationValue");
            this.lblVentilationValue.Name = "lblVentilationValue";
            // 
            // lblReheatValue
            // 
            resources.ApplyResources(this.lblReheatValue, "lblReheatValue");
            this.lblReheatValue.Name = "lblReheatValue";
            // 
            // lblTotalValue
            // 
            resources.ApplyResources(this.lblTotalValue, "lblTotalValue");
            this.lblTotalValue.Name = "lblTotalValue";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPerM3Value, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReheatValue, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPerM2Value, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReheat, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVentilationValue, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPerM3, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTransmissionValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVentilation, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalPerM2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBuilding, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalValue, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTransmission, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBuildingValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTotal, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblTotalPerM3Value
            // 
            resources.ApplyResources(this.lblTotalPerM3Value, "lblTotalPerM3Value");
            this.lblTotalPerM3Value.Name = "lblTotalPerM3Value";
            // 
            // lblTotalPerM2Value
            // 
            resources.ApplyResources(this.lblTotalPerM2Value, "lblTotalPerM2Value");
            this.lblTotalPerM2Value.Name = "lblTotalPerM2Value";
            // 
            // lblTotalPerM3
            // 
            resources.ApplyResources(this.lblTotalPerM3, "lblTotalPerM3");
            this.lblTotalPerM3.Name = "lblTotalPerM3";
            // 
            // lblTotalPerM2
            // 
            resources.ApplyResources(this.lblTotalPerM2, "lblTotalPerM2");
            this.lblTotalPerM2.Name = "lblTotalPerM2";
            // 
            // lblBuilding
            // 
            resources.ApplyResources(this.lblBuilding, "lblBuilding");
            this.lblBuilding.Name = "lblBuilding";
            // 
            // lblBuildingValue
            // 
            resources.ApplyResources(this.lblBuildingValue, "lblBuildingValue");
            this.lblBuildingValue.Name = "lblBuildingValue";
            // 
            // HeatLossResultsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HeatLossResultsUserControl";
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
    }
}
