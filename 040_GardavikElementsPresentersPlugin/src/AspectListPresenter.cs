/*
 * Feeds the view the aspect definitions whose coupling specification equals the one given at
 * construction and whose type is marked visible, and keeps that list in step with the source
 * collection. InitView adds the current content and then subscribes to collection changes. Adds,
 * removes and resets all run through the same filter. Every definition passed to the view is also
 * recorded in a private list, which drives the reset handling and the lookup in
 * CheckAndAdjustAppliedAspect, so that lookup only sees what was shown.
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
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class AspectListPresenter : Presenter<IAspectListView>
    {
        #region Fields

        private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;
        private readonly CouplingSpecification _couplingSpecification;
        private readonly bool _allowCustomData;
        private bool _disposed;
        /// <summary>
        /// Mirrors what was passed to View.AddAspect; entries are added and removed together with
        /// the view calls, so a reset can undo exactly those.
        /// </summary>
        private readonly List<AspectDefinitionBase> _addedAspectDefinitions = new List<AspectDefinitionBase>();

        #endregion

        #region Construction

        public AspectListPresenter(IAspectListView view, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions, CouplingSpecification couplingSpecification, bool allowCustomData)
            : base(view)
        {
            _aspectDefinitions = aspectDefinitions;
            _couplingSpecification = couplingSpecification;
            _allowCustomData = allowCustomData;
        }

        #endregion

        #region Implementation of Presenter

        public override void InitView()
        {
            // Existing definitions are shown before subscribing, so later changes arrive only as
            // collection events and are not added twice.
            AddAspects(_aspectDefinitions);
            SubscribeToExternalEvents();
        }

        #endregion

        #region External event handling

        private void SubscribeToExternalEvents()
        {
            if (_aspectDefinitions != null)
            {
                ((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged += AspectDefinitionsOnCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_aspectDefinitions != null)
            {
                ((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged -= AspectDefinitionsOnCollectionChanged;
            }
        }

        private void AspectDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddAspects(e.NewItems.Cast<AspectDefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveAspects(e.OldItems.Cast<AspectDefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Copied to an array because RemoveAspect removes from this list while it is
                    // enumerated, which a List rejects with an exception. After a reset the source
                    // holds its new content, so everything shown is removed and the whole source
                    // is filtered again.
                    RemoveAspects(_addedAspectDefinitions.ToArray());
                    AddAspects(_aspectDefinitions);
                    break;
                case NotifyCollectionChangedAction.Move:
                    // Order is not mirrored in the view, so moves change nothing.
                    break;
                default:
                    // Of the remaining actions only Replace reaches here, and it is reported as
                    // unhandled.
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        #endregion

        private void AddAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
        {
            foreach (AspectDefinitionBase aspectDefinition in aspectDefinitions)
            {
                AddAspect(aspectDefinition);
            }
        }

        private void AddAspect(AspectDefinitionBase aspectDefinition)
        {
            if (IsAllowedAspect(aspectDefinition))
            {
                _addedAspectDefinitions.Add(aspectDefinition);
                View.AddAspect(aspectDefinition);
            }
        }

        private bool IsAllowedAspect(AspectDefinitionBase aspectDefinition)
        {
            bool isCouplingSpecificationAspect = IsCouplingSpecificationAspect(aspectDefinition);
            // Visibility is checked only for definitions whose coupling specification matches.
            return isCouplingSpecificationAspect && IsVisible(aspectDefinition);
        }

        private bool IsCouplingSpecificationAspect(AspectDefinitionBase aspectDefinition)
        {
            return aspectDefinition.CouplingSpecification == _couplingSpecification;
        }

        private static bool IsVisible(AspectDefinitionBase aspectDefinition)
        {
            // Visibility depends on the runtime type of the definition, not on the instance.
            return aspectDefinition.GetType().GetIsVisible();
        }

        private void RemoveAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
        {
            foreach (AspectDefinitionBase aspectDefinition in aspectDefinitions)
            {
                RemoveAspect(aspectDefinition);
            }
        }

        private void RemoveAspect(AspectDefinitionBase aspectDefinition)
        {
            // Uses the same filter as AddAspect, so definitions that were never shown are not
            // removed from the view.
            if (IsAllowedAspect(aspectDefinition))
            {
                _addedAspectDefinitions.Remove(aspectDefinition);
                View.RemoveAspect(aspectDefinition);
            }
        }

        #region Destruction

        protected override void Dispose(bool disposing)
        {
            // The base is disposed on every call; the flag below limits the unsubscription to the
            // first disposing call.
            base.Dispose(disposing);

            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Throws unless exactly one shown aspect definition has the applied aspect's definition
        /// id. A template aspect cannot stay overridden when custom data is not allowed and it has a
        /// template to use.
        /// </summary>
        public void CheckAndAdjustAppliedAspect(AppliedAspectBase appliedAspect)
        {
            AspectDefinitionBase aspectDefinition = _addedAspectDefinitions.Single(def => def.TypeId == appliedAspect.DefinitionId);
            // Example: a template definition, custom data not allowed, and an overridden applied
            // aspect with a template set means the aspect goes back to using the template; if any
            // of the four conditions fails, the aspect is left as it is.
            if (aspectDefinition.IsTemplate && !_allowCustomData && appliedAspect.IsOverridden && appliedAspect.Template != null)
            {
                appliedAspect.IsOverridden = false;
            }
        }
    }
}
