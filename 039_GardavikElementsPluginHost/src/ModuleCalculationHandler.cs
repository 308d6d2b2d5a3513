/*
 * Starts and tracks calculation processes in response to messages on a shared event aggregator.
 * After Init subscribes, an activation message creates, initialises, records and starts a
 * CalculationProcess for a definition and variant, unless one for the same pair is already
 * recorded. Change messages remove and dispose a recorded process once it reaches a final state.
 * Project-change messages replace the project version that is handed to processes created later.
 * One lock object guards the list of recorded processes, and disposing unsubscribes and then
 * disposes every process still recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Properties = Gardavik.Elements.PluginHost.Properties;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

#pragma warning disable 618

namespace Gardavik.Elements.PluginHost
{
	/// <summary>
	/// Empty subclass used as the key under which activation messages are published and subscribed
	/// on the aggregator.
	/// </summary>
	public class CalculationActivatedEvent : CompositeEvent<CalculationActivation>
	{
	}

	public class ModuleCalculationHandler : IDisposable
	{
		private readonly EventAggregator _eventAggregator;
		private readonly object _lockObject = new object();
		private readonly List<CalculationProcess> _activeCalculations;
		private bool _disposed;
		private bool _isInitialized;
		/// <summary>
		/// Passed to each new process when it is created, so reassigning it later does not change
		/// the value that running processes were given.
		/// </summary>
		private ProjectVersion _projectVersion;

		public ModuleCalculationHandler(EventAggregator eventAggregator, ProjectVersion projectVersion)
		{
			_eventAggregator = eventAggregator;
			_projectVersion = projectVersion;

			lock (_lockObject)
			{
				_activeCalculations = new List<CalculationProcess>();
			}
		}

		/// <summary>
		/// Init may run only once; a second call throws InvalidOperationException, and a call after
		/// Dispose throws ObjectDisposedException.
		/// </summary>
		public void Init()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}

			if (_isInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			SubscribeToExternalInstanceEvents();
			_isInitialized = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (disposing)
			{
				// Unsubscribing first keeps further messages from reaching the handlers while the
				// recorded processes are disposed.
				UnsubscribeFromExternalInstanceEvents();

				lock (_lockObject)
				{
					foreach (CalculationProcess calculationProcess in _activeCalculations)
					{
						calculationProcess.Dispose();
					}
				}
			}

			_disposed = true;
		}

		private void SubscribeToExternalInstanceEvents()
		{
			_eventAggregator.GetEvent<CalculationActivatedEvent>().Subscribe(HandleCalculationActivatedEvent);
			_eventAggregator.GetEvent<CalculationChangedEvent>().Subscribe(HandleCalculationChangedEvent);
			_eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(HandleProjectChangedEvent);
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_eventAggregator == null)
			{
				return;
			}

			_eventAggregator.GetEvent<CalculationActivatedEvent>().Unsubscribe(HandleCalculationActivatedEvent);
			_eventAggregator.GetEvent<CalculationChangedEvent>().Unsubscribe(HandleCalculationChangedEvent);
			_eventAggregator.GetEvent<ProjectChangedEvent>().Unsubscribe(HandleProjectChangedEvent);
		}

		/// <summary>
		/// Declared async void to match the subscription delegate; an exception from the awaited
		/// start is rethrown on the captured context instead of being returned to a caller.
		/// </summary>
		private async void HandleCalculationActivatedEvent(CalculationActivation calculationActivation)
		{
			await StartCalculationAsync(calculationActivation);
		}

		private void HandleCalculationChangedEvent(CalculationChange calculationChange)
		{
			CalculationProcess calculationProcess = calculationChange.Calculation;

			lock (_lockObject)
			{
				// Changes for processes not started here, or already removed, are ignored.
				if (!_activeCalculations.Contains(calculationProcess))
				{
					return;
				}

				switch (calculationChange.ChangeState)
				{
					// Intermediate states keep the process recorded.
					case CalculationChangeState.Active:
					case CalculationChangeState.Calculating:
					case CalculationChangeState.Restricted:
					case CalculationChangeState.Completed:
					case CalculationChangeState.NeverStarted:
					case CalculationChangeState.StartByMaster:
					case CalculationChangeState.Started:
						break;
					// Final states remove the process inside the lock, so TryGetActiveCalculation
					// no longer finds it and a new activation for the same definition and variant
					// can start a fresh process.
					case CalculationChangeState.Success:
					case CalculationChangeState.Error:
					case CalculationChangeState.Faulted:
					case CalculationChangeState.Canceled:
					case CalculationChangeState.Disposed:
						_activeCalculations.Remove(calculationProcess);
						calculationProcess.Dispose();
						break;
					// Any state not listed above throws, using the resource message formatted with
					// the state value.
					default:
						throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.Exception_ValueNotHandled,
							calculationChange.ChangeState));
				}
			}
		}

		private void HandleProjectChangedEvent(ProjectChange projectChange)
		{
			// Becomes null when the change carries no new project.
			_projectVersion = projectChange.NewProject?.CurrentProjectVersion;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The calculation process is stored in _activeCalculations for later reference, and is disposed later, either after the calculation is completed or when the ModuleCalculationHandler instance is disposed.")]
		private async Task StartCalculationAsync(CalculationActivation calculationActivation)
		{
			// Skips activation when a process for the same definition and variant is already
			// recorded.
			if (IsCalculationActive(calculationActivation.CalculationDefinition, calculationActivation.Variant))
			{
				return;
			}

			var calculationProcess = new CalculationProcess(calculationActivation.CalculationDefinition,
				calculationActivation.Variant, _eventAggregator, _projectVersion);

			// The process is initialised before it is recorded and recorded before it starts, so
			// change messages raised during its run find it in the list and can remove it.
			calculationProcess.Init();

			lock (_lockObject)
			{
				_activeCalculations.Add(calculationProcess);
			}

			await calculationProcess.StartCalculationAsync();
		}

		public virtual bool IsCalculationRunning()
		{
			lock (_lockObject)
			{
				// True when at least one recorded process reports IsBusy; false for an empty list.
				return _activeCalculations.Any(x => x.IsBusy);
			}
		}

		private bool IsCalculationActive(CalculationDefinitionBase calculationDefinition, Variant variant)
		{
			CalculationProcess calculationProcess;
			return TryGetActiveCalculation(calculationDefinition, variant, out calculationProcess);
		}

		/// <summary>
		/// Returns the first recorded process whose definition and variant match by the ==
		/// operators of those types; throws ObjectDisposedException after Dispose.
		/// </summary>
		public virtual bool TryGetActiveCalculation(CalculationDefinitionBase calculationDefinition, Variant variant, out CalculationProcess calculationProcess)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}

			lock (_lockObject)
			{
				calculationProcess = _activeCalculations.FirstOrDefault(c => (c.CalculationDefinition == calculationDefinition) &&
				                                                             (c.Variant == variant));
			}

			return calculationProcess != null;
		}
#pragma warning disable 618
		/// <summary>
		/// Exposes the list instance itself, so reads and writes through it are not covered by
		/// _lockObject.
		/// </summary>
		internal List<CalculationProcess> ActiveCalculations => _activeCalculations;
	}
}

#pragma warning restore 618
