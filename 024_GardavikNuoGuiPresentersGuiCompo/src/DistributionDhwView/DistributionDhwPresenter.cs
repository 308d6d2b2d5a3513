/*
 * Drives the domestic hot water distribution view. InitView creates and starts a child grid
 * presenter for the pipes, and it gives the view the generation library items whose DHW generation
 * type passes DistributionDhwData.CheckGenerationConfiguration. Outside the elements input mode,
 * it then refreshes that list whenever the generation library gains or loses items. The Libraries
 * property picks the central library in the elements input mode and the current project version's
 * libraries in other modes. InitView may run only once. Dispose detaches the library handler and
 * disposes the pipe presenter.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Libraries = Gardavik.NuoGui.DomainModel.ProjectManagementModel.Libraries;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView
{
    /// <summary>
    ///     <see cref="DistributionDhw" /> presenter.
    /// </summary>
    public class DistributionDhwPresenter : Presenter<IDistributionDhwView>
    {
        private readonly IProjectManager _projectManager;

        private bool _disposed;
        /// <summary>
        /// This stays null until InitView creates it, which is why Dispose uses a null-conditional
        /// call.
        /// </summary>
        private GridListPresenterBase<DistributionDhwPipe> _distributionDhwPipePresenter;
        /// <summary>
        /// Set at the end of InitView so that a second call throws instead of creating a second
        /// pipe presenter and subscribing again.
        /// </summary>
        private bool _isViewInitialized;

        /// <summary>
        ///     Creates a new <see cref="DistributionDhwPresenter" /> instance.
        /// </summary>
        public DistributionDhwPresenter(IDistributionDhwView view, IProjectManager projectManager)
            : base(view)
        {
            _projectManager = projectManager;
        }

        private Libraries Libraries
        {
            get
            {
                // The property is evaluated on every access. The subscribe and unsubscribe methods
                // use the same mode test, so both resolve to the same library while the mode and
                // the current project version stay unchanged.
                if (View.ComponentInputModeType == ComponentInputModeType.ElementsInputModule)
                {
                    return _projectManager.CentralLibrary.Libraries;
                }

                return _projectManager.CurrentProjectVersion.Libraries;
            }
        }

        /// <summary>
        ///     Initializes the view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The pipe grid and the generation list are set before EndInitView, and the library
            // handler is attached only afterwards.
            CreateDistributionDhwPipePresenter();
            FilterDhwGeneration();

            View.EndInitView();

            SubscribeToExternalEvents();

            _isViewInitialized = true;
        }

        /// <summary>
        ///     Frees resources.
        /// </summary>
        /// <param name="disposing"> True, if Dispose() was called explictly. </param>
        [SuppressMessage(category: "Microsoft.Usage", checkId: "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "_distributionDhwPipePresenter",
            Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();

                    _distributionDhwPipePresenter?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void CreateDistributionDhwPipePresenter()
        {
            _distributionDhwPipePresenter = new GridListPresenterBase<DistributionDhwPipe>(
                View.DistributionDhwPipesGridListView);
            _distributionDhwPipePresenter.InitView();
            // The grid offers only the Delete and New buttons, set once the child has been
            // initialized.
            _distributionDhwPipePresenter.StandardButtonVisible =
                StandardButton.Delete | StandardButton.New;
        }

        private void GenerationLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove change which generators exist, so the list is filtered again. Move
            // and Reset are ignored. Replace and any other action throw InvalidOperationException
            // with the action in the message.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                    FilterDhwGeneration();
                    break;
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                case NotifyCollectionChangedAction.Replace:
                default:
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources
                                .Exception_ValueNotHandledFormat,
                            e.Action));
            }
        }

        private void FilterDhwGeneration()
        {
            // Where is deferred, so the view receives a query that reads the generation library
            // again each time it is enumerated.
            var generation = Libraries.GenerationLibrary.Where(
                gen => DistributionDhwData.CheckGenerationConfiguration(gen.Data.GenerationDhwType));

            View.SetGenerationLibraryItems(generation);
        }

        private void SubscribeToExternalEvents()
        {
            void SubscribeLibraryEvents()
            {
                Libraries.GenerationLibrary.CollectionChanged += GenerationLibraryCollectionChanged;
            }

            // In the elements input mode nothing is subscribed, so changes to the central
            // generation library do not refresh the list.
            if (View.ComponentInputModeType != ComponentInputModeType.ElementsInputModule)
            {
                SubscribeLibraryEvents();
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            void UnsubscribeLibraryEvents()
            {
                Libraries.GenerationLibrary.CollectionChanged -= GenerationLibraryCollectionChanged;
            }

            // This uses the same condition as the subscription, so a handler is removed only where
            // one was added.
            if (View.ComponentInputModeType != ComponentInputModeType.ElementsInputModule)
            {
                UnsubscribeLibraryEvents();
            }
        }
    }
}
