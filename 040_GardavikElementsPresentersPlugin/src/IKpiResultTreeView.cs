/*
 * View contract for a KPI result tree: a fixed root view, theme views created on request, KPI
 * result views created under a theme view, removal of child views, marking the root or a theme as
 * central, and events reporting which theme or KPI view was selected.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IKpiResultTreeView : IView
	{
		#region Properties

		IKpiRootResultView KpiRootView { get; }

		#endregion

		#region Methods

		IKpiThemeResultView GetNewThemeResultView();

		/// <summary>
		/// The theme view passed in is the one the new KPI result view is created under.
		/// </summary>
		IKpiResultView GetNewKpiResultView(IKpiThemeResultView parentView);

		void Remove(IView childView);

		void SetKpiRootResultAsCentralKpi();

		void SetKpiThemeResultAsCentralKpi(IKpiThemeResultView kpiThemeResultView);
		#endregion

		#region Events

		event EventHandler<KpiThemeResultViewEventArgs> KpiThemeResultViewSelected;

		event EventHandler<KpiResultViewEventArgs> KpiResultViewSelected;

		#endregion
	}
}
