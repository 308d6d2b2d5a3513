/*
 * Connects a VariationEquation model to the editors built in InitializeComponent and to two
 * readings grids. The constructor builds the controls, creates the binding sources, fills both
 * combo boxes from enums, binds every editor and then hooks the visibility handlers. Assigning
 * DataItem points the binding sources at the model's monthly readings, wraps its annual readings
 * in a new AnnualReadingsDataTransferor, and then formats both grids by position. The equation
 * setup, the readings input type and the lost-productivity checkbox decide which groups and fields
 * are shown. Annual grid edits go back to the model through the transferor. Cell edits in both
 * grids are clamped to a fixed range.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.ViewControl
{
    /// <summary>
    /// User control to show variation equation regression tab page of building simulation model.
    /// </summary>
    public partial class VariationEquationControl : UserControl, IDataView
    {
        /// <summary>
        ///     Maximum value for the grid
        /// </summary>
        private const double MaxValue = 10000000.0;

        /// <summary>
        ///     Minimum value for the grid
        /// </summary>
        private const double MinValue = 0.0;

        /// <summary>
        ///     One decimal display format
        /// </summary>
        private const string OneDecimalFormat = "#0.0";

        /// <summary>
        ///     Two decimal display format
        /// </summary>
        private const string TwoDecimalFormat = "#0.00";

        /// <summary>
        ///     Three decimal display format
        /// </summary>
        private const string ThreeDecimalFormat = "#0.000";

        /// <summary>
        ///     The variation equation binding source
        /// </summary>
        private BindingSource _bsVariationEquation;

        /// <summary>
        ///     The equation setup binding source
        /// </summary>
        private BindingSource _bsEquationSetup;

        /// <summary>
        ///     The reference consumption binding source
        /// </summary>
        private BindingSource _bsReferenceConsumption;

        /// <summary>
        ///     The readings calibration binding source
        /// </summary>
        private BindingSource _bsReadingsCalibration;

        /// <summary>
        ///     The Annual readings Data Transferor
        /// </summary>
        private AnnualReadingsDataTransferor _annualReadingsDataTransferor;

        /// <summary>
        ///     Gets or sets the data item.
        /// </summary>
        /// <value>
        ///     The data item.
        /// </value>
        public object DataItem
        {
            // Until a value is assigned, this returns the Type object typeof(VariationEquation)
            // placed by CreateBindingSources, not a model instance.
            get { return _bsVariationEquation.DataSource; }
            set
            {
                // A null assignment is ignored, so the previously bound model and grids stay in
                // place.
                if (value != null)
                {
                    // Every editor bound in CreateDataBindings now reads from and writes to this
                    // instance. The value must be a VariationEquation, because the casts below
                    // throw for any other type.
                    _bsVariationEquation.DataSource = value; 
                    // grdReadingsCalibration is already bound to this binding source by the
                    // constructor, so changing its list rebuilds the grid's rows and columns. The
                    // grid must be formatted again afterwards.
                    _bsReadingsCalibration.DataSource = ((VariationEquation) value).MonthlyReadings;
                    
                    // A new transferor is made for each assigned model, and its
                    // AnnualReadingsDataView becomes the annual grid's source in
                    // InitializeAnnualReadingsDataGridView.
                    _annualReadingsDataTransferor = new AnnualReadingsDataTransferor(((VariationEquation) value).AnnualReadings);

                    // Both initializers address columns and rows by index, so they must run after
                    // the new data sources have produced them.
                    InitializeReadingsCalibrationDataGridView();
                    InitializeAnnualReadingsDataGridView();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariationEquationControl"/> class.
        /// </summary>
        public VariationEquationControl()
        {
            // Must come first, because every later step uses controls that the designer code
            // creates.
            InitializeComponent();
            // The combo boxes and the data bindings below all depend on these binding sources, so
            // they must exist before those steps run.
            CreateBindingSources();
            InitializeEquationSetupComboBox();
            InitializeReadingsPaybackCalculationComboBox();
            // Replaces the designer range of 1900 to 2100 with the current year through ten years
            // ahead; for a current year Y, the editor accepts Y to Y+10.
            InitializeCostAppliedToYearNumeric();

            // Because the source is still only a type, the grid gets columns from
            // ReadingsMonthData's properties but no rows until DataItem is set.
            grdReadingsCalibration.DataSource = _bsReadingsCalibration;

            CreateDataBindings();
            // Subscribing happens once, and UnsubscribeFromEvents removes the same three handlers
            // in Dispose.
            SubscribeToEvents();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose; the finalizer path goes straight
            // to the base.
            if (disposing)
            {
                // Handlers are detached before the binding sources they read through are disposed.
                UnsubscribeFromEvents();
                _bsReadingsCalibration?.Dispose();
                _bsReferenceConsumption?.Dispose();
                _bsEquationSetup?.Dispose();
                _bsVariationEquation?.Dispose();
                components?.Dispose();
            }
            // Always called, on both the explicit and the finalizer path, so the base control
            // releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribes to events.
        /// </summary>
        private void SubscribeToEvents()
        {
            // Each subscription here must have a matching removal in UnsubscribeFromEvents, or a
            // handler stays attached after Dispose.
            cmbEquationSetup.SelectionChanged += CmbEquationSetupSelectionChanged;
            cmbReferenceConsumption.SelectionChanged += CmbReadingsPaybackCalculationSelectionChanged;
            chkPaybackIncludingLostProductivity.CheckedChanged += ChkPaybackIncludingLostProductivityCheckedChanged;
        }

        /// <summary>
        /// Unsubscribes from events.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            cmbEquationSetup.SelectionChanged -= CmbEquationSetupSelectionChanged;
            cmbReferenceConsumption.SelectionChanged -= CmbReadingsPaybackCalculationSelectionChanged;
            chkPaybackIncludingLostProductivity.CheckedChanged -= ChkPaybackIncludingLostProductivityCheckedChanged;
        }

        /// <summary>
        /// Create the binding sources.
        /// </summary>
        private void CreateBindingSources()
        {
            // A type as DataSource gives the binding source a property schema. That lets
            // CreateDataBindings resolve member names such as "EquationSetup" before any model
            // instance exists.
            _bsVariationEquation = new BindingSource { DataSource = typeof(VariationEquation) };
            // These two stay empty until the combo initializers give them the enum dictionaries.
            _bsEquationSetup = new BindingSource();
            _bsReferenceConsumption = new BindingSource();
            // Supplies the column schema for grdReadingsCalibration until a real MonthlyReadings
            // list replaces it.
            _bsReadingsCalibration = new BindingSource { DataSource = typeof(ReadingsMonthData) };
        }

        /// <summary>
        /// Initializes the equation setup ComboBox.
        /// </summary>
        private void InitializeEquationSetupComboBox()
        {
            // Items are dictionary entries: Value, the display name, is shown, and Key, the enum
            // member, becomes the combo's Value that CreateDataBindings binds to the model.
            cmbEquationSetup.DisplayMember = "Value";
            cmbEquationSetup.ValueMember = "Key";

            // Enum members become keys and their GetName text becomes the display value. Two
            // members sharing one numeric value would be equal keys and make ToDictionary throw.
            var equationSetupTypesWithName = Enum.GetValues(typeof(EquationSetupType)).Cast<Enum>().ToDictionary(y => y, x => x.GetName());
                
            _bsEquationSetup.DataSource = equationSetupTypesWithName;
            // The combo reads its entries through _bsEquationSetup, which Dispose releases.
            cmbEquationSetup.DataSource = _bsEquationSetup;
        }

        /// <summary>
        /// Initializes the readings/payback calculation ComboBox.
        /// </summary>
        private void InitializeReadingsPaybackCalculationComboBox()
        {
            cmbReferenceConsumption.DisplayMember = "Value";
            cmbReferenceConsumption.ValueMember = "Key";

            // Same key/display pattern as the equation setup combo, built over ReadingsInputType.
            var readingCalculationTypesWithName = Enum.GetValues(typeof(ReadingsInputType)).Cast<Enum>().ToDictionary(y => y, x => x.GetName());

            _bsReferenceConsumption.DataSource = readingCalculationTypesWithName;
            cmbReferenceConsumption.DataSource = _bsReferenceConsumption;
        }

        /// <summary>
        /// Initializes the Cost Applied To Year Numeric.
        /// </summary>
        private void InitializeCostAppliedToYearNumeric()
        {
            // The lower bound is set first; CurrentYear comes from the transferor, so the editor's
            // range and the annual grid's columns share one reference year.
            numCostAppliedToYear.MinValue = AnnualReadingsDataTransferor.CurrentYear;
            numCostAppliedToYear.MaxValue = AnnualReadingsDataTransferor.CurrentYear + 10;
        }

        /// <summary>
        /// Initializes the readings calibration data grid view.
        /// </summary>
        private void InitializeReadingsCalibrationDataGridView()
        {
            //Go through column in grid, update meta-information (header, formatting)
            foreach (Enum monthOfYear in Enum.GetValues(typeof(MonthOfYear)).Cast<Enum>())
            {
                //we start with editable columns 
                var i = Array.IndexOf(Enum.GetValues(typeof(MonthOfYear)), monthOfYear);
                // i is the member's position in Enum.GetValues, so the first columns of the grid
                // must be the month columns in enum order; the third member, for example, styles
                // column 2.
                grdReadingsCalibration.Columns[i].HeaderText = monthOfYear.GetName();
                grdReadingsCalibration.Columns[i].Width = 65;
                grdReadingsCalibration.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The format is chosen per row by position, and row indexes 0 to 6 must all exist
                // or this throws. Rows 3 and 4 get three decimals, row 5 gets one, and the rest
                // get two, matching the row headers set below.
                grdReadingsCalibration.Rows[0].Cells[i].Style.Format = TwoDecimalFormat;
                grdReadingsCalibration.Rows[1].Cells[i].Style.Format = TwoDecimalFormat;
                grdReadingsCalibration.Rows[2].Cells[i].Style.Format = TwoDecimalFormat;
                grdReadingsCalibration.Rows[3].Cells[i].Style.Format = ThreeDecimalFormat;
                grdReadingsCalibration.Rows[4].Cells[i].Style.Format = ThreeDecimalFormat;
                grdReadingsCalibration.Rows[5].Cells[i].Style.Format = OneDecimalFormat;
                grdReadingsCalibration.Rows[6].Cells[i].Style.Format = TwoDecimalFormat;
            }

            // The check lets the grid work whether or not the bound type produces this column;
            // indexing a missing name directly would fail.
            if (grdReadingsCalibration.Columns.Contains("SumReadingsAllMonths"))
            {
                grdReadingsCalibration.Columns["SumReadingsAllMonths"].Visible = false;
            }

            //settings for row header
            grdReadingsCalibration.RowHeadersWidth = 190;
            // Row headers are also assigned by index, so they, the formats above and the row order
            // of the bound list must all agree.
            grdReadingsCalibration.Rows[0].HeaderCell.Value = Resources.GasConsumptionInCubicMeter;
            grdReadingsCalibration.Rows[1].HeaderCell.Value = Resources.ElectricityPurchaseInKiloWattHours;
            grdReadingsCalibration.Rows[2].HeaderCell.Value = Resources.ElectricityRefundInKiloWattHours;
            grdReadingsCalibration.Rows[3].HeaderCell.Value = Resources.HeatConsumptionInGigaJoule;
            grdReadingsCalibration.Rows[4].HeaderCell.Value = Resources.ColdConsumptionInGigaJoule;
            grdReadingsCalibration.Rows[5].HeaderCell.Value = Resources.BiomassConsumptionInKilogram;
            grdReadingsCalibration.Rows[6].HeaderCell.Value = Resources.OilConsumptionInLiters;
            grdReadingsCalibration.AllowUserToResizeRows = false;

            //set general properties of grid
            grdReadingsCalibration.Height = grdReadingsCalibration.ColumnHeadersHeight + (7*grdReadingsCalibration.Rows[0].Height) + 5; // 5: margin/footer for form
            // A fixed width, unlike the annual grid, whose width is computed from its column
            // widths.
            grdReadingsCalibration.Width = 975;
            // The size leaves 5 px to spare, less than a scroll bar. Mono's grid sets its scroll bars in its paint,
            // each from the other's current state, so a vertical bar left from an earlier size brings the horizontal
            // one, that one the vertical again, on every paint without end: the paints queued behind the grid (the
            // rows below it) never came. All seven rows fit and can't be resized, so only the horizontal bar is offered.
            grdReadingsCalibration.ScrollBars = ScrollBars.Horizontal;

        }

        /// <summary>
        /// Initializes the annual readings data grid view.
        /// </summary>
        private void InitializeAnnualReadingsDataGridView()
        {
            // Binding first regenerates the columns and rows that the loop below addresses by
            // index.
            grdAnnualReadings.DataSource = _annualReadingsDataTransferor.AnnualReadingsDataView;

            //Go through column in grid, update meta-information (header, formatting)
            for (var year = AnnualReadingsDataTransferor.CurrentYear - 10; year < AnnualReadingsDataTransferor.CurrentYear; year++)
            {
                //we start with editable columns 
                int i = 10 - (AnnualReadingsDataTransferor.CurrentYear - year);
                // The index is i = 10 - (CurrentYear - year), so for current year Y the loop maps
                // Y-10 to column 0 and Y-1 to column 9. The header text holds the year, which
                // GrdAnnualReadingsCellValueChanged parses back.
                grdAnnualReadings.Columns[i].HeaderText = year.ToString();
                grdAnnualReadings.Columns[i].Width = 65;
                grdAnnualReadings.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The per-row format scheme is the same as in the calibration grid, so the same
                // row order is assumed.
                grdAnnualReadings.Rows[0].Cells[i].Style.Format = TwoDecimalFormat;
                grdAnnualReadings.Rows[1].Cells[i].Style.Format = TwoDecimalFormat;
                grdAnnualReadings.Rows[2].Cells[i].Style.Format = TwoDecimalFormat;
                grdAnnualReadings.Rows[3].Cells[i].Style.Format = ThreeDecimalFormat;
                grdAnnualReadings.Rows[4].Cells[i].Style.Format = ThreeDecimalFormat;
                grdAnnualReadings.Rows[5].Cells[i].Style.Format = OneDecimalFormat;
                grdAnnualReadings.Rows[6].Cells[i].Style.Format = TwoDecimalFormat;
            }
            
            //settings for row header
            grdAnnualReadings.RowHeadersWidth = 190;
            // These headers match the calibration grid row for row.
            grdAnnualReadings.Rows[0].HeaderCell.Value = Resources.GasConsumptionInCubicMeter;
            grdAnnualReadings.Rows[1].HeaderCell.Value = Resources.ElectricityPurchaseInKiloWattHours;
            grdAnnualReadings.Rows[2].HeaderCell.Value = Resources.ElectricityRefundInKiloWattHours;
            grdAnnualReadings.Rows[3].HeaderCell.Value = Resources.HeatConsumptionInGigaJoule;
            grdAnnualReadings.Rows[4].HeaderCell.Value = Resources.ColdConsumptionInGigaJoule;
            grdAnnualReadings.Rows[5].HeaderCell.Value = Resources.BiomassConsumptionInKilogram;
            grdAnnualReadings.Rows[6].HeaderCell.Value = Resources.OilConsumptionInLiters;
            grdAnnualReadings.AllowUserToResizeRows = false;

            //set general properties of grid
            grdAnnualReadings.Height = grdAnnualReadings.ColumnHeadersHeight + (7 * grdAnnualReadings.Rows[0].Height) + 5; // 5: margin/footer for form
            // Row header width plus ten year columns plus a margin: 190 + 10 × 65 + 5 = 845
            // pixels, with 65 being the width set in the loop.
            grdAnnualReadings.Width =  190 + (10 * grdAnnualReadings.Columns[0].Width) + 5;
            // As for the calibration grid: under Mono its scroll bars would flip on every paint at this size.
            grdAnnualReadings.ScrollBars = ScrollBars.Horizontal;
        }

        /// <summary>
        /// Creates the data bindings.
        /// </summary>
        private void CreateDataBindings()
        {
            // With OnPropertyChanged, the model is written on every change of the bound control
            // property, not only when the control loses focus. The combo boxes bind Value so the
            // enum member, not the display text, reaches the model.
            cmbEquationSetup.DataBindings.Add("Value", _bsVariationEquation, "EquationSetup", true, DataSourceUpdateMode.OnPropertyChanged);
            cmbReferenceConsumption.DataBindings.Add("Value", _bsVariationEquation, "ReadingsInput", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageGasConsumption.DataBindings.Add("Text", _bsVariationEquation, "AverageGasConsumption", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageElectricityPurchase.DataBindings.Add("Text", _bsVariationEquation, "AverageElectricityPurchase", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageElectricityRefund.DataBindings.Add("Text", _bsVariationEquation, "AverageElectricityRefund", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageHeatConsumption.DataBindings.Add("Text", _bsVariationEquation, "AverageHeatConsumption", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageColdConsumption.DataBindings.Add("Text", _bsVariationEquation, "AverageColdConsumption", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageBiomassConsumption.DataBindings.Add("Text", _bsVariationEquation, "AverageBiomassConsumption", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageOilConsumption.DataBindings.Add("Text", _bsVariationEquation, "AverageOilConsumption", true, DataSourceUpdateMode.OnPropertyChanged);
            txtTotalCostMeasures.DataBindings.Add("Text", _bsVariationEquation, "TotalCostMeasures", true, DataSourceUpdateMode.OnPropertyChanged);
            numAdditionalAnnualMaintenanceCosts.DataBindings.Add("Text", _bsVariationEquation, "AdditionalAnnualMaintenanceCosts", true, DataSourceUpdateMode.OnPropertyChanged);
            // Bound through Text like the other numeric editors. The values it accepts are limited
            // by the range set in InitializeCostAppliedToYearNumeric.
            numCostAppliedToYear.DataBindings.Add("Text", _bsVariationEquation, "CostAppliedToYear", true, DataSourceUpdateMode.OnPropertyChanged);
            chkPaybackIncludingLostProductivity.DataBindings.Add("Checked", _bsVariationEquation, "PaybackIncludingLostProductivity", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAverageAnnualSalary.DataBindings.Add("Text", _bsVariationEquation, "AverageAnnualSalary", true, DataSourceUpdateMode.OnPropertyChanged);            
            numAnnualAverageNumberOfWorkingDays.DataBindings.Add("Text", _bsVariationEquation, "AnnualAverageNumberOfWorkingDays", true, DataSourceUpdateMode.OnPropertyChanged);
            numAverageWorkingHoursPerDay.DataBindings.Add("Text", _bsVariationEquation, "AverageWorkingHoursPerDay", true, DataSourceUpdateMode.OnPropertyChanged);
            numReferenceNonProductiveHours.DataBindings.Add("Text", _bsVariationEquation, "ReferenceNonProductiveHours", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Shows or hides whole groups based on the equation setup. None, or no selection, hides
        /// both the reference consumption and cost groups.
        /// </summary>
        private void EquationSetupVisibility()
        {
            // The null test must come before the cast, because unboxing a null Value to the enum
            // throws.
            var displayOthers = cmbEquationSetup.Value != null && (EquationSetupType)cmbEquationSetup.Value != EquationSetupType.None;
            egbReferenceConsumption.Visible = displayOthers;
            egbCostMeasures.Visible = displayOthers;

            // Tracing the cases: Calibration shows the reference group with only the calibration
            // grid, hiding its combo and the cost group. PaybackTimeCalculation shows the combo
            // and the cost group and hides the calibration grid.
            if (displayOthers)
            {
                var displayReferenceConsumption = cmbEquationSetup.Value != null && (EquationSetupType)cmbEquationSetup.Value == EquationSetupType.PaybackTimeCalculation;
                lblReferenceConsumption.Visible = displayReferenceConsumption;
                cmbReferenceConsumption.Visible = displayReferenceConsumption;
                // Overrides the assignment above, so the cost group appears only in
                // PaybackTimeCalculation.
                egbCostMeasures.Visible = displayReferenceConsumption;
                grdReadingsCalibration.Visible = cmbEquationSetup.Value != null && (EquationSetupType)cmbEquationSetup.Value == EquationSetupType.Calibration;
            }
        }

        private void ReferenceConsumptionVisibility()
        {
            // The average-consumption fields appear only when the setup is PaybackTimeCalculation
            // and the readings input is MultipleYearlyAverage.
            var displayInputConsumption = cmbEquationSetup.Value != null &&
                                          (EquationSetupType) cmbEquationSetup.Value ==
                                          EquationSetupType.PaybackTimeCalculation && cmbReferenceConsumption.Value != null &&
                                          (ReadingsInputType) cmbReferenceConsumption.Value ==
                                          ReadingsInputType.MultipleYearlyAverage;
            // Label, editor and unit are toggled together for each of the seven energy kinds, so
            // no row is left half shown.
            lblAverageGasConsumption.Visible = displayInputConsumption;
            lblAverageElectricityPurchase.Visible = displayInputConsumption;
            lblAverageElectricityRefund.Visible = displayInputConsumption;
            lblAverageHeatConsumption.Visible = displayInputConsumption;
            lblAverageColdConsumption.Visible = displayInputConsumption;
            lblAverageBiomassConsumption.Visible = displayInputConsumption;
            lblAverageOilConsumption.Visible = displayInputConsumption;

            txtAverageGasConsumption.Visible = displayInputConsumption;
            txtAverageElectricityPurchase.Visible = displayInputConsumption;
            txtAverageElectricityRefund.Visible = displayInputConsumption;
            txtAverageHeatConsumption.Visible = displayInputConsumption;
            txtAverageColdConsumption.Visible = displayInputConsumption;
            txtAverageOilConsumption.Visible = displayInputConsumption;
            txtAverageBiomassConsumption.Visible = displayInputConsumption;

            lblAverageGasConsumptionUnit.Visible = displayInputConsumption;
            lblAverageElectricityPurchaseUnit.Visible = displayInputConsumption;
            lblAverageElectricityRefundUnit.Visible = displayInputConsumption;
            lblAverageHeatConsumptionUnit.Visible = displayInputConsumption;
            lblAverageColdConsumptionUnit.Visible = displayInputConsumption;
            lblAverageOilConsumptionUnit.Visible = displayInputConsumption;
            lblAverageBiomassConsumptionUnit.Visible = displayInputConsumption;

            // The annual grid appears only for PaybackTimeCalculation with Annually input; any
            // other input type hides both the averages and this grid.
            var displayGrid = cmbEquationSetup.Value != null && (EquationSetupType)cmbEquationSetup.Value == EquationSetupType.PaybackTimeCalculation &&  cmbReferenceConsumption.Value != null && (ReadingsInputType)cmbReferenceConsumption.Value == ReadingsInputType.Annually;
            grdAnnualReadings.Visible = displayGrid;
        }

        /// <summary>
        /// Only the checkbox and the non-productive-hours row are toggled here; the salary, working
        /// days and hours rows are never hidden by this control.
        /// </summary>
        private void PaybackIncludingLostProductivityVisibility()
        {
            var displayProductivityCheckBox = cmbEquationSetup.Value != null && (EquationSetupType)cmbEquationSetup.Value == EquationSetupType.PaybackTimeCalculation;
            chkPaybackIncludingLostProductivity.Visible = displayProductivityCheckBox;
            // The hours row needs both payback mode and a ticked box, so leaving payback mode
            // hides it even while the box stays checked.
            var displayLostProductivity = displayProductivityCheckBox && chkPaybackIncludingLostProductivity.Checked;
            lblReferenceNonProductiveHours.Visible = displayLostProductivity;
            numReferenceNonProductiveHours.Visible = displayLostProductivity;
            lblReferenceNonProductiveHoursUnit.Visible = displayLostProductivity;
        }

        /// <summary>
        /// The setup affects all three areas, so every visibility method is rerun. Each one reads
        /// the current combo and checkbox values, so they do not depend on one another's order.
        /// </summary>
        private void CmbEquationSetupSelectionChanged(object sender, EventArgs e)
        {
            EquationSetupVisibility();
            ReferenceConsumptionVisibility();
            PaybackIncludingLostProductivityVisibility();
        }

        /// <summary>
        /// Only the averages and the annual grid depend on the readings input type.
        /// </summary>
        private void CmbReadingsPaybackCalculationSelectionChanged(object sender, EventArgs e)
        {
            ReferenceConsumptionVisibility();
        }

        /// <summary>
        /// The checkbox affects only the non-productive-hours row.
        /// </summary>
        private void ChkPaybackIncludingLostProductivityCheckedChanged(object sender, EventArgs e)
        {
            PaybackIncludingLostProductivityVisibility();
        }

        /// <summary>
        /// Row and column come from the grid's CurrentCell rather than from the event arguments.
        /// </summary>
        private void GrdAnnualReadingsCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int year;
            // Only year headers parse as integers, so a change in a column without a numeric
            // header is not pushed.
            if (int.TryParse(grdAnnualReadings.Columns[grdAnnualReadings.CurrentCell.ColumnIndex].HeaderText, out year))
            {
                // Passes the row index and the parsed year to the transferor, which owns the link
                // back to the model's AnnualReadings.
                _annualReadingsDataTransferor.PushAnnualReadingsDataToModel(grdAnnualReadings.CurrentCell.RowIndex, year);
            }
        }

        private void GrdCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Both grids are wired to this handler in the designer, so the grid is taken from
            // sender.
            var grid = (DataGridView)sender;
            // The edit is committed by now, so the current cell holds the entered value, a boxed
            // double. The value is clamped into MinValue..MaxValue, 0 to 10,000,000, rather
            // than rejected, so the edit is never cancelled.
            var currentcellValue= (double)grid.CurrentCell.Value;
            // For example, an entry of -3 becomes 0, and 12,000,000 becomes 10,000,000.
            if (currentcellValue < MinValue)
                {grid.CurrentCell.Value = MinValue;}
            else
            {
                if (currentcellValue > MaxValue)
                {
                    // Anything from MinValue to MaxValue inclusive is left as entered.
                    grid.CurrentCell.Value = MaxValue;
                }
            }
        }
    }
}
