/*
 * Shows a list of aggregated KPI results in a grid and lets the user edit a KPI's weight and its
 * acceptable and excellent thresholds. SetKpiResults binds the data, then captions and hides
 * columns by key and makes only the three numeric columns editable. Edits pass three checks:
 * KeyPress filters keystrokes, BeforeCellUpdate rejects threshold text that does not parse or that
 * equals the other threshold, and AfterCellUpdate writes the committed value back to the KpiResult
 * object held in the row's hidden KpiResult column. Clicking a Kpi cell raises KpiSelected with
 * that same object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;

using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Kpi;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class KpiTableControl : UserControl, IKpiTableView
    {
        /// <summary>
        /// Collects the editors created by SetColumnDomainValueTypeToDouble. Each SetKpiResults
        /// call adds three more, and they are disposed only in Dispose.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

        private static readonly ILog Logger = LogManager.GetLogger(typeof(KpiTableControl));

        /// <summary>
        /// After the designer setup, this left-aligns the first band's headers, centers cell text
        /// vertically and sets rows to 30 pixels high.
        /// </summary>
        public KpiTableControl()
        {
            InitializeComponent();
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Left;
            kpiResultsUltraGrid.DisplayLayout.Override.CellAppearance.TextVAlign = VAlign.Middle;
            kpiResultsUltraGrid.DisplayLayout.Override.DefaultRowHeight = 30;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Editors are released only on explicit disposal, and null entries in the list are
            // skipped.
            if (disposing)
            {
                foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                {
                    disposableControl.Dispose();
                }

                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public event EventHandler<KpiResultEventArgs> KpiSelected;

        /// <summary>
        /// The grid is bound through the binding source before SetGridLayout runs, because the
        /// layout looks up columns by key and those columns come from the bound item type.
        /// </summary>
        public void SetKpiResults(IList<KpiAggregatedResultData> viewData)
        {
            kpiTableBindingSource.DataSource = viewData;
            kpiResultsUltraGrid.DataSource = kpiTableBindingSource;
            SetGridLayout();
        }

        /// <summary>
        /// Order matters: the loop makes every column read-only, so the calls that re-enable
        /// editing for Weight and the two threshold columns must come after it. MarkValue,
        /// KpiThemeResult and KpiResult are hidden but stay in the row, and the click and edit
        /// handlers read KpiResult from there.
        /// </summary>
        private void SetGridLayout()
        {
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Mark"].CellAppearance.TextHAlign = HAlign.Center;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Theme"].Header.Caption = KpiTableControlResources.Theme;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Weight"].Header.Caption = KpiTableControlResources.Weight;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Mark"].Header.Caption = KpiTableControlResources.Mark;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Kpi"].Header.Caption = KpiTableControlResources.Kpi;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption = KpiTableControlResources.Value;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["ValueForKpiMarkAcceptable"].Header.Caption = KpiTableControlResources.Acceptable;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["ValueForKpiMarkExcellent"].Header.Caption = KpiTableControlResources.Excellent;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["ValueUnit"].Header.Caption = KpiTableControlResources.ValueUnit;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["CouplingLevel"].Header.Caption = KpiTableControlResources.CouplingLevel;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["ModuleName"].Header.Caption = KpiTableControlResources.ModuleName;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["MarkValue"].Hidden = true;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["KpiThemeResult"].Hidden = true;
            kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns["KpiResult"].Hidden = true;
            kpiResultsUltraGrid.DisplayLayout.PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);

            foreach (UltraGridColumn column in kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns)
            {
                column.CellActivation = Activation.NoEdit;
            }

            // The format shows at least one integer digit and two decimals, so 3.5 is displayed as
            // 3.50. The range 0 to 1,000,000 goes to the editor's data filter.
            SetColumnDomainValueTypeToDouble("Weight", "######0.00", 0.0, 1000000.0);
            SetColumnDomainValueTypeToDouble("ValueForKpiMarkAcceptable", "######0.00", 0.0, 1000000.0);
            SetColumnDomainValueTypeToDouble("ValueForKpiMarkExcellent", "######0.00", 0.0, 1000000.0);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "EditorWithText is disposed in KpiTableControl.Dispose method.")]
        private void SetColumnDomainValueTypeToDouble(string columnKey, string format, double minimumValue, double maximumValue)
        {
            UltraGridColumn column = kpiResultsUltraGrid.DisplayLayout.Bands[0].Columns[columnKey];
            column.CellActivation = Activation.AllowEdit;
            column.Format = format;
            column.Editor = new EditorWithText { DataFilter = new DomainValueTypeDataFilter(minimumValue, maximumValue) };
            _disposableControls.Add(column.Editor);
        }

        /// <summary>
        /// Wraps the KPI in event args; nothing happens when there are no subscribers.
        /// </summary>
        protected virtual void OnKpiDashboardNavigationSelectionChanged(KpiResult kpi)
        {
            KpiSelected?.Invoke(this, new KpiResultEventArgs(kpi));
        }

        /// <summary>
        /// Only the Kpi column acts as a link. The KPI object is read from the hidden KpiResult
        /// cell of the same row, and a null value raises nothing.
        /// </summary>
        private void KpiResultsUltraGridOnClickCell(object sender, ClickCellEventArgs clickCellEventArgs)
        {
            if (clickCellEventArgs.Cell.Column.Key == "Kpi")
            {
                var kpi = (KpiResult)clickCellEventArgs.Cell.Row.Cells["KpiResult"].Value;
                if (kpi != null)
                {
                    OnKpiDashboardNavigationSelectionChanged(kpi);
                }
            }
        }

        /// <summary>
        /// Each layout initialization installs a new draw filter for the Mark column, replacing any
        /// filter set earlier.
        /// </summary>
        private void KpiValuesUltraGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var drawFilter = new KpiMarkUltraGridDrawFilter();
            drawFilter.ColumnNames.Add("Mark");

            kpiResultsUltraGrid.DrawFilter = drawFilter;
        }

        private void KpiResultsUltraGridInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Underlining marks the Kpi cell as clickable. The Exists check keeps rows without
            // that column from failing.
            if (e.Row.Cells.Exists("Kpi"))
            {
                e.Row.Cells["Kpi"].Appearance.FontData.Underline = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Validates threshold edits before they are committed and reads the active cell's text,
        /// not a typed value. Text that does not parse cancels the edit. So does a value equal to
        /// the other stored threshold: with excellent already 5, typing 5 as acceptable notifies
        /// the user with the KPI caption and keeps the old value. Edits to Weight are not checked
        /// here.
        /// </summary>
        private void KpiResultsUltraGridBeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            var kpi = (KpiResult)e.Cell.Row.Cells["KpiResult"].Value;
            if (kpi != null)
            {
                if (Equals(e.Cell.Column.Key, "ValueForKpiMarkAcceptable"))
                {
                    double kpiMarkAcceptable;
                    if (double.TryParse(kpiResultsUltraGrid.ActiveCell.Text, out kpiMarkAcceptable))
                    {
                        if (KpiMarkAcceptableAndExcellentAreSame(kpiMarkAcceptable, kpi.ValueForKpiMarkExcellent))
                        {
                            Logger.NotifyUserFormat(ErrorKey.KpiMarkAcceptableAndExcellentAreSame, kpi.Caption);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        Logger.NotifyUserFormat(ErrorKey.KpiMarkAcceptableIsNotADouble, kpi.Caption);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (Equals(e.Cell.Column.Key, "ValueForKpiMarkExcellent"))
                {
                    double kpiMarkExcellent;
                    if (double.TryParse(kpiResultsUltraGrid.ActiveCell.Text, out kpiMarkExcellent))
                    {
                        if (KpiMarkAcceptableAndExcellentAreSame(kpi.ValueForKpiMarkAcceptable, kpiMarkExcellent))
                        {
                            Logger.NotifyUserFormat(ErrorKey.KpiMarkAcceptableAndExcellentAreSame, kpi.Caption);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        Logger.NotifyUserFormat(ErrorKey.KpiMarkAcceptableIsNotADouble, kpi.Caption);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the committed cell value onto the KpiResult so the change reaches the model
        /// object. The cast expects the cell to hold a boxed double.
        /// </summary>
        private void KpiResultsUltraGridAfterCellUpdate(object sender, CellEventArgs e)
        {
            var kpi = (KpiResult)e.Cell.Row.Cells["KpiResult"].Value;
            if (kpi != null)
            {
                if (Equals(e.Cell.Column.Key, "Weight"))
                {
                    kpi.Weight = (double)e.Cell.Value;
                }
                else if (Equals(e.Cell.Column.Key, "ValueForKpiMarkAcceptable"))
                {
                    kpi.ValueForKpiMarkAcceptable = (double)e.Cell.Value;
                }
                else if (Equals(e.Cell.Column.Key, "ValueForKpiMarkExcellent"))
                {
                    kpi.ValueForKpiMarkExcellent = (double)e.Cell.Value;
                }
            }
        }

        /// <summary>
        /// For the three editable columns, a key is swallowed unless it is a digit, the current
        /// culture's decimal separator or backspace. In a culture that uses a comma, a typed period
        /// is dropped, and a minus sign is always blocked.
        /// </summary>
        private void KpiResultsUltraGridKeyPress(object sender, KeyPressEventArgs e)
        {
            UltraGridCell activeCell = ((UltraGrid)sender).ActiveCell;
            if (activeCell == null)
            {
                return;
            }
            string columnKey = activeCell.Column.Key;
            if (columnKey == "Weight" || columnKey == "ValueForKpiMarkAcceptable" || columnKey == "ValueForKpiMarkExcellent")
            {
                e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && e.KeyChar != (char) Keys.Back;
            }
        }

        /// <summary>
        /// double.Epsilon is the smallest positive double, so this is in effect exact equality: 1.0
        /// and 1.0000001 count as different.
        /// </summary>
        internal static bool KpiMarkAcceptableAndExcellentAreSame(double kpiMarkAcceptable, double kpiMarkExcellent)
        {
            return Math.Abs(kpiMarkAcceptable - kpiMarkExcellent) <= double.Epsilon;
        }
    }
}
