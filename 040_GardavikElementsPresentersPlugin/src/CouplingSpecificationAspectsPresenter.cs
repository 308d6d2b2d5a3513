/*
 * Keeps a view's list of aspect types in step with a shared observable collection of aspect
 * definitions. It shows only definitions that belong to the current coupling specification, are
 * templates, and have a visible type. InitView must be called once: it fills the view and then
 * subscribes to collection changes. Those changes add entries, remove them, or rebuild the whole
 * list, and Dispose unsubscribes. _aspectDefinitionsInView records what the view holds, so each
 * definition is added at most once and removed only if it is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class CouplingSpecificationAspectsPresenter : Presenter<ICouplingSpecificationAspectsView>
    {
        /// <summary>
        /// This field is not readonly because the CouplingSpecification setter replaces it and then
        /// refilters the view.
        /// </summary>
        private CouplingSpecification _couplingSpecification;

        /// <summary>
        /// The collection may be null. Every use checks for null, so a null collection simply
        /// leaves the view empty.
        /// </summary>
        private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;

        private bool _disposed;

        /// <summary>
        /// All calls that add to or remove from the view go through this list. That makes repeated
        /// adds harmless and stops removal of definitions that were never shown.
        /// </summary>
        private readonly IList<AspectDefinitionBase> _aspectDefinitionsInView = new List<AspectDefinitionBase>();

        public CouplingSpecificationAspectsPresenter(ICouplingSpecificationAspectsView view, CouplingSpecification couplingSpecification, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions) : base(view)
        {
            _couplingSpecification = couplingSpecification;
            _aspectDefinitions = aspectDefinitions;
        }

        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes the unsubscribe happen only once, even if Dispose is called
            // repeatedly. base.Dispose is still called every time.
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        protected bool IsViewInitialized { get; private set; }

        public CouplingSpecification CouplingSpecification
        {
            get { return _couplingSpecification; }
            set
            {
                // Removal works from _aspectDefinitionsInView, not from the specification. The add
                // must follow the assignment, though, because IsCouplingSpecificationAspect
                // compares against the field. Setting this before InitView fills the view early;
                // InitView's later AddAspects then skips those entries through the Contains check.
                if (value != _couplingSpecification)
                {
                    RemoveAspects();
                    _couplingSpecification = value;
                    AddAspects();
                }
            }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // A second call would subscribe the handler twice and double every later change, so it
            // throws instead.
            if (IsViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The view is filled before subscribing, so the initial entries come from the
            // collection as it stands now.
            AddAspects();

            SubscribeToExternalInstanceEvents();

            IsViewInitialized = true;
        }

        #region External instance event handling

        private void SubscribeToExternalInstanceEvents()
        {
            // ReadOnlyObservableCollection exposes CollectionChanged publicly only through the
            // INotifyCollectionChanged interface, which is why the cast is needed.
            if (_aspectDefinitions != null) ((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged += AspectDefinitionsOnCollectionChanged;
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            if (_aspectDefinitions != null) ((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged -= AspectDefinitionsOnCollectionChanged;
        }

        private void AspectDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Replace is not listed, so it reaches the default branch and throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddAspects(e.NewItems.Cast<AspectDefinitionBase>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveAspects(e.OldItems.Cast<AspectDefinitionBase>());
                    break;

                // Reset events carry no item lists. The view is therefore rebuilt: everything
                // shown is cleared, then the whole collection is filtered again.
                case NotifyCollectionChangedAction.Reset:
                    RemoveAspects();
                    AddAspects();
                    break;

                // A move does not change which definitions are shown, and the view's order is not
                // updated.
                case NotifyCollectionChangedAction.Move:
                    // Just ignore
                    break;

                default:
                    throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        #endregion

        #region External instance data handling

        private void AddAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
        {
            // With no view, nothing is added and the tracking list is left unchanged.
            if (View != null)
            {
                foreach (AspectDefinitionBase aspectDefinition in aspectDefinitions)
                {
                    AddAspect(aspectDefinition);
                }
            }
        }

        private void AddAspect(AspectDefinitionBase aspectDefinition)
        {
            // The Contains check makes repeated adds idempotent.
            if (!_aspectDefinitionsInView.Contains(aspectDefinition) && IsAllowedAspect(aspectDefinition))
            {
                _aspectDefinitionsInView.Add(aspectDefinition);
                View.AddAspectType(aspectDefinition);
            }
        }

        private bool IsAllowedAspect(AspectDefinitionBase aspectDefinition)
        {
            // All three tests must pass. For example, a template with the matching specification
            // but an invisible type is skipped.
            return IsCouplingSpecificationAspect(aspectDefinition) && aspectDefinition.IsTemplate && IsVisible(aspectDefinition);
        }

        /// <summary>
        /// Subclasses can override this to change which definitions count as belonging. A null
        /// element in the collection throws here.
        /// </summary>
        protected virtual bool IsCouplingSpecificationAspect(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException("aspectDefinition");
            }

            return aspectDefinition.CouplingSpecification == _couplingSpecification;
        }

        private static bool IsVisible(AspectDefinitionBase aspectDefinition)
        {
            return aspectDefinition.GetType().GetIsVisible();
        }

        protected void AddAspects()
        {
            if (_aspectDefinitions != null)
            {
                AddAspects(_aspectDefinitions);
            }
        }

        private void RemoveAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
        {
            if (View != null)
            {
                foreach (AspectDefinitionBase aspectDefinition in aspectDefinitions)
                {
                    RemoveAspect(aspectDefinition);
                }
            }
        }

        private void RemoveAspect(AspectDefinitionBase aspectDefinition)
        {
            // List.Remove returns false for a definition that is not tracked, so the view is asked
            // to remove only what it was given.
            if (_aspectDefinitionsInView.Remove(aspectDefinition))
            {
                View.RemoveAspectType(aspectDefinition);
            }
        }

        protected void RemoveAspects()
        {
            // The list is copied first because RemoveAspect changes _aspectDefinitionsInView
            // during the loop, and enumerating a List while it changes throws.
            RemoveAspects(_aspectDefinitionsInView.ToList());
        }

        #endregion
    }
}
