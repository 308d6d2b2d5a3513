namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.ComponentModel;

    using Gardavik.Elements.PluginHost;

    /// <summary>
    /// Defines a presenter (in sense of MVP) for a kpi theme result view.
    /// </summary>
    public class KpiThemeResultPresenter : Presenter<IKpiThemeResultView>
    {
        #region Fields

        /// <summary>
        /// The theme result.
        /// </summary>
        private readonly KpiThemeResult _kpiThemeResult;

        /// <summary>
        /// Determines if the dispose method was called before.
        /// </summary>
        private bool _disposed;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiThemeResultPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="kpiThemeResult">The kpi theme result.</param>
        public KpiThemeResultPresenter(IKpiThemeResultView view, KpiThemeResult kpiThemeResult)
            : base(view)
        {
            _kpiThemeResult = kpiThemeResult;
        }

        #endregion Constructor

        /// <summary>
        /// Gets the kpi theme result.
        /// </summary>
        public KpiThemeResult Item
        {
            get { return _kpiThemeResult; }
        }

        #region Presenter

        /// <summary>
        /// Performs initialization on the view.
        /// </summary>
        public override void InitView()
        {
            // The theme is set once only, since ItemOnPropertyChanged never refreshes it.
            View.SetTheme(_kpiThemeResult.Theme);
            View.SetMark(_kpiThemeResult.Mark);
            // The weight is written before WeightChanged is subscribed to, so this initial value
            // is not written back into the model.
            View.Weight = _kpiThemeResult.Weight;

            SubscribeToExternalEvents();
        }

        #endregion Presenter

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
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

        #region Event Subscription

        /// <summary>
        /// Subscribes to external events.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _kpiThemeResult.PropertyChanged += ItemOnPropertyChanged;
            View.WeightChanged += ViewOnWeightChanged;
        }

        /// <summary>
        /// Unsubscribes from external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            if (_kpiThemeResult != null)
            {
                _kpiThemeResult.PropertyChanged -= ItemOnPropertyChanged;
            }

            if (View != null)
            {
                View.WeightChanged -= ViewOnWeightChanged;
            }
        }

        #endregion Event Subscription

        #region External Event Handlers

        /// <summary>
        /// Called when the on an xternal object a property value changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Information about the changed property.</param>
        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Mark":
                    View.SetMark(_kpiThemeResult.Mark);
                    break;
                // Writing the weight here may raise the view's WeightChanged, which writes the
                // same value back to the model; whether this loops depends on both ends ignoring a
                // value that did not change.
                case "Weight":
                    View.Weight = _kpiThemeResult.Weight;
                    break;
            }
        }

        #region API Event Handlers

        /// <summary>
        /// Called when the on <see cref="IKpiThemeResultView.WeightChanged"/> was raised.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Void.</param>
        private void ViewOnWeightChanged(object sender, EventArgs e)
        {
            // A null weight from the view, for example an empty entry, leaves the model's weight
            // as it was.
            if (View.Weight != null)
            {
                _kpiThemeResult.Weight = View.Weight.Value;
            }
        }

        #endregion API Event Handlers

        #endregion External Event Handlers
    }
}
