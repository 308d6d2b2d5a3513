/*
 * Shows cooling need results as a grid with one row per room plus a summary of the first building
 * result in the labels above it. Bind reads the cooling need results of the current project
 * version, hands them to SetGridBinding and fills the six summary value labels. The grid's columns
 * are not bound to properties: InitializeLayout adds unbound columns by key, and InitializeRow
 * copies each room result into the cells with those same keys. A column key renamed in one of
 * these two methods must also be renamed in the other.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationResultsView
{
    /// <summary>
    /// CoolingNeedResultsUserControl.
    /// </summary>
    public partial class CoolingNeedResultsUserControl : CalculationResultsUserControlBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CoolingNeedResultsUserControl"/> class.
        /// </summary>
        public CoolingNeedResultsUserControl()
        {
            InitializeComponent();

            // Adjustment of column header heights due to use of 2 lines for some of the column headers.
            grdMain.DisplayLayout.Bands[0].ColHeaderLines = 2;

        }

        #endregion Constructor

        #region Overrides of CalculationResultsUserControlBase

        /// <summary>
        /// Binds this instance.
        /// </summary>
        public override void Bind()
        {
            // We use the project calculation results.
            ModuleResults moduleResults = ProjectManager.CurrentProjectVersion.Results.CoolingNeedResults;
            // The grid shows the room results, while the labels below show only the building
            // results.
            SetGridBinding(moduleResults);

            // Only the first building entry is used. A null value puts "-" in every summary label,
            // so the control still shows a complete summary when no building result exists.
            CoolingNeedBuildingResults maxValues = (CoolingNeedBuildingResults) moduleResults.BuildingResults.ResultsList.FirstOrDefault().Value;
            lblBuildingValue.Text = maxValues == null ? "-" : maxValues.Object.Name;
            lblMonthValue.Text = maxValues == null ? "-" : maxValues.Month.ToString();
            lblTimeValue.Text = maxValues == null ? "-" : maxValues.Time.ToString();
            // The summary values are printed without a format string, so a MaxCoolingNeed of
            // 1234.56 shows as "1234.56 W", while the grid would round the same value to "1235".
            lblMaxCoolingNeedValue.Text = maxValues == null ? "-" : string.Format("{0} W", maxValues.MaxCoolingNeed.Value);
            lblMaxCoolingNeedPerM2Value.Text = maxValues == null ? "-" : string.Format("{0} W/m²", maxValues.MaxCoolingNeedPerM2.Value);
            lblMaxCoolingNeedPerM3Value.Text = maxValues == null ? "-" : string.Format("{0} W/m³", maxValues.MaxCoolingNeedPerM3.Value);
        }

        /// <summary>
        /// Defines the bindingsource in the grid..
        /// </summary>
        /// <param name="results">Results.</param>
        protected override void SetGridBinding(ModuleResults results)
        {
            // Binds the grid to the values of the room results list, so each grid row's ListObject
            // is one room result; InitializeRow depends on this.
            grdMain.SetDataBinding(results.RoomResults.ResultsList.Values, "");
        }

        /// <summary>
        /// Initializes the layout.
        /// </summary>
        /// <param name="band">Band.</param>
        protected override void InitializeLayout(Infragistics.Win.UltraWinGrid.UltraGridBand band)
        {
            base.InitializeLayout(band);

            // Called before any column is added, so each added column starts from the helper's
            // reset settings.
            Library.ControlsHelper.ResetColumnSettings();
            // These four text columns hold room number, name, month and hour; InitializeRow fills
            // them using these keys.
            Library.ControlsHelper.AddUnboundColumn(band, "RoomNumber", CoolingNeedResultsUserControlResources.Nr, 40);
            Library.ControlsHelper.AddUnboundColumn(band, "Name", CoolingNeedResultsUserControlResources.Name, 125);
            Library.ControlsHelper.AddUnboundColumn(band, "Month", CoolingNeedResultsUserControlResources.Month, 60);
            Library.ControlsHelper.AddUnboundColumn(band, "Time", CoolingNeedResultsUserControlResources.Hour, 60);

            // The "###0" format drops decimals and rounds, so 1234.6 shows as "1235" and 0.4 as
            // "0". The value is right-aligned so digits line up across rows.
            var col = Library.ControlsHelper.AddUnboundColumn(band, "CoolingNeedValue", typeof(double), CoolingNeedResultsUserControlResources.CoolingNeed, 106, "###0");
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            col = Library.ControlsHelper.AddUnboundColumn(band, "CoolingNeedPerM2Value", typeof(double), CoolingNeedResultsUserControlResources.CoolingNeedPerM2, 140, "###0");
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            col = Library.ControlsHelper.AddUnboundColumn(band, "CoolingNeedPerM3Value", typeof(double), CoolingNeedResultsUserControlResources.CoolingNeedPerM3, 140, "###0");
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Runs after all unbound columns are added, so the helper sees the finished column
            // set.
            Library.ControlsHelper.HideColumns(band);
        }

        /// <summary>
        /// Initializes the row.
        /// </summary>
        /// <param name="row">Row.</param>
        protected override void InitializeRow(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            // The cast relies on SetGridBinding having bound room results; any other list object
            // type throws InvalidCastException.
            var coolingNeedResults = (CoolingNeedRoomResults)row.ListObject;

            row.Cells["RoomNumber"].Value = coolingNeedResults.Room.RoomNumber;
            row.Cells["Name"].Value = coolingNeedResults.Room.Name;
            row.Cells["Month"].Value = coolingNeedResults.Month;
            row.Cells["Time"].Value = coolingNeedResults.Time;
            // The per m² and per m³ cells take the raw values, and the column format set in
            // InitializeLayout does the rounding on display.
            row.Cells["CoolingNeedValue"].Value = coolingNeedResults.MaxCoolingNeed.Value;
            row.Cells["CoolingNeedPerM2Value"].Value = coolingNeedResults.MaxCoolingNeedPerM2.Value;
            row.Cells["CoolingNeedPerM3Value"].Value = coolingNeedResults.MaxCoolingNeedPerM3.Value;
        }

        /// <summary>
        /// Gets the type of the calculation module.
        /// </summary>
        /// <returns></returns>
        protected override CalculationModuleType? GetCalculationModuleType()
        {
            // Always returns CoolingNeed, never null, although the return type allows null.
            return CalculationModuleType.CoolingNeed;
        }

        #endregion
    }
}
