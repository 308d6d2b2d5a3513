/*
 * Maintains the KPI results of one theme: one calculator per KPI definition, whose results are
 * gathered in a theme result together with per-theme data stored in the active project. Init must
 * be called once with the theme's definitions. It creates and initializes a KPI calculator for
 * each definition, fills the theme result, and then subscribes to project changes. The root
 * calculator later adds and removes definitions through AddKpiResults and RemoveKpiResults, and it
 * checks IsEmpty to decide when to drop the theme. Disposing releases the theme result, every KPI
 * calculator and the subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
	internal class KpiThemeResultCalculator : IDisposable
	{
		#region Fields

		private bool _isInitialized;
		private bool _disposed;
		private Project _activeProject;
		private readonly KpiThemeResult _themeResult;
		private readonly CalculationChangedEvent _calculationChangedEvent;
		private readonly ProjectChangedEvent _projectChangedEvent;
		/// <summary>
		/// Owned list of KPI calculators, kept in the order their results are added to the theme
		/// result; removing one disposes it.
		/// </summary>
		private readonly Collection<KpiResultCalculator> _kpiResultCalculators;

		#endregion //Fields

		#region Constructors

		public KpiThemeResultCalculator(string theme, CalculationChangedEvent calculationChangedEvent, ProjectChangedEvent projectChangedEvent)
		{
			Theme = theme;
			_calculationChangedEvent = calculationChangedEvent;
			_projectChangedEvent = projectChangedEvent;
			_themeResult = new KpiThemeResult(theme);
			_kpiResultCalculators = new Collection<KpiResultCalculator>();
		}

		protected KpiThemeResultCalculator()
		{
			// for mocking
		}

		public void Init(IList<IKpiDefinition> kpiDefinitions, Project initialActiveProject)
		{
			ValidateNonDisposedState();
			if (_isInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			_activeProject = initialActiveProject;

			// The KPI calculators are created first, so UpdateThemeResult can re-add their results
			// after clearing the theme result.
			AddKpiResults(kpiDefinitions);
			UpdateThemeResult();
			SubscribeToExternalInstanceEvents();

			_isInitialized = true;
		}

		#endregion //Constructors

		#region Methods

		private void UpdateThemeResult()
		{
			// Cleared first so the rebuild adds each KPI result once. With no project the KPI
			// results stay out and the theme data is set to null, but the KPI calculators are
			// kept.
			_themeResult.ClearKpiResults();

			if (_activeProject != null)
			{
				_themeResult.ResultData = GetKpiThemeResultData();

				foreach (var kpiResultCalculator in _kpiResultCalculators)
				{
					var kpiResult = kpiResultCalculator.Result;

					_themeResult.AddKpiResult(kpiResult);
				}
			}
			else
			{
				_themeResult.ResultData = null;
			}
		}

		/// <summary>
		/// Returns the project version's stored data for this theme. If none exists, an entry
		/// holding only the theme name is created and added to the project version, so later
		/// lookups find it.
		/// </summary>
		private KpiThemeResultData GetKpiThemeResultData()
		{
			KpiThemeResultData kpiThemeResultData;
			if (!_activeProject.CurrentProjectVersion.TryGetKpiThemeResultData(Theme, out kpiThemeResultData))
			{
				kpiThemeResultData = new KpiThemeResultData { Theme = Theme };
				_activeProject.CurrentProjectVersion.AddKpiThemeResultData(kpiThemeResultData);
			}

			return kpiThemeResultData;
		}

		public KpiThemeResult Result => _themeResult;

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
					if (_themeResult != null)
					{
						_themeResult.Dispose();
					}

					foreach (var calc in _kpiResultCalculators)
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
			_projectChangedEvent.Subscribe(HandleProjectChangedEvent);
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_projectChangedEvent != null)
			{
				_projectChangedEvent.Unsubscribe(HandleProjectChangedEvent);
			}
		}

		private void HandleProjectChangedEvent(ProjectChange projectChange)
		{
			_activeProject = projectChange.NewProject;
			// Each KPI calculator also receives this event and refreshes its own result; this
			// handler only rebuilds the theme data and the result list.
			UpdateThemeResult();
		}

		#endregion //Event subscription

		#region Result management

		public virtual string Theme { get; private set; }

		public virtual void AddKpiResults(IList<IKpiDefinition> kpiDefinitions)
		{
			if (kpiDefinitions == null)
			{
				throw new ArgumentNullException(nameof(kpiDefinitions));
			}

			foreach (var kpiDefinition in kpiDefinitions)
			{
				AddKpiResult(kpiDefinition);
			}
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: The KpiResultCalculator object is added to a collection, of which items are properly disposed when the item is removed or when the KpiThemeResultCalculator is disposed.")]
		private void AddKpiResult(IKpiDefinition kpiDefinition)
		{
			// Each new calculator is initialized with the theme's current project and subscribes
			// to the shared events itself, so it stays current even when added after Init.
			var kpiResultCalc = new KpiResultCalculator(kpiDefinition, _calculationChangedEvent, _projectChangedEvent);
			kpiResultCalc.Init(_activeProject);

			var kpiResult = kpiResultCalc.Result;

			_themeResult.AddKpiResult(kpiResult);
			_kpiResultCalculators.Add(kpiResultCalc);
		}

		public virtual void RemoveKpiResults(IList<IKpiDefinition> kpiDefinitions)
		{
			if (kpiDefinitions == null)
			{
				throw new ArgumentNullException(nameof(kpiDefinitions));
			}

			foreach (var kpiDefinition in kpiDefinitions)
			{
				RemoveKpiResult(kpiDefinition);
			}
		}

		private void RemoveKpiResult(IKpiDefinition kpiDefinition)
		{
			// Matches by definition reference, and Single throws when no calculator or more than
			// one holds that definition. The result is detached before the calculator is disposed.
			var kpiResultCalc = _kpiResultCalculators.Single(res => res.Definition == kpiDefinition);

			var kpiResult = kpiResultCalc.Result;

			_themeResult.RemoveKpiResult(kpiResult);
			_kpiResultCalculators.Remove(kpiResultCalc);
			kpiResultCalc.Dispose();
		}

		/// <summary>
		/// True once the last KPI has been removed; the root calculator then discards this theme.
		/// </summary>
		public virtual bool IsEmpty => !_kpiResultCalculators.Any();

		#endregion //Result management

		#region Properties

		internal Project ActiveProject => _activeProject;

		internal CalculationChangedEvent CalculationChangedEvent => _calculationChangedEvent;

		internal ProjectChangedEvent ProjectChangedEvent => _projectChangedEvent;

		internal bool IsInitialized => _isInitialized;

		internal bool IsDisposed => _disposed;

		internal Collection<KpiResultCalculator> KpiResultCalculators => _kpiResultCalculators;

		#endregion
	}
}
