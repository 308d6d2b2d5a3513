/*
 * Shows child views in response to DefinitionActivatedEvent and hides them when their items or
 * member definitions leave the observed collections. A selection in the view is published to the
 * event aggregator. The same presenter is subscribed to that event, so its own selections come
 * back through DefinitionActivatedEventHandler along with those published elsewhere. Both
 * collections share one change handler, which tells their items apart by type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ChildContainerPresenter : Presenter<IChildContainerView>
    {
        #region Fields

        private readonly EventAggregator _eventAggregator;
        private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
        private readonly ReadOnlyObservableCollection<MemberDefinition> _memberDefinitions;
        private bool _disposed;
        #endregion

        #region Construction and Destruction

        public ChildContainerPresenter(IChildContainerView view, EventAggregator eventAggregator, ReadOnlyObservableCollection<IFrameworkItem> items,
                                       ReadOnlyObservableCollection<MemberDefinition> memberDefinitions)
            : base(view)
        {
            _eventAggregator = eventAggregator;
            _items = items;
            _memberDefinitions = memberDefinitions;
        }

        #endregion

        #region IPresenter Members

        /// <inheritdoc/>
        public override void InitView()
        {
            ValidateNonDisposedState();
            SubscribeToExternalEvents();
        }

        #endregion

        #region External event handling

        private void SubscribeToExternalEvents()
        {
            // Subscribing here is what makes published activations, including the presenter's own,
            // reach the view.
            _eventAggregator.GetEvent<DefinitionActivatedEvent>().Subscribe(DefinitionActivatedEventHandler);
            ((INotifyCollectionChanged)_items).CollectionChanged += OnCollectionChanged;
            ((INotifyCollectionChanged)_memberDefinitions).CollectionChanged += OnCollectionChanged;
            View.ModuleChildViewSelected += ViewOnModuleChildViewSelected;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Each source is null-checked before unsubscribing. This also runs when InitView never
            // did, and removing a handler that was never added has no effect.
            if (View != null) View.ModuleChildViewSelected -= ViewOnModuleChildViewSelected;
            if (_items != null) ((INotifyCollectionChanged)_items).CollectionChanged -= OnCollectionChanged;
            if (_memberDefinitions != null) ((INotifyCollectionChanged)_memberDefinitions).CollectionChanged -= OnCollectionChanged;
            _eventAggregator?.GetEvent<DefinitionActivatedEvent>().Unsubscribe(DefinitionActivatedEventHandler);
        }

        private void ViewOnModuleChildViewSelected(object sender, ModuleChildViewEventArgs moduleChildViewEventArgs)
        {
            PublishViewActivatedEvent(moduleChildViewEventArgs.Payload);
        }

        private void PublishViewActivatedEvent(IActivationPayload payload)
        {
            _eventAggregator.GetEvent<DefinitionActivatedEvent>().Publish(payload);
        }

        internal void DefinitionActivatedEventHandler(IActivationPayload payload)
        {
            // Deactivation payloads are ignored here; only activations open a view.
            if (payload.Deactivate == false)
            {
                // The payload is changed in place. A new child view is forced only when the view
                // prefers new views or the payload asked for one, and the item has no child view
                // yet. Example: UseNewChildView true, ForceNewView false and the item already
                // shown gives false, so the existing view is reused.
                payload.ForceNewView = (View.UseNewChildView || payload.ForceNewView) &&
                                       !View.ContainsChildView(payload.Item);
                View.ShowChildView(payload);
            }
        }

        #endregion

        #region Destruction
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes once, before the base class disposes.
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
        #endregion

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    // Old items come from only one of the two collections, so one of these two
                    // calls finds nothing; both hide by type id.
                    HideChildViews(e.OldItems.OfType<IFrameworkItem>().Select(x => x.TypeId));
                    HideChildViews(e.OldItems.OfType<MemberDefinition>().Select(x => x.TypeId));
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // A reset carries no old items, so every child view is hidden.
                    HideChildViews();
                    break;
                case NotifyCollectionChangedAction.Add:
                // Child views open only on activation, so additions and moves need no view change.
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    // Replace is the only other action and is reported as unhandled.
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void HideChildViews(IEnumerable<Guid> typeIds)
        {
            foreach (Guid frameworkItem in typeIds)
            {
                HideChildView(frameworkItem);
            }
        }

        private void HideChildView(Guid typeId)
        {
            View.HideChildViews(typeId);
        }

        private void HideChildViews()
        {
            View.HideChildViews();
        }
    }
}
