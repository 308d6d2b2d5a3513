namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.Collections.ObjectModel;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Plugin.Framework;
    using Gardavik.NuoGui.DomainModel.Interfaces;

    /// <summary>
    /// Provides a presenter (in sense of MVP) defining the navigation bar for calculation definitions.
    /// Presents calculation definitions' names in tabs and publishes an event, when the semantic contained within those
    /// tabs change.
    /// </summary>
    public class CalculationNavigationBarPresenter : NavigationBarPresenter<CalculationDefinitionBase>
    {
        #region Fields

        private readonly EventAggregator _eventAggregator;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationNavigationBarPresenter"/> class.
        /// </summary>
        /// <param name="view">The <see cref="INavigationBarView"/>.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="calculationDefinitions">The <see cref="ReadOnlyObservableCollection{T}"/> containing calculation definitions.</param>
        public CalculationNavigationBarPresenter(
            INavigationBarView view, EventAggregator eventAggregator, ReadOnlyObservableCollection<CalculationDefinitionBase> calculationDefinitions)
            : base(view, calculationDefinitions)
        {
            _eventAggregator = eventAggregator;
        }

        #endregion Constructor

        #region NavigationBarPresenter

        #region API for derived classes

        /// <summary>
        /// Trys to get the key for the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> from which to obtain the key.</param>
        /// <param name="key">The key.</param>
        /// <returns><c>true</c> keys exist for argument values, otherwise <c>false</c>.</returns>
        protected internal override bool TryGetKey(CalculationDefinitionBase definition, out string key)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            // The key is just the type id, formatted with the current culture, with no child view
            // type prefix as in the applied aspect bar.
            key = definition.TypeId.ToString();
            return true;
        }

        /// <summary>
        /// Gets a caption for the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> to get the caption for.</param>
        /// <returns>The command caption.</returns>
        protected internal override string GetCaption(CalculationDefinitionBase definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            return definition.Caption;
        }

        /// <summary>
        /// Determines if, the given <see cref="IDefinition"/> is applicable in active <see cref="WorkflowStep"/>.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> which applicable in certain workflow step.</param>
        /// <param name="workflowStep">The <see cref="WorkflowStep"/>.</param>
        /// <returns><c>true</c> if <paramref name="definition"/> is applicable, otherwise <c>false</c>.</returns>
        protected internal override bool TryGetWorkflowStep(CalculationDefinitionBase definition, out WorkflowStep workflowStep)
        {
            // Every calculation definition belongs to the Results step, so this always returns
            // true, even for a null definition.
            workflowStep = WorkflowStep.Results;
            return true;
        }

        /// <summary>
        /// Activates <see cref="IDefinition"/> associated with the argument.
        /// </summary>
        /// <param name="definition">The <see cref="IDefinition"/> to be activated.</param>
        protected internal override void ActivateDefinition(CalculationDefinitionBase definition)
        {
            // Publishing needs a non-null aggregator and passes the definition on unchecked.
            _eventAggregator.GetEvent<CalculationActivatedEvent>().Publish(new CalculationActivation(definition, ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant));
        }

        #endregion API for derived classes
        #endregion NavigationBarPresenter
    }
}
