/*
 * Event arguments wrapping the KPI result view passed with the tree's KpiResultViewSelected event.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
	public class KpiResultViewEventArgs : ViewEventArgs<Plugin.IKpiResultView>
	{
		#region Constructors

		public KpiResultViewEventArgs(IKpiResultView view) : base(view)
		{
		}

		#endregion
	}
}
