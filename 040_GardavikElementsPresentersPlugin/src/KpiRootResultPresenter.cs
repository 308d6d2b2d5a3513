namespace Gardavik.Elements.Presenters.Plugin
{
    using System.ComponentModel;

    using Gardavik.Elements.PluginHost;

    /// <summary>
    /// Defines a presenter (in sense of MVP) for a root kpi result view.
    /// </summary>
    public class KpiRootResultPresenter : Presenter<IKpiRootResultView>
    {
        #region Fields

        /// <summary>
        /// The root result.
        /// </summary>
        private readonly KpiRootResult _kpiRootResult;

        /// <summary>
        /// Determines if the dispose method was called before.
        /// </summary>
        private bool _disposed;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiRootResultPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="kpiRootResult">The root kpi result.</param>
        public KpiRootResultPresenter(IKpiRootResultView view, KpiRootResult kpiRootResult)
            : base(view)
        {
            _kpiRootResult = kpiRootResult;
        }

        #endregion Constructor

        /// <summary>
        /// Gets the root result.
        /// </summary>
        public KpiRootResult Item
        {
            get { return _kpiRootResult; }
        }

        #region Presenter

        /// <summary>
        /// Performs initialization on the view.
        /// </summary>
        public override void InitView()
        {
            // The view is filled with the current mark before subscribing; later changes come only
            // through PropertyChanged.
            View.SetMark(_kpiRootResult.Mark);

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
            _kpiRootResult.PropertyChanged += ItemResultOnPropertyChanged;
        }

        /// <summary>
        /// Unsubscribes from external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            if (_kpiRootResult != null)
            {
                _kpiRootResult.PropertyChanged -= ItemResultOnPropertyChanged;
            }
        }

        #endregion Event Subscription

        #region External Event Handlers

        /// <summary>
        /// Called when the on an xternal object a property value changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Information about the changed property.</param>
        private void ItemResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Mark is mirrored to the view; other property names are ignored.
            switch (e.PropertyName)
            {
                // This string must match the property name that KpiRootResult raises, or updates
                // to the mark stop showing.
                case "Mark":
                    View.SetMark(_kpiRootResult.Mark);
                    break;
            }
        }

        #endregion External Event Handlers
    }
}
