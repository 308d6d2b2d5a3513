/*
 * Drives the first wizard page, where the user picks a climate file. The file name moves between
 * the view and the shared ClimateFileImportData object, and Next is enabled only while the file
 * object reports itself verified. When the user presses Next, the analysis tool runs on that file.
 * On failure its error message is stored in the shared data and the view jumps straight to the
 * result page. InitView must be called once after construction to subscribe to the view's events,
 * and Dispose removes those subscriptions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface ICtrlWizardStep1SelectFile : IView
    {
        event EventHandler OnValueInitialize;
        event EventHandler OnValueChanged;

        event EventHandler OnNextPage;

        void EnableNextWizardStep(bool enable);

        void SkipToResultPage();

        string ClimateFileName { get; set; }
    }

    /// <summary>
    /// Presenter for the Select climate file wizard step.
    /// </summary>
    internal class WizardStep1SelectFilePresenter : Presenter<ICtrlWizardStep1SelectFile>
    {
        #region Private fields

        private bool _disposed;
        private bool _isViewInitialized;

        private readonly ClimateFileImportData _importData;

        /// <summary>
        /// Set to false while the presenter writes into the view itself. If the view raises
        /// OnValueChanged for those writes, the handler ignores them instead of running
        /// verification again.
        /// </summary>
        private bool _canVerify = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Model View Presenter constructor
        /// </summary>
        /// <param name="view">The ICtrlWizardStep1SelectFile being presented</param>
        /// <param name="importData">The import settings of the climate file</param>
        public WizardStep1SelectFilePresenter(ICtrlWizardStep1SelectFile view, ClimateFileImportData importData)
            : base(view)
        {
            _importData = importData;
        }

        #endregion Constructors

        public override void InitView()
        {
            ValidateNonDisposedState();

            // A second call would subscribe every handler twice, so it is rejected.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            SubscribeToExternalEvents();
            InitialiseInputFields();
        }

        #region Implementation of IDisposable pattern

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Predetermined pattern.")]
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls skip unsubscribing, while the base Dispose is still reached
            // on every call.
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
            InitialiseInputFields();
        }

        private void OnValueChanged(object sender, EventArgs eventArgs)
        {
            if (_canVerify)
                VerifyInputFields();
        }

        private void OnNextPage(object sender, EventArgs eventArgs)
        {
            // Only failure is handled here: the result page then shows the analysis error held in
            // _importData.Message. On success nothing is changed, and moving to the next page is
            // left to the view.
            if (!RunCheckTool())
            {
                View.SkipToResultPage();
            }
        }

        private bool RunCheckTool()
        {
            // Cleared first so an error from an earlier run cannot reach the result page after a
            // successful run.
            _importData.Message = string.Empty;
            bool result = _importData.AnalysisTool.Run(_importData.ClimateFile.Name);

            if (!result)
            {
                _importData.Message = _importData.AnalysisTool.RequestLastErrorMessage();
            }

            return result;
        }

        private void InitialiseInputFields()
        {
            _canVerify = false;
            View.ClimateFileName = _importData.ClimateFile.Name;
            EnableNextWizardStep();
            _canVerify = true;
        }

        private void VerifyInputFields()
        {
            // The return value of ChangeFile is ignored. The view is then rewritten from
            // ClimateFile.Name, so it shows the name the file object holds after the change, and
            // the Next state is recomputed.
            _importData.ClimateFile.ChangeFile(View.ClimateFileName);
            InitialiseInputFields();
        }

        private void EnableNextWizardStep()
        {
            // Next is enabled exactly when Verified returns true for the current file.
            View.EnableNextWizardStep(_importData.ClimateFile.Verified());
        }

        #endregion
    }
}
