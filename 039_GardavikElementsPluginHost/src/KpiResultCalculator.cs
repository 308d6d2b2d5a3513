/*
 * Keeps one KPI result in step with the active project and with calculation events. Init must be
 * called once after construction: it stores the project, fills the result's stored data and data
 * containers, and then subscribes to the shared calculation and project events. A project change
 * swaps the project and rebuilds both values, or clears them when the new project is null. A
 * relevant calculation change refreshes only the data containers. Dispose disposes the result and
 * unsubscribes, and Init then throws ObjectDisposedException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
	internal class KpiResultCalculator : IDisposable
	{
		#region Fields

		private bool _isInitialized;
		private bool _disposed;
		private Project _activeProject;
		/// <summary>
		/// Created once and returned through Result, so consumers keep one instance while its
		/// contents are replaced.
		/// </summary>
		private readonly KpiResult _kpiResult;
		private readonly CalculationChangedEvent _calculationChangedEvent;
		private readonly ProjectChangedEvent _projectChangedEvent;

		#endregion //Fields

		#region Constructors

		public KpiResultCalculator(IKpiDefinition definition, CalculationChangedEvent calculationChangedEvent, ProjectChangedEvent projectChangedEvent)
		{
			Definition = definition;
			_calculationChangedEvent = calculationChangedEvent;
			_projectChangedEvent = projectChangedEvent;
			_kpiResult = new KpiResult(definition);
		}

		protected KpiResultCalculator()
		{
			// for mocking
		}

		public void Init(Project initialActiveProject)
		{
			ValidateNonDisposedState();
			ValidateNonInitializedState();

			_activeProject = initialActiveProject;

			// The result is filled before any handler is attached, and the flag is set only after
			// both steps succeed.
			UpdateKpiResult();
			SubscribeToExternalInstanceEvents();

			_isInitialized = true;
		}

		private void ValidateNonInitializedState()
		{
			if (_isInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}
		}

		#endregion //Constructors

		#region Methods

		private void UpdateKpiResult()
		{
			if (_activeProject != null)
			{
				var dataContainers = DataContainers;

				_kpiResult.ResultData = GetKpiResultData();
				_kpiResult.DataContainers = dataContainers;
			}
			else
			{
				// Without a project both values are cleared rather than left over from the
				// previous project.
				_kpiResult.ResultData = null;
				_kpiResult.DataContainers = null;
			}
		}

		/// <summary>
		/// Evaluated on each access. It gives a new array of the current project version's
		/// containers at the level mapped from the definition's coupling level.
		/// </summary>
		private IDataContainer[] DataContainers => _activeProject.CurrentProjectVersion.GetDataContainers(Definition.CouplingSpecification.CouplingLevel.ToContainerLevel()).ToArray();

		/// <summary>
		/// Returns the project version's stored data for this definition's type id. If none exists,
		/// a new entry holding the definition's default acceptable and excellent values is added to
		/// the project version, so later calls return that same entry.
		/// </summary>
		private KpiResultData GetKpiResultData()
		{
			KpiResultData kpiResultData;
			if (!_activeProject.CurrentProjectVersion.TryGetKpiResultData(Definition.TypeId, out kpiResultData))
			{
				kpiResultData = new KpiResultData
				{
					DefinitionId = Definition.TypeId,
					ValueForKpiMarkAcceptable = Definition.DefaultValueForKpiMarkAcceptable,
					ValueForKpiMarkExcellent = Definition.DefaultValueForKpiMarkExcellent
				};

				_activeProject.CurrentProjectVersion.AddKpiResultData(kpiResultData);
			}

			return kpiResultData;
		}

		public KpiResult Result => _kpiResult;

		#endregion //Methods

		#region IDisposable implementation

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiResult", Justification = "_kpiresult is disposed here, but not recognized by code analysis due to the use of the Elvis operator")]
		protected virtual void Dispose(bool disposing)
		{
			// Once the flag is set, repeated calls do nothing.
			if (!_disposed)
			{
				if (disposing)
				{
					_kpiResult?.Dispose();
					UnsubscribeFromExternalInstanceEvents();
				}
				_disposed = true;
			}
		}

		protected void ValidateNonDisposedState()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}
		}

		#endregion //IDisposable implementation

		#region Event subscription

		private void SubscribeToExternalInstanceEvents()
		{
			_calculationChangedEvent.Subscribe(HandleCalculationChangedEvent);
			_projectChangedEvent.Subscribe(HandleProjectChangedEvent);
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			_calculationChangedEvent?.Unsubscribe(HandleCalculationChangedEvent);
			_projectChangedEvent?.Unsubscribe(HandleProjectChangedEvent);
		}

		private void HandleCalculationChangedEvent(CalculationChange calculationChange)
		{
			if (IsAssociatedCalculation(calculationChange))
			{
				// Only states that may change the data containers refresh them, and the result
				// data is left as is. The other listed states do nothing, and an unlisted state
				// throws with its value in the message.
				switch (calculationChange.ChangeState)
				{
					case CalculationChangeState.CalculationStarted:
					case CalculationChangeState.InProgressCalculationInterrupted:
					case CalculationChangeState.OverflowWarningOccurred:
					case CalculationChangeState.BenchmarkDataLoaded:
						break;
					case CalculationChangeState.VirtualPopulationChanged:
					case CalculationChangeState.IncompleteCalculationDataLoaded:
					case CalculationChangeState.CompleteCalculationDataLoaded:
						_kpiResult.DataContainers = DataContainers;
						break;
					default:
						throw new InvalidOperationException(
							string.Format(CultureInfo.InvariantCulture,
								Properties.Resources.Exception_ValueNotHandled,
								calculationChange.ChangeState));
				}
			}
		}

		/// <summary>
		/// A change without a calculation counts for every KPI. Otherwise it counts only when the
		/// calculation's module lists a result definition with this definition's type id.
		/// </summary>
		private bool IsAssociatedCalculation(CalculationChange calculationChange)
			=> calculationChange.Calculation == null ||
			   calculationChange.Calculation.CalculationDefinition.ContainingModule.ResultDefinitions.Any(rd => rd.TypeId == Definition.TypeId);

		private void HandleProjectChangedEvent(ProjectChange projectChange)
		{
			_activeProject = projectChange.NewProject;
			UpdateKpiResult();
		}

		#endregion //Event subscription

		#region Properties

		public virtual IKpiDefinition Definition { get; }

		internal Project ActiveProject => _activeProject;

		internal CalculationChangedEvent CalculationChangedEvent => _calculationChangedEvent;

		internal ProjectChangedEvent ProjectChangedEvent => _projectChangedEvent;

		internal bool IsInitialized => _isInitialized;

		internal bool IsDisposed => _disposed;

		#endregion
	};
}
