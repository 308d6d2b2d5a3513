/*
 * A WinForms view that shows temperature statistics tables for a chosen room and exports them to a
 * single Excel worksheet. Outside design mode, the constructor resolves services and creates a
 * presenter, passing this control as its view. The presenter pushes DataTables through the
 * write-only properties. Each table has its captions translated before it is bound to its
 * spreadsheet control. Changing the room in the combo box asks the presenter for fresh data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Documents.Excel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;
using Gardavik.NuoGui.Views.Library.Spreadsheets;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	public class ResultsTemperatureStatisticsUserControl : ViewBase, IResultsTemperatureStatisticsView, IResultsUserControl
	{
		#region Constants

		/// <summary>
		/// Name of the column whose cell values are used as resource keys and replaced with
		/// localized text.
		/// </summary>
		private const string DescriptionKeyName = "Description";

		#endregion

		#region Nested Components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private UltraExpandableGroupBox egbTotalPeriod;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private UltraExpandableGroupBox egdUtilizationPeriod;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private System.Windows.Forms.TableLayoutPanel tblTotalPeriod;
		private System.Windows.Forms.TableLayoutPanel tblUtilizationPeriod;
		private System.Windows.Forms.TableLayoutPanel tblOptions;
		private UltraLabel lblRoomnumber;
		private System.Windows.Forms.ComboBox cmbRoomnumber;
		private UltraButton btnExportToExcel;
		private SpreadsheetUserControl uCtrlTotalCountTemperatures;
		private SpreadsheetUserControl uCtrlTotalMaxMinTemperatures;
		private SpreadsheetUserControl uCtrlUtilizationCountTemperatures;
		private SpreadsheetUserControl uCtrlUtilizationMaxMinTemperatures;
		private SpreadsheetUserControl uCtrlPMV;
		private UltraLabel lblError;
		private System.Windows.Forms.ImageList imageListLarge;
		private UltraToolTipManager ultraToolTipManager;
		#endregion

		#region Properties

		/// <summary>
		/// Export permission is stored directly in the export button's Enabled state.
		/// </summary>
		public Boolean SaveChartIsAllowed
		{
			get { return btnExportToExcel.Enabled; }
			set { btnExportToExcel.Enabled = value; }
		}

		public ResultsInfo ResultsInfo { get; set; }

		public bool SaveTableIsAllowed { get; set; }

		/// <summary>
		/// The table is translated in place and then bound, so the caller's own DataTable ends up
		/// with the changed captions and Description cells.
		/// </summary>
		public DataTable TotalCountTemperatures
		{
			set { uCtrlTotalCountTemperatures.DataSource = TranslateDataTableCaptions(value); }
		}

		public DataTable TotalMaxMinTemperatures
		{
			set { uCtrlTotalMaxMinTemperatures.DataSource = TranslateDataTableCaptions(value); }
		}

		public DataTable UtilizationCountTemperatures
		{
			set { uCtrlUtilizationCountTemperatures.DataSource = TranslateDataTableCaptions(value); }
		}

		public DataTable UtilizationMaxMinTemperatures
		{
			set { uCtrlUtilizationMaxMinTemperatures.DataSource = TranslateDataTableCaptions(value); }
		}

		public DataTable UtilizationPmv
		{
			set { uCtrlPMV.DataSource = TranslateDataTableCaptions(value); }
		}

		private IList<Room> _roomList;
		public IList<Room> RoomList
		{
			get { return _roomList; }
			set
			{
				_roomList = value;
				// When the list is null, the Room type is bound instead of null.
				cmbRoomnumber.DataSource = _roomList ?? (object)typeof(Room);
				// Selects the first room when there is any, otherwise clears the selection.
				// Selection changes raise SelectedIndexChanged, which is wired to UpdateData, so
				// assigning a list can trigger a presenter refresh.
				cmbRoomnumber.SelectedIndex = _roomList != null && _roomList.Any() ? 0 : -1;
			}
		}

		public Room SelectedRoom
		{
			// The cast of a null SelectedItem yields null when nothing is selected.
			get { return (Room)cmbRoomnumber.SelectedItem; }
		}
		#endregion

		#region Constructors

		public ResultsTemperatureStatisticsUserControl()
		{
			InitializeComponent();
			AddToolTip(btnExportToExcel, ResultsTemperatureStatisticsUserControlResources.SaveTableToolTip);
			// The designer skips this block, so the service container is only touched at run time.
			if (!OperationInfoBase.IsInDesignMode)
			{
				var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
				var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
				var plugin = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
				var licenseProvider = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider>();
				var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
				ViewPresenter = new ResultsTemperatureStatisticsPresenter(this, projectManager, eventAggregator, plugin, licenseProvider, dataDefinitionFilter);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Hides both period groups, the room selector and the export button, leaving only the
		/// error label; nothing here makes them visible again.
		/// </summary>
		public void ShowResultsError()
		{
			egbTotalPeriod.Visible = false;
			egdUtilizationPeriod.Visible = false;
			lblRoomnumber.Visible = false;
			cmbRoomnumber.Visible = false;
			btnExportToExcel.Visible = false;
			lblError.Visible = true;
		}

		/// <summary>
		/// Looks up each column caption as a resource key and keeps the original caption when no
		/// resource exists, e.g. a caption "Maximum" becomes its localized text. Description cells
		/// are handled differently: each cell is overwritten with whatever GetString returns, even
		/// when the key is missing. Returns the same table it received.
		/// </summary>
		private DataTable TranslateDataTableCaptions(DataTable table)
		{
			var resourceManager = ResultsTemperatureStatisticsUserControlResources.ResourceManager;
			foreach (DataColumn column in table.Columns)
			{
				var columnCaption = resourceManager.GetString(column.Caption);
				if (columnCaption != null) column.Caption = columnCaption;
			}
			foreach (DataRow row in table.Rows)
			{
				if (table.Columns.Contains(DescriptionKeyName))
				{
					row[DescriptionKeyName] = resourceManager.GetString(row[DescriptionKeyName].ToString());
				}
			}
			return table;
		}

		/// <summary>
		/// Configures this control's entry in the shared tooltip manager with an info icon and no
		/// title.
		/// </summary>
		private void AddToolTip(Control control, string toolTipText)
		{
			var tooltip = ultraToolTipManager.GetUltraToolTip(control);
			tooltip.ToolTipText = toolTipText;
			tooltip.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
			tooltip.ToolTipTitle = string.Empty;
			tooltip.Enabled = Infragistics.Win.DefaultableBoolean.Default;
		}

		/// <summary>
		/// Handler for the room combo box's SelectedIndexChanged event; it forwards the request to
		/// the presenter.
		/// </summary>
		private void UpdateData(Object sender, EventArgs e)
		{
			((ResultsTemperatureStatisticsPresenter)ViewPresenter)?.UpdateData();
		}

		private void BtnExportToExcelClick(object sender, EventArgs e)
		{
			var dlg = new SaveFileDialog
			{
				Filter = ResultsTemperatureStatisticsUserControlResources.ExportToExcelSaveFileDialogFilter
			};
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				var grdExcelExporter = new UltraGridExcelExporter();

				var workbook = new Workbook();

				// All five grids are stacked in one worksheet named "Results".
				var workSheet = workbook.Worksheets.Add("Results");
				// Each grid starts below the earlier ones: the start row is the sum of the earlier
				// grids' row counts plus 2 for each earlier grid. For example, with 3 and 4 rows
				// in the first two grids, they start at rows 0 and 5, and the third starts at
				// 3+4+4=11.
				grdExcelExporter.Export(uCtrlTotalCountTemperatures.Grid, workSheet, 0, 0);
				// TotalPeriod MaxMin
				grdExcelExporter.Export(uCtrlTotalMaxMinTemperatures.Grid, workSheet,
					uCtrlTotalCountTemperatures.Grid.Rows.Count + 2, 0);

				// Utilization Count
				grdExcelExporter.Export(uCtrlUtilizationCountTemperatures.Grid, workSheet,
					uCtrlTotalCountTemperatures.Grid.Rows.Count + uCtrlTotalMaxMinTemperatures.Grid.Rows.Count + 4, 0);

				// Utilization MaxMin
				grdExcelExporter.Export(uCtrlUtilizationMaxMinTemperatures.Grid, workSheet,
					uCtrlTotalCountTemperatures.Grid.Rows.Count + uCtrlTotalMaxMinTemperatures.Grid.Rows.Count +
					uCtrlUtilizationCountTemperatures.Grid.Rows.Count + 6, 0);

				// PMV
				grdExcelExporter.Export(uCtrlPMV.Grid, workSheet,
					uCtrlTotalCountTemperatures.Grid.Rows.Count + uCtrlTotalMaxMinTemperatures.Grid.Rows.Count +
					uCtrlUtilizationCountTemperatures.Grid.Rows.Count + uCtrlUtilizationMaxMinTemperatures.Grid.Rows.Count + 8, 0);

				// Only the save is guarded here. An IOException shows a file-in-use message naming
				// the chosen file, and any other exception shows its own message. Exceptions from
				// the exports above are not caught here.
				try
				{
					workbook.Save(dlg.FileName);
				}
				catch (IOException)
				{
					MessageBox.Show(this,
						string.Format(ResultsTemperatureStatisticsUserControlResources.FileUsedByOtherProgram, dlg.FileName),
						ResultsTemperatureStatisticsUserControlResources.ReportNotSaved, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, ResultsTemperatureStatisticsUserControlResources.ExportToExcelFileCopyErrorCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		#endregion

		#region Override Methods
		/// <summary>
		/// The components container owns the image list and the tooltip manager, because both are
		/// created with it in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the error label is in row 0, the options in row 1, the total period
		/// in row 2 and the utilization period in row 3. It also wires the combo box to UpdateData
		/// and the button to the Excel export.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsTemperatureStatisticsUserControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.egbTotalPeriod = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblTotalPeriod = new System.Windows.Forms.TableLayoutPanel();
			this.uCtrlTotalCountTemperatures = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
			this.uCtrlTotalMaxMinTemperatures = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
			this.egdUtilizationPeriod = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblUtilizationPeriod = new System.Windows.Forms.TableLayoutPanel();
			this.uCtrlUtilizationCountTemperatures = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
			this.uCtrlUtilizationMaxMinTemperatures = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
			this.uCtrlPMV = new Gardavik.NuoGui.Views.Library.Spreadsheets.SpreadsheetUserControl();
			this.tblOptions = new System.Windows.Forms.TableLayoutPanel();
			this.lblRoomnumber = new Infragistics.Win.Misc.UltraLabel();
			this.cmbRoomnumber = new System.Windows.Forms.ComboBox();
			this.btnExportToExcel = new Infragistics.Win.Misc.UltraButton();
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.lblError = new Infragistics.Win.Misc.UltraLabel();
			this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.tblMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbTotalPeriod)).BeginInit();
			this.egbTotalPeriod.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.tblTotalPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egdUtilizationPeriod)).BeginInit();
			this.egdUtilizationPeriod.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.tblUtilizationPeriod.SuspendLayout();
			this.tblOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.Controls.Add(this.egbTotalPeriod, 0, 2);
			this.tblMain.Controls.Add(this.egdUtilizationPeriod, 0, 3);
			this.tblMain.Controls.Add(this.tblOptions, 0, 1);
			this.tblMain.Controls.Add(this.lblError, 0, 0);
			this.tblMain.Name = "tblMain";
			// 
			// egbTotalPeriod
			// 
			resources.ApplyResources(this.egbTotalPeriod, "egbTotalPeriod");
			// 
			// egbTotalPeriod.Panel
			// 
			this.egbTotalPeriod.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.egbTotalPeriod.ExpandedSize = new System.Drawing.Size(463, 153);
			this.egbTotalPeriod.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansionWithoutCapture;
			this.egbTotalPeriod.Name = "egbTotalPeriod";
			this.egbTotalPeriod.ShowFocus = false;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblTotalPeriod);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			// 
			// tblTotalPeriod
			// 
			resources.ApplyResources(this.tblTotalPeriod, "tblTotalPeriod");
			this.tblTotalPeriod.Controls.Add(this.uCtrlTotalCountTemperatures, 0, 0);
			this.tblTotalPeriod.Controls.Add(this.uCtrlTotalMaxMinTemperatures, 0, 1);
			this.tblTotalPeriod.Name = "tblTotalPeriod";
			// 
			// uCtrlTotalCountTemperatures
			// 
			resources.ApplyResources(this.uCtrlTotalCountTemperatures, "uCtrlTotalCountTemperatures");
			this.uCtrlTotalCountTemperatures.Name = "uCtrlTotalCountTemperatures";
			// 
			// uCtrlTotalMaxMinTemperatures
			// 
			resources.ApplyResources(this.uCtrlTotalMaxMinTemperatures, "uCtrlTotalMaxMinTemperatures");
			this.uCtrlTotalMaxMinTemperatures.Name = "uCtrlTotalMaxMinTemperatures";
			// 
			// egdUtilizationPeriod
			// 
			resources.ApplyResources(this.egdUtilizationPeriod, "egdUtilizationPeriod");
			// 
			// egdUtilizationPeriod.Panel
			// 
			this.egdUtilizationPeriod.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.egdUtilizationPeriod.ExpandedSize = new System.Drawing.Size(463, 233);
			this.egdUtilizationPeriod.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansionWithoutCapture;
			this.egdUtilizationPeriod.Name = "egdUtilizationPeriod";
			this.egdUtilizationPeriod.ShowFocus = false;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tblUtilizationPeriod);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			// 
			// tblUtilizationPeriod
			// 
			resources.ApplyResources(this.tblUtilizationPeriod, "tblUtilizationPeriod");
			this.tblUtilizationPeriod.Controls.Add(this.uCtrlUtilizationCountTemperatures, 0, 0);
			this.tblUtilizationPeriod.Controls.Add(this.uCtrlUtilizationMaxMinTemperatures, 0, 1);
			this.tblUtilizationPeriod.Controls.Add(this.uCtrlPMV, 0, 2);
			this.tblUtilizationPeriod.Name = "tblUtilizationPeriod";
			// 
			// uCtrlUtilizationCountTemperatures
			// 
			resources.ApplyResources(this.uCtrlUtilizationCountTemperatures, "uCtrlUtilizationCountTemperatures");
			this.uCtrlUtilizationCountTemperatures.Name = "uCtrlUtilizationCountTemperatures";
			// 
			// uCtrlUtilizationMaxMinTemperatures
			// 
			resources.ApplyResources(this.uCtrlUtilizationMaxMinTemperatures, "uCtrlUtilizationMaxMinTemperatures");
			this.uCtrlUtilizationMaxMinTemperatures.Name = "uCtrlUtilizationMaxMinTemperatures";
			// 
			// uCtrlPMV
			// 
			resources.ApplyResources(this.uCtrlPMV, "uCtrlPMV");
			this.uCtrlPMV.Name = "uCtrlPMV";
			// 
			// tblOptions
			// 
			resources.ApplyResources(this.tblOptions, "tblOptions");
			this.tblOptions.Controls.Add(this.lblRoomnumber, 0, 0);
			this.tblOptions.Controls.Add(this.cmbRoomnumber, 1, 0);
			this.tblOptions.Controls.Add(this.btnExportToExcel, 2, 0);
			this.tblOptions.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.tblOptions.Name = "tblOptions";
			// 
			// lblRoomnumber
			// 
			resources.ApplyResources(this.lblRoomnumber, "lblRoomnumber");
			this.lblRoomnumber.Name = "lblRoomnumber";
			// 
			// cmbRoomnumber
			// 
			resources.ApplyResources(this.cmbRoomnumber, "cmbRoomnumber");
			this.cmbRoomnumber.FormattingEnabled = true;
			this.cmbRoomnumber.Name = "cmbRoomnumber";
			this.cmbRoomnumber.SelectedIndexChanged += new System.EventHandler(this.UpdateData);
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
			this.btnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcelClick);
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblMain);
			this.Name = "ResultsTemperatureStatisticsUserControl";
			this.Title = Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsTemperatureStatisticsUserControlResources.ResultsTemperatureStatisticsUserControl_TemperatureStatistics;
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbTotalPeriod)).EndInit();
			this.egbTotalPeriod.ResumeLayout(false);
			this.egbTotalPeriod.PerformLayout();
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			this.tblTotalPeriod.ResumeLayout(false);
			this.tblTotalPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.egdUtilizationPeriod)).EndInit();
			this.egdUtilizationPeriod.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.PerformLayout();
			this.tblUtilizationPeriod.ResumeLayout(false);
			this.tblUtilizationPeriod.PerformLayout();
			this.tblOptions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
