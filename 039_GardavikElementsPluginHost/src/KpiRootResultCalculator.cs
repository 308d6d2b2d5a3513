/*
 * Builds and maintains the top of a KPI result tree: one theme calculator per distinct theme among
 * the KPI definitions in the observed collection, each feeding its theme result into a single root
 * result. Init must be called once. It creates theme calculators for the current definitions,
 * rebuilds the root result, and then subscribes to collection and project changes. Later
 * collection changes create, extend, shrink or discard theme calculators, and a theme calculator
 * is disposed once its last KPI is removed. The calculation event is not handled here; it is
 * passed on to every theme calculator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
	public class KpiRootResultCalculator : IDisposable
	{
		#region Fields

		private bool _isInitialized;
		private Project _activeProject;
		private readonly KpiRootResult _rootResult;
		private readonly ReadOnlyObservableCollection<ResultDefinitionBase> _resultDefinitions;
		private readonly CalculationChangedEvent _calculationChangedEvent;
		private readonly ProjectChangedEvent _projectChangedEvent;
		/// <summary>
		/// Holds at most one calculator per theme; the SingleOrDefault and Single lookups throw if
		/// two ever share a theme.
		/// </summary>
		private readonly Collection<KpiThemeResultCalculator> _themeResultCalculators;
		private bool _disposed;

		#endregion //Fields

		#region Constructors

		public KpiRootResultCalculator(ReadOnlyObservableCollection<ResultDefinitionBase> resultDefinitions, CalculationChangedEvent calculationChangedEvent, ProjectChangedEvent projectChangedEvent)
		{
			_resultDefinitions = resultDefinitions;
			_calculationChangedEvent = calculationChangedEvent;
			_projectChangedEvent = projectChangedEvent;
			_rootResult = new KpiRootResult();
			_themeResultCalculators = new Collection<KpiThemeResultCalculator>();
		}

		protected KpiRootResultCalculator()
		{
			// for mocking
		}

		public void Init(Project initialActiveProject)
		{
			ValidateNonDisposedState();
			if (_isInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			_activeProject = initialActiveProject;

			AddThemeResults();
			// AddThemeResults has already attached each new theme result. UpdateRootResult clears
			// the root and re-adds from the calculator list, so each theme appears once, or none
			// appear when there is no project.
			UpdateRootResult();
			SubscribeToExternalInstanceEvents();

			_isInitialized = true;
		}

		#endregion //Constructors

		#region Methods

		private void UpdateRootResult()
		{
			// Rebuilt from the calculator list each time. With a null project the root holds no
			// theme results, while the calculators stay alive for the next project.
			_rootResult.ClearThemeResults();
			if (_activeProject != null)
			{
				foreach (var themeResultCalculator in _themeResultCalculators)
				{
					var themeResult = themeResultCalculator.Result;
					_rootResult.AddThemeResult(themeResult);
				}
			}
		}

		public KpiRootResult Result => _rootResult;

		#endregion //Methods

		#region IDisposable implementation

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_rootResult != null)
					{
						_rootResult.Dispose();
					}
					// Child calculators are disposed after the root result; each of them
					// unsubscribes its own handlers.
					foreach (var calc in _themeResultCalculators)
					{
						calc.Dispose();
					}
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
			// Note: We don't track changes to the individual ResultDefinition objects, because
			// there is no event for this. We assume that the module is initialized ONCE at the
			// start-up of the Plugin-Host, so there is no need to track changes to the 
			// ResultDefinition objects
			if (_resultDefinitions != null)
			{
				((INotifyCollectionChanged)_resultDefinitions).CollectionChanged += KpiRootResultOnCollectionChanged;
			}

			if (_projectChangedEvent != null)
			{
				_projectChangedEvent.Subscribe(HandleProjectChangedEvent);
			}
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_resultDefinitions != null)
			{
				((INotifyCollectionChanged)_resultDefinitions).CollectionChanged -= KpiRootResultOnCollectionChanged;
			}

			if (_projectChangedEvent != null)
			{
				_projectChangedEvent.Unsubscribe(HandleProjectChangedEvent);
			}
		}

		private void KpiRootResultOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// OfType drops result definitions that are not KPI definitions, so only KPI entries
			// are acted on. A replace removes the old items before adding the new ones, while a
			// reset discards every theme calculator and rebuilds from the whole collection.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					AddThemeResults(e.NewItems.OfType<IKpiDefinition>());
					break;
				case NotifyCollectionChangedAction.Remove:
					RemoveThemeResults(e.OldItems.OfType<IKpiDefinition>());
					break;
				case NotifyCollectionChangedAction.Replace:
					RemoveThemeResults(e.OldItems.OfType<IKpiDefinition>());
					AddThemeResults(e.NewItems.OfType<IKpiDefinition>());
					break;
				case NotifyCollectionChangedAction.Reset:
					RemoveAllThemeResults();
					AddThemeResults(_resultDefinitions.OfType<IKpiDefinition>());
					break;
				case NotifyCollectionChangedAction.Move:
					// ResultDefinitions are never moved, so there is no action
					break;
				default:
					throw new InvalidOperationException(
						string.Format(System.Globalization.CultureInfo.InvariantCulture,
							Properties.Resources.ListChanged_ListChangeTypeNotSupported, e.Action));
			}
		}

		private void HandleProjectChangedEvent(ProjectChange projectChange)
		{
			// Each theme calculator also receives this event and updates its own result; this
			// handler only refreshes which theme results the root holds.
			_activeProject = projectChange.NewProject;
			UpdateRootResult();
		}

		#endregion //Event subscription

		#region Result management

		private void AddThemeResults() => AddThemeResults(_resultDefinitions.OfType<IKpiDefinition>());

		private void AddThemeResults(IEnumerable<IKpiDefinition> kpiDefinitions)
		{
			// Example: adding A and B with theme X and C with theme Y forms two groups. If a
			// calculator for X exists, A and B are added to it, and a new calculator is created
			// and initialized for Y with C.
			foreach (var themeGroup in kpiDefinitions.GroupBy(def => def.Theme))
			{
				var themeResultCalc = _themeResultCalculators.SingleOrDefault(c => c.Theme == themeGroup.Key);

				if (themeResultCalc == null)
				{
					AddThemeResult(themeGroup);
				}
				else
				{
					//and add it to it
					themeResultCalc.AddKpiResults(themeGroup.ToList());
				}
			}
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: The KpiThemeResult object is added to a collection, of which items are properly disposed when the item is removed or when the KpiRootResult is disposed.")]
		private void AddThemeResult(IGrouping<string, IKpiDefinition> themeGroup)
		{
			// The calculator is initialized with the current project before its result is
			// attached, so the root receives an already filled theme result.
			var themeResultCalc = new KpiThemeResultCalculator(themeGroup.Key, _calculationChangedEvent, _projectChangedEvent);
			themeResultCalc.Init(themeGroup.ToList(), _activeProject);

			var kpiThemeResult = themeResultCalc.Result;

			_rootResult.AddThemeResult(kpiThemeResult);
			_themeResultCalculators.Add(themeResultCalc);
		}

		private void RemoveThemeResults(IEnumerable<IKpiDefinition> definitions)
		{
			foreach (var themeGroup in definitions.GroupBy(def => def.Theme))
			{
				// Single throws if no calculator exists for the removed definitions' theme. If the
				// removal empties that calculator, its result is taken out of the root, and the
				// calculator is dropped from the list and disposed; otherwise it keeps its
				// remaining KPIs.
				var themeResultCalc = _themeResultCalculators.Single(c => c.Theme == themeGroup.Key);

				themeResultCalc.RemoveKpiResults(themeGroup.ToList());

				if (themeResultCalc.IsEmpty)
				{
					var themeResult = themeResultCalc.Result;

					_rootResult.RemoveThemeResult(themeResult);
					_themeResultCalculators.Remove(themeResultCalc);
					themeResultCalc.Dispose();
				}
			}
		}

		private void RemoveAllThemeResults()
		{
			// Every theme calculator is disposed before the list and the root are cleared, so none
			// stays subscribed after a reset.
			foreach (var themeResultCalc in _themeResultCalculators)
			{
				themeResultCalc.Dispose();
			}
			_themeResultCalculators.Clear();
			_rootResult.ClearThemeResults();
		}

		#endregion

		#region Properties

		internal Project ActiveProject => _activeProject;

		internal ReadOnlyObservableCollection<ResultDefinitionBase> ResultDefinitions => _resultDefinitions;

		internal CalculationChangedEvent CalculationChangedEvent => _calculationChangedEvent;

		internal ProjectChangedEvent ProjectChangedEvent => _projectChangedEvent;

		internal bool IsInitialized => _isInitialized;

		internal bool IsDisposed => _disposed;

		internal Collection<KpiThemeResultCalculator> ThemeResultCalculators => _themeResultCalculators;

		#endregion
	};
}
