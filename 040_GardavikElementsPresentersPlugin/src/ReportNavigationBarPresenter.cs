/*
 * Navigation bar presenter for report definitions, overriding the NavigationBarPresenter hooks:
 * each report is keyed by its type id string, captioned with its own caption, placed under the
 * Results workflow step at indent level 1. ActivateDefinition publishes ReportActivatedEvent with
 * the chosen definition. After InitView it also listens for ModuleChildViewActivatedEvent and,
 * when a report child view is activated, activates the item with the matching key in the bar.
 * Dispose removes that subscription.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class ReportNavigationBarPresenter : NavigationBarPresenter<ReportDefinitionBase>
	{
		#region Fields

		private readonly EventAggregator _eventAggregator;

		private bool _disposed;

		#endregion

		#region Constructors

		public ReportNavigationBarPresenter(INavigationBarView view, EventAggregator eventAggregator, ReadOnlyObservableCollection<ReportDefinitionBase> reportDefinitions)
			: base(view, reportDefinitions)
		{
			_eventAggregator = eventAggregator;
		}

		#endregion

		#region Public methods

		public override void InitView()
		{
			base.InitView();

			// Subscribes only after the base initialization has run.
			SubscribeToExternalInstanceEvents();
		}

		#endregion

		#region Protected methods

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

		#endregion

		#region Private methods

		private void SubscribeToExternalInstanceEvents()
		{
			// With no aggregator there is no subscription, and unsubscribing below is skipped the
			// same way.
			if (_eventAggregator != null)
				_eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Subscribe(HandleChildViewActivatedEvent);
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_eventAggregator != null)
				_eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Unsubscribe(HandleChildViewActivatedEvent);
		}

		/// <summary>
		/// Ignores other child view types and definition ids not found among the definitions. For
		/// example, a Report event whose DefinitionId equals a definition's TypeId calls
		/// View.Activate with that TypeId's string.
		/// </summary>
		internal void HandleChildViewActivatedEvent(ModuleChildViewEventArgs moduleChildViewEventArgs)
		{
			if (moduleChildViewEventArgs.ChildViewType == ChildViewType.Report)
			{
				var reportDefinition = Definitions.FirstOrDefault(def => def.TypeId == moduleChildViewEventArgs.DefinitionId);
				if (reportDefinition != null)
				{
					string key;
					if (TryGetKey(reportDefinition, out key))
						View.Activate(key);
				}
			}
		}

		#endregion

		#region Abstract methods

		protected override int IndentLevel
		{
			get { return 1; }
		}

		protected override internal bool TryGetKey(ReportDefinitionBase definition, out string key)
		{
			if (definition == null)
			{
				throw new ArgumentNullException("definition");
			}

			// The same string HandleChildViewActivatedEvent passes to View.Activate, so events and
			// items match on it; a non-null definition always yields a key.
			key = definition.TypeId.ToString();
			return true;
		}

		protected override internal string GetCaption(ReportDefinitionBase definition)
		{
			if (definition == null)
			{
				throw new ArgumentNullException("definition");
			}

			return definition.Caption;
		}

		protected override internal bool TryGetWorkflowStep(ReportDefinitionBase definition, out WorkflowStep workflowStep)
		{
			// Every report sits under Results; the argument is not inspected, so a null definition
			// is accepted here.
			workflowStep = WorkflowStep.Results;
			return true;
		}

		protected override internal void ActivateDefinition(ReportDefinitionBase definition)
		{
			if (definition == null)
			{
				throw new ArgumentNullException("definition");
			}

			// Subscribers receive the definition object itself as the payload.
			_eventAggregator.GetEvent<ReportActivatedEvent>().Publish(definition);
		}
		#endregion
	}
}
