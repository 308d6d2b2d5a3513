/*
 * Presenter that shows a project version's variants and marks the current one. It keeps the view
 * in step through an event aggregator. InitView fills the view and then subscribes; Dispose
 * unsubscribes. A project change replaces the cached project version and refreshes both the list
 * and the selection. A variant change updates only the selection. The commands delegate to the
 * variant manager, and copying runs inside an undo/redo area.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using VariantManager = Gardavik.Elements.Operations.VariantManager;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
    public class VariantsPresenter : Presenter<IVariantsView>
    {
        /// <summary>
        /// Guards Dispose so that unsubscribing and marking happen at most once.
        /// </summary>
        private bool _disposed;

        private readonly EventAggregator _eventAggregator;
        private readonly VariantManager _variantManager;
        /// <summary>
        /// Not readonly, because ProjectChangedEventHandler swaps in the new project's current
        /// version.
        /// </summary>
        private ProjectVersion _currentProjectVersion;
        private readonly UndoRedoArea _undoRedoArea;

        public VariantsPresenter(IVariantsView view, EventAggregator eventAggregator, VariantManager variantManager, ProjectVersion projectVersion, UndoRedoArea undoRedoArea) : base(view)
        {
            _eventAggregator = eventAggregator;
            _variantManager = variantManager;
            _currentProjectVersion = projectVersion;
            _undoRedoArea = undoRedoArea;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // The view is filled before subscribing, so events handled later update a view that is
            // already populated.
            UpdateView();
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Events are unsubscribed only on explicit disposal. The base Dispose still runs
                // on every call, even after the first.
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void UpdateView()
        {
            // Resets both the variant list and the selection from the cached version. Used at init
            // and after a project change.
            View.SetVariants(_currentProjectVersion.SafeGet(p => p.Variants));
            View.SetCurrentVariant(_currentProjectVersion.SafeGet(p => p.CurrentVariant));
        }

        private void SubscribeToExternalEvents()
        {
            // With no aggregator nothing is subscribed. UnsubscribeFromExternalEvents makes the
            // same check, so the two stay symmetric.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(ProjectChangedEventHandler);
                _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_eventAggregator != null)
            {
                // The same method groups as in SubscribeToExternalEvents are passed, so the
                // handlers that were added are the ones removed.
                _eventAggregator.GetEvent<ProjectChangedEvent>().Unsubscribe(ProjectChangedEventHandler);
                _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            }
        }

        private void ProjectChangedEventHandler(ProjectChange projectChange)
        {
            // The cache is replaced first, so UpdateView reads the new project's variants.
            _currentProjectVersion = projectChange.NewProject.SafeGet(p => p.CurrentProjectVersion);
            UpdateView();
        }

        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            // Only the selection changes here; the variant list is left as it is.
            View.SetCurrentVariant(variantChange.NewVariant);
        }

        public void ChangeCurrentVariant(Variant variant)
        {
            // Delegates to the manager without touching the view or the cached version.
            _variantManager.ChangeCurrentVariant(variant);
        }

        public void AddAndActivateCopyOfCurrentVariant()
        {
            // Duplicating and switching are grouped under one undo label. Commit is reached only
            // if both steps finish without throwing.
            using (_undoRedoArea.Start("Copy active variant."))
            {
                var newVariant = _variantManager.DuplicateVariant(_currentProjectVersion.SafeGet(p => p.CurrentVariant));
                ChangeCurrentVariant(newVariant);
                _undoRedoArea.Commit();
            }
        }

        public void RemoveVariant(Variant variant)
        {
            _variantManager.RemoveVariant(variant);
        }

        internal VariantManager VariantManager
        {
            get { return _variantManager; }
        }

        public ProjectVersion CurrentProjectVersion
        {
            get { return _currentProjectVersion; }
        }
    }
}
