/*
 * Shows four energy tables (central, local heating, local cooling and total), each in its own
 * expandable group box, and exports them to an Excel file. The presenter built in the constructor
 * receives this view and can fill the tables through the four write-only data properties. Each
 * setter first passes its table through TranslateDataTableCaptions, then binds the result to a
 * spreadsheet control. The export button stacks all four grids on one worksheet. ShowResultsError
 * switches the control into an error-only state.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Excel;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
   public partial class ResultsEnergyStatisticsUserControl : ViewBase, IResultsEnergyStatisticsView, IResultsUserControl
   {
      public ResultsEnergyStatisticsUserControl()
      {
         InitializeComponent();
         AddTooltip(btnExportToExcel, ResultsEnergyStatisticsUserControlResources.SaveTableToolTip);
         // The presenter is created after InitializeComponent, so the controls behind this view's
         // properties already exist when it gets the view.
         ViewPresenter = new ResultsEnergyStatisticsPresenter(this);
      }

      /// <summary>
      /// Reads and writes the export button's Enabled flag, the same flag as SaveChartIsAllowed, so
      /// setting either one changes both.
      /// </summary>
      public bool ExportIsAllowed
      {
         get => btnExportToExcel.Enabled;
         set => btnExportToExcel.Enabled = value;
      }

      public DataTable CentralEnergyData 
      { 
         set
         {
            uCtrlCentralEnergy.DataSource = TranslateDataTableCaptions(value);
         }
      }

      public DataTable LocalHeatingData
      {
         set
         {
            uCtrlLocalHeating.DataSource = TranslateDataTableCaptions(value);
         }
      }
      public DataTable LocalCoolingData
      {
         set
         {
            uCtrlLocalCooling.DataSource = TranslateDataTableCaptions(value);
         }
      }
      public DataTable TotalEnergyData
      {
         set 
         { 
            uCtrlTotalEnergy.DataSource = TranslateDataTableCaptions(value);
         }
      }

      /// <summary>
      /// Hiding egbLocalEnergy also hides the heating and cooling boxes nested inside it, so the
      /// error label is left as the only visible content.
      /// </summary>
      public void ShowResultsError()
      {
         egdTotalEnergy.Visible = false;
         egbLocalEnergy.Visible = false;
         egbTotalEnergy.Visible = false;
         btnExportToExcel.Visible = false;
         lblError.Visible = true;
      }
      /// <summary>
      /// Changes the given table in place and returns that same instance; a null table throws on
      /// table.Columns. Each column caption is treated as a resource key and replaced by its lookup
      /// result.
      /// </summary>
      public DataTable TranslateDataTableCaptions(DataTable table)
      {
         var resourceManager = ResultsEnergyStatisticsUserControlResources.ResourceManager;
         foreach (DataColumn column in table.Columns)
         {
            column.Caption = resourceManager.GetString(column.Caption);
         }

         int i = 1;
         foreach (DataRow row in table.Rows)
         {
            // The Contains check lets tables without a Description column pass through. Only cells
            // equal to exactly "RoomNumber" are translated.
            if (table.Columns.Contains("Description") && row["Description"].ToString() == "RoomNumber")
            {
               row["Description"] = resourceManager.GetString(row["Description"].ToString());
            }

            i++;
         }
         return table;
      }
      private void AddTooltip(Control control, string toolTipText)
      {
         var tip = ultraToolTipManager.GetUltraToolTip(control);
         tip.ToolTipText = toolTipText;
         tip.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
         tip.ToolTipTitle = string.Empty;
         tip.Enabled = Infragistics.Win.DefaultableBoolean.Default;
      }
      private void btnExportToExcel_Click(object sender, EventArgs e)
      {
         var dialog = new SaveFileDialog();
         dialog.Filter = "Excel file (*.xls)|*.xls";
         var result = dialog.ShowDialog();
         if (result == DialogResult.OK)
         {
            var _exporter = new UltraGridExcelExporter();

            var workbook = new Workbook();
            var worksheet = workbook.Worksheets.Add("Results");
            
            _exporter.Export(uCtrlCentralEnergy.Grid, worksheet, 0, 0);
            // Each grid starts below the rows of all earlier grids plus two extra rows per earlier
            // grid; with 3 central rows, heating starts at row 5, and with 4 heating rows, cooling
            // starts at row 3+4+4=11.
            _exporter.Export(uCtrlLocalHeating.Grid, worksheet, uCtrlCentralEnergy.Grid.Rows.Count + 2, 0);
            _exporter.Export(uCtrlLocalCooling.Grid, worksheet, uCtrlCentralEnergy.Grid.Rows.Count + uCtrlLocalHeating.Grid.Rows.Count + 4, 0);
            _exporter.Export(uCtrlTotalEnergy.Grid, worksheet, 
               uCtrlCentralEnergy.Grid.Rows.Count + uCtrlLocalHeating.Grid.Rows.Count + uCtrlLocalCooling.Grid.Rows.Count + 6, 0);

            // The workbook is built before this point, so only writing the file is guarded. An
            // IOException shows a message naming the chosen file, and any other exception shows
            // its own message.
            try
            {
               workbook.Save(dialog.FileName);
            }
            catch (System.IO.IOException)
            {
               MessageBox.Show(this,
                  string.Format(ResultsEnergyStatisticsUserControlResources.FileUsedByOtherProgram, dialog.FileName),
                  ResultsEnergyStatisticsUserControlResources.ReportNotSaved,
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
               MessageBox.Show(this, ex.Message, string.Format("CopyEpCheckXmlTo error: File.Copy."), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
         }
      }

      #region IResultsUserControl Members
      public ResultsInfo ResultsInfo { get; set; }

      public bool SaveChartIsAllowed
      {
         get { return btnExportToExcel.Enabled; }
         set { btnExportToExcel.Enabled = value; }
      }

      /// <summary>
      /// Only stored here; unlike SaveChartIsAllowed, it does not touch the export button.
      /// </summary>
      public bool SaveTableIsAllowed { get; set; }
      #endregion
   }
}
