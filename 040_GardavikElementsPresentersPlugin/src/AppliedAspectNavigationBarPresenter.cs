namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;

    using Gardavik.Elements.Common;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// Provides a presenter (in sense of MVP) defining the navigation bar for applied aspect definitions.
    /// Presents applied aspects' names in tabs and publishes an event, when the semantic contained within those
    /// tabs change.
    /// </summary>
    public class AppliedAspectNavigationBarPresenter : NavigationBarPresenter<AspectDefinitionBase>
    {
        private readonly EventAggregator _eventAggregator;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AppliedAspectNavigationBarPresenter"/> class.
        /// </summary>
        /// <param name="view">The <see cref="INavigationBarView"/>.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="aspectDefinitions">The <see cref="ReadOnlyObservableCollection{T}"/> containing applied aspect definitions.</param>
        public AppliedAspectNavigationBarPresenter(
            INavigationBarView view, EventAggregator eventAggregator, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
            : base(view, aspectDefinitions)
        {
            _eventAggregator = eventAggregator;
        }

        #endregion Constructor

        /// <summary>
        /// Initializes the presented control and binds it to its data.
        /// </summary>
        public override void InitView()
        {
            // The base class sets itself up first, then the aggregator subscription is added.
            base.InitView();

            SubscribeToExternalInstanceEvents();
        }

        #region IPresenter

        #region IDisposable

        /// <summary>
        /// Determines if, the presenter instance is result of a call to Dispose.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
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

        #endregion IDisposable
        #endregion IPresenter

        #region Internal Implementation

        /// <summary>
        /// Subscribes to the events of external instances.
        /// Needs to be invoked especially in all Initialize methods of the inheritor to get event notification.
        /// </summary>
        private void SubscribeToExternalInstanceEvents()
        {
            // With no aggregator the bar does not follow module activations.
            if (_eventAggregator != null)
            {
                // Subscribe on module child view activator events
                _eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Subscribe(this.HandleChildViewActivatedEvent);
            }
        }

        /// <summary>
        /// Unsubscribes from the events of external instances.
        /// Needs to be invoked especially in all Dispose methods of the inheritor to prevent memory leaks.
        /// </summary>
        private void UnsubscribeFromExternalInstanceEvents()
        {
            if (_eventAggregator != null)
            {
                // Unsubscribe from module child view activator events
                _eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Unsubscribe(this.HandleChildViewActivatedEvent);
            }
        }

        /// <summary>
        /// Handles the <see cref="ModuleChildViewActivatedEvent"/>.
        /// </summary>
        /// <param name="moduleChildViewEventArgs">The <see cref="ModuleChildViewEventArgs"/>.</param>
        internal void HandleChildViewActivatedEvent(ModuleChildViewEventArgs moduleChildViewEventArgs)
        {
            if (ChildViewType.AppliedAspect == moduleChildViewEventArgs.ChildViewType)
            {
                // The event carries a definition type id, which is matched against TypeId; when no
                // applied aspect matches, the event is ignored.
                AspectDefinitionBase aspectDefinition = Definitions.FirstOrDefault(def => def.TypeId == moduleChildViewEventArgs.DefinitionId);

                if (aspectDefinition != null)
                {
                    string key;
                    if (TryGetKey(aspectDefinition, out key))
                    {
                        this.View.Activate(key);
                    }
                }
            }
        }

        /// <summary>
        /// Trys to get the key for the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> from which to obtain the key.</param>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> keys exist for argument values, otherwise <c>false</c>.</returns>
        protected internal override bool TryGetKey(AspectDefinitionBase definition, out string key)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // The key is the child view type followed by the type id, for example
            // "AppliedAspect_5" for TypeId 5 with the default enum formatting;
            // HandleChildViewActivatedEvent depends on this same format to find the tab.
            key = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", ChildViewType.AppliedAspect, definition.TypeId);
            return true;
        }

        /// <summary>
        /// Gets a caption for the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> to get the caption for.</param>
        /// <returns>The command caption.</returns>
        protected internal override string GetCaption(AspectDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.Caption;
        }

        /// <summary>
        /// Gets the <see cref="WorkflowStep"/> for the <see cref="IDefinition"/>.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> for which to get the <see cref="WorkflowStep"/>.</param>
        /// <param name="workflowStep">The <see cref="WorkflowStep"/>.</param>
        /// <exception cref="ArgumentNullException">Is thrown if <paramref name="definition"/> is <c>null</c>.</exception>
        /// <returns><c>true</c> if <paramref name="definition"/> is assigned to an <see cref="WorkflowStep"/>, otherwise <c>false</c>.</returns>
        protected internal override bool TryGetWorkflowStep(AspectDefinitionBase definition, out WorkflowStep workflowStep)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            bool result;
            // Only project coupled aspects get a workflow step, namely ProjectData; every other
            // coupling level reports false and None.
            switch (definition.CouplingSpecification.CouplingLevel)
            {
                case CouplingLevel.Project:
                    result = true;
                    workflowStep = WorkflowStep.ProjectData;
                    break;
                case CouplingLevel.None:
                case CouplingLevel.Group:
                case CouplingLevel.Room:
                case CouplingLevel.BuildingPart:
                case CouplingLevel.Construction:
                case CouplingLevel.ConstructionLayer:
                    result = false;
                    workflowStep = WorkflowStep.None;
                    break;
                // A coupling level added later but not listed here throws rather than being placed
                // silently.
                default:
                    string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, definition.CouplingSpecification.CouplingLevel);
                    throw new InvalidOperationException(message);
            }

            return result;
        }

        /// <summary>
        /// Activates <see cref="IDefinition"/> associated with the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> to be activated.</param>
        protected internal override void ActivateDefinition(AspectDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // There is no null check on the aggregator here, unlike in the subscription methods,
            // so a null aggregator fails at this point.
            this._eventAggregator.GetEvent<AppliedAspectActivatedEvent>().Publish(definition);
        }

        #endregion Internal Implementation
    }
}
