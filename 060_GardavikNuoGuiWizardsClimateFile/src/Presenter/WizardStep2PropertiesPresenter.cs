/*
 * Drives the properties page shown after the file analysis. On OnValueInitialize it copies station
 * name, scenario and period from the analysis tool into private fields and limits the view's
 * period range. User edits are copied back into those fields, and dates are kept only if they lie
 * within the analysed period. On Next, the conversion tool runs with the kept values, and the
 * shared import data receives either the success text or the tool's error for the result page.
 * Scenario and period inputs are hidden or shown depending on the station type. _canVerify stops
 * the presenter's own writes to the view from triggering verification.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface ICtrlWizardStep2Properties : IView
    {
        event EventHandler OnValueInitialize;
        event EventHandler OnValueChanged;

        event EventHandler OnNextPage;

        string StationType { set; }

        string StationName { get; set; }

        string StationScenario { get; set; }

        DateTime? StartPeriod { get; set; }

        DateTime? EndPeriod { get; set; }

        void EnableNextWizardStep(bool enable);

        void HidePeriods(bool hidden);

        void HideScenario(bool hidden);

        void SetPeriodRange(DateTime startPeriod, DateTime endPeriod);
    }

    /// <summary>
    /// Presenter for the properties page for the import climate data wizard step.
    /// </summary>
    internal class WizardStep2PropertiesPresenter : Presenter<ICtrlWizardStep2Properties>
    {
        #region Private fields

        private bool _disposed;
        private bool _isViewInitialized;

        private bool _canVerify = true;
        private readonly ClimateFileImportData _importData;
        /// <summary>
        /// Last accepted period. It stays at default(DateTime) until OnValueInitialize fills it
        /// from the analysis tool.
        /// </summary>
        private DateTime _startPeriod;
        private DateTime _endPeriod;
        /// <summary>
        /// Name and scenario entered or analysed. The station type decides which one is sent to the
        /// conversion tool as its description.
        /// </summary>
        private string _stationName;
        private string _stationScenario;

        #endregion

        #region Constructors

        /// <summary>
        /// Model View Presenter constructor
        /// </summary>
        /// <param name="view">The ICtrlWizardStep2Properties being presented</param>
        /// <param name="importData">The import settings of the climate file</param>
        public WizardStep2PropertiesPresenter(ICtrlWizardStep2Properties view,
                                              ClimateFileImportData importData)
            : base(view)
        {
            _importData = importData;
        }

        #endregion Constructors

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            SubscribeToExternalEvents();
            // Unlike step 1, this page never blocks Next, so this call simply enables it.
            EnableNextWizardStep();
        }

        #region Implementation of IDisposable pattern

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Predetermined pattern.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion Implementation of IDisposable pattern

        #region Methods

        private void SubscribeToExternalEvents()
        {
            View.OnValueInitialize += OnValueInitialize;
            View.OnValueChanged += OnValueChanged;
            View.OnNextPage += OnNextPage;
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View != null)
            {
                View.OnValueInitialize -= OnValueInitialize;
                View.OnValueChanged -= OnValueChanged;
                View.OnNextPage -= OnNextPage;
            }
        }

        private void OnValueInitialize(object sender, EventArgs e)
        {
            // Every OnValueInitialize reloads these values from the analysis tool, overwriting any
            // edits made earlier on this page.
            _stationName = _importData.AnalysisTool.StationName;
            _stationScenario = _importData.AnalysisTool.StationScenario;
            _startPeriod = _importData.AnalysisTool.StartPeriod;
            _endPeriod = _importData.AnalysisTool.EndPeriod;
            // The view's allowed date range is set before InitialiseInputFields writes the start
            // and end values into it.
            View.SetPeriodRange(_startPeriod, _endPeriod);

            InitialiseInputFields();
        }

        private void OnValueChanged(object sender, EventArgs eventArgs)
        {
            if (_canVerify)
            {
                VerifyInputFields();
            }
        }

        private void VerifyInputFields()
        {
            // A null or out-of-range date is dropped and the previous value kept, and
            // InitialiseInputFields then writes that kept value back. Example: with an analysed
            // period of 2001-01-01 to 2010-12-31, an entered end of 2015-01-01 leaves _endPeriod
            // unchanged and resets the view.
            if (View.StartPeriod != null && InRange((DateTime)View.StartPeriod))
            {
                _startPeriod = (DateTime)View.StartPeriod;
            }
            if (View.EndPeriod != null && InRange((DateTime)View.EndPeriod))
            {
                _endPeriod = (DateTime)View.EndPeriod;
            }
            _stationName = View.StationName;
            _stationScenario = View.StationScenario;
            InitialiseInputFields();
        }

        /// <summary>
        /// Both ends are inclusive, so the analysed start and end dates themselves are accepted.
        /// </summary>
        private bool InRange(DateTime dateToCheck)
        {
            return _importData.AnalysisTool.StartPeriod <= dateToCheck &&
                   dateToCheck <= _importData.AnalysisTool.EndPeriod;
        }

        private void OnNextPage(object sender, EventArgs eventArgs)
        {
            // On failure, Message already holds the conversion error set in RunConversionTool.
            // Only success overwrites it with the completion text.
            if (RunConversionTool())
            {
                _importData.Message = Resources.WizardSucces;
            }
        }

        private bool RunConversionTool()
        {
            _importData.Message = string.Empty;
            var stationType    = _importData.AnalysisTool.TypeOfStation;
            // Example: for SCENARIO the scenario text is sent, while for KNMI, EPW or Unknown the
            // station name is sent.
            var stationNameOrScenario = (stationType == StationType.SCENARIO) ? _stationScenario : _stationName; 
            bool result = _importData.ConversionTool.Run(_importData.ClimateFile.Name, _startPeriod, _endPeriod, stationNameOrScenario, _importData.AnalysisTool.YearType, stationType);

            if (!result)
            {
                _importData.Message = _importData.ConversionTool.RequestLastErrorMessage();
            }

            return result;
        }

        private void InitialiseInputFields()
        {
            _canVerify = false;
            var stationType = _importData.AnalysisTool.TypeOfStation;
            // StationType has only a setter on the view, so it is display-only and is never read
            // back in VerifyInputFields.
            View.StationType = StationTypeToString(stationType);
            View.StationName = _stationName;
            // Scenario is shown only for SCENARIO, and periods only for KNMI and SCENARIO. EPW and
            // Unknown therefore show neither.
            View.HideScenario(stationType != StationType.SCENARIO);
            View.StationScenario = _stationScenario;
            View.HidePeriods(stationType != StationType.KNMI && stationType != StationType.SCENARIO);
            View.StartPeriod = _startPeriod;
            View.EndPeriod = _endPeriod;
            _canVerify = true;
        }

        private static string StationTypeToString(StationType type)
        {
            switch (type)
            {
                case StationType.KNMI:
                    return Resources.KNMI;

                case StationType.EPW:
                    return Resources.EPW;

                case StationType.SCENARIO:
                    return Resources.SCENARIO;

                // Unknown maps to an empty label instead of throwing. Any value outside the four
                // declared members reaches default and throws.
                case StationType.Unknown:
                    return string.Empty;

                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        private void EnableNextWizardStep()
        {
            View.EnableNextWizardStep(true);
        }

        #endregion
    }
}
