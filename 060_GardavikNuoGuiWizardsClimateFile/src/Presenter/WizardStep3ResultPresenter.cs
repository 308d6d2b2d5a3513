/*
 * Drives the final wizard page, which displays the outcome text left in the shared
 * ClimateFileImportData by the earlier steps. It shows the analysis error when step 1 skipped
 * ahead, and otherwise the conversion error or success text set by step 2. The text is pushed to
 * the view each time the view raises OnValueInitialize. Next is enabled unconditionally at
 * InitView. As on the other pages, InitView may run only once, and Dispose drops the single event
 * subscription.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface ICtrlWizardStep3Result : IView
    {
        event EventHandler OnValueInitialize;

        void SetMessageText(string message);

        void EnableNextWizardStep(bool enable);
    }

    /// <summary>
    /// Presenter for the result of the import climate file wizard step.
    /// </summary>
    internal class WizardStep3ResultPresenter : Presenter<ICtrlWizardStep3Result>
    {
        #region Private fields

        private bool _disposed;
        private bool _isViewInitialized;

        private readonly ClimateFileImportData _importData;

        #endregion

        #region Constructors

        /// <summary>
        /// Model View Presenter constructor
        /// </summary>
        /// <param name="view">The ICtrlWizardStep3Result being presented</param>
        /// <param name="importData">The settings to import from the previous pages</param>
        public WizardStep3ResultPresenter(ICtrlWizardStep3Result view,
                                                     ClimateFileImportData importData)
            : base(view)
        {
            _importData = importData;
        }

        #endregion Constructors

        public override void InitView()
        {
            ValidateNonDisposedState();

            // Repeated initialisation is rejected so OnValueInitialize cannot be subscribed twice.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            SubscribeToExternalEvents();
            EnableNextWizardStep();
        }

        #region Implementation of IDisposable pattern

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Predetermined pattern.")]
        protected override void Dispose(bool disposing)
        {
            // The guard keeps a second Dispose from unsubscribing again, and the base Dispose runs
            // every time.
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
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View != null)
            {
                View.OnValueInitialize -= OnValueInitialize;
            }
        }

        /// <summary>
        /// The message is read when the view asks for it, not in the constructor, so it reflects
        /// whatever step 1 or step 2 stored just before this page appeared.
        /// </summary>
        private void OnValueInitialize(object sender, EventArgs e)
        {
            InitialiseInputFields();
        }

        private void InitialiseInputFields()
        {
            // Message is passed through unchanged. After a successful analysis, if step 2's
            // conversion has not written to it, it is the empty string set in RunCheckTool.
            View.SetMessageText(_importData.Message);
        }

        private void EnableNextWizardStep()
        {
            View.EnableNextWizardStep(true); // no extra verification needed
        }

        #endregion
    }
}
