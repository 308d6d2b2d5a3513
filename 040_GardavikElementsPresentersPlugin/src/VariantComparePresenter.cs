/*
 * Keeps the two variant selections of a comparison view: the compare variant and the compare-to
 * variant. The compare-to list also holds a "-" placeholder that stands for no selection. InitView
 * fills both lists from the current project version's variants, sets default selections and then
 * attaches handlers to the view, the variant collection and the current-variant-changed event.
 * View selection changes are stored and re-raised as this presenter's own events, with the
 * placeholder turned into null. Dispose detaches the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>Provides the event args for the compare variant events.</summary>
    public class VariantEventArgs : EventArgs<Variant>
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="value">The new value</param>
        public VariantEventArgs(Variant value) : base(value)
        {
        }
    }

    /// <summary>
    /// This presenter manages the selection of the two variants that are compared with each other.
    /// </summary>
    public class VariantComparePresenter : Presenter<IVariantCompareView>
    {
        /// <summary>
        /// Raised after the view changes the compare variant; the view's event args are passed on
        /// unchanged.
        /// </summary>
        public event EventHandler<VariantEventArgs> CompareVariantSelectionChanged;
        
        /// <summary>
        /// Raised after the view changes the compare-to variant; the value is null when the
        /// placeholder was chosen.
        /// </summary>
        public event EventHandler<VariantEventArgs> CompareToVariantSelectionChanged;

        private readonly IProjectManager _projectManager;
        /// <summary>
        /// Filled on the first lookup that finds a project version and kept from then on, so later
        /// lookups return the same instance.
        /// </summary>
        private ProjectVersion _currentProjectVersion;
        /// <summary>
        /// Placeholder entry of the compare-to list; handlers recognise it by comparing against
        /// this instance.
        /// </summary>
        private readonly Variant _noVariant;
        private Variant _selectedVariant;
        private Variant _selectedCompareToVariant;
        private bool _disposed;

        #region Public

        /// <summary>
        /// <see cref="Variant"/> selected for Compare.
        /// </summary>
        public Variant SelectedVariant => _selectedVariant;

        /// <summary>
        /// <see cref="Variant"/> selected for Compare to.
        /// </summary>
        public Variant SelectedCompareToVariant => _selectedCompareToVariant;

        #endregion

        /// <summary>
        /// Null while the project manager has no current project version.
        /// </summary>
        private Variant CurrentVariant
        {

            get
            {
                ProjectVersion projectVersion = GetCurrentProjectVersion();
                if (projectVersion != null)
                    return projectVersion.CurrentVariant;
                return null;
            }
        }


        private NuoGui.DomainModel.Library.Collections.IAssociationCollection<Variant> Variants
        {
            get
            {
                ProjectVersion projectVersion = GetCurrentProjectVersion();
                if (projectVersion != null)
                    return projectVersion.Variants;
                return null;
                
            }
        }

        #region Construction

        public VariantComparePresenter(IVariantCompareView view, IProjectManager projectManager)
            : base(view)
        {
            // ID -1 marks the placeholder, which UpdateView puts at the head of the compare-to
            // list.
            _noVariant = new Variant("-") { ID = -1};
            _projectManager = projectManager;
        }

        #endregion Construction

        #region Public override methods

        /// <inheritdoc/>
        public override void InitView()
        {
            // The lists and default selections are set before any handler is attached.
            UpdateView();
            SubscribeToEventsOfExternalObjects();
        }
        
        #endregion Public override methods

        #region Protected override members

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // The flag ensures repeated Dispose calls detach the handlers only once.
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion Protected override members

        #region Event Handlers

        private void ViewOnCompareVariantSelectionChanged(object sender, VariantEventArgs variantEventArgs)
        {
            _selectedVariant = variantEventArgs.Value;
            CompareVariantSelectionChanged?.Invoke(this, variantEventArgs);
        }

        private void ViewOnCompareToVariantSelectionChanged(object sender, VariantEventArgs variantEventArgs)
        {
            // Choosing "-" stores null, while choosing variant B stores B; listeners get the same
            // null or B.
            _selectedCompareToVariant = variantEventArgs.Value != _noVariant ? variantEventArgs.Value : null;
            CompareToVariantSelectionChanged?.Invoke(this, variantEventArgs.Value == _noVariant ? new VariantEventArgs(null) : variantEventArgs);
        }

        private void ViewOnCompareSwitched(object sender, EventArgs eventArgs)
        {
            // The swap runs only when a real compare-to variant is selected, so the placeholder
            // never moves into the compare list, which does not contain it.
            if (base.View.SelectedCompareToVariant != _noVariant)
            {
                var var = base.View.SelectedCompareVariant;
                var varOther = base.View.SelectedCompareToVariant;
                base.View.SelectedCompareVariant = varOther;
                base.View.SelectedCompareToVariant = var;
            }
        }

        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            UpdateView();
        }

        #endregion Event Handlers

        #region Private methods

        private ProjectVersion GetCurrentProjectVersion()
        {
            // Once cached, the project manager is not asked again, even if its current project
            // version changes later.
            if (_currentProjectVersion == null && _projectManager != null && _projectManager.CurrentProjectVersion != null)
            {
                _currentProjectVersion = _projectManager.CurrentProjectVersion;
            }
            return _currentProjectVersion;
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            if (Variants != null)
            {
                Variants.CollectionChanged += VariantsOnCollectionChanged;
            }

            // The aggregator is resolved on every call; when it resolves to null, the
            // variant-change subscription is skipped.
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Subscribe(HandleVariantChangedEvent);
            View.CompareSwitched += ViewOnCompareSwitched;
            View.CompareToVariantSelectionChanged += ViewOnCompareToVariantSelectionChanged;
            View.CompareVariantSelectionChanged += ViewOnCompareVariantSelectionChanged;
        }

        /// <summary>
        /// Follows the current variant only when the user was comparing it. If A changes to B and
        /// the compare selection is A, it becomes B; if the selection is C, it stays C.
        /// </summary>
        private void HandleVariantChangedEvent(VariantChange obj)
        {
            if (View.SelectedCompareVariant == obj.OldVariant)
            {
                View.SelectedCompareVariant = obj.NewVariant;
            }
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (View != null)
            {
                View.CompareSwitched -= ViewOnCompareSwitched;
                View.CompareToVariantSelectionChanged -= ViewOnCompareToVariantSelectionChanged;
                View.CompareVariantSelectionChanged -= ViewOnCompareVariantSelectionChanged;
            }

            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(HandleVariantChangedEvent);

            // Resolves through the same cached project version, so the handler is removed from the
            // collection it was added to.
            if (Variants != null)
            {
                Variants.CollectionChanged -= VariantsOnCollectionChanged;
            }
        }

        private void UpdateView()
        {
            // Nothing changes in the view while no project version is available.
            if (Variants != null)
            {
                // The list is a copy, so inserting the placeholder leaves the project's variant
                // collection untouched.
                List<Variant> variantsCompareTo = Variants.ToList();
                variantsCompareTo.Insert(0, _noVariant);
                // The compare list gets the variant collection itself, without the placeholder.
                base.View.SetCompareVariants(Variants);
                base.View.SetCompareToVariants(variantsCompareTo);
                // Selections that already exist are kept; only empty selections get defaults, the
                // current variant here and the placeholder below.
                if (base.View.SelectedCompareVariant == null)
                {
                    base.View.SelectedCompareVariant = CurrentVariant;
                }
                if (base.View.SelectedCompareToVariant == null)
                {
                    base.View.SelectedCompareToVariant = _noVariant;
                }
            }
        }
        
        #endregion Private methods

    }
}
