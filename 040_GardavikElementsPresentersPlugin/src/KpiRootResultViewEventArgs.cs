/*
 * Event arguments that carry a KPI root result view and add nothing to the base.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
  public class KpiRootResultViewEventArgs : ViewEventArgs<IKpiRootResultView> 
  {
    public KpiRootResultViewEventArgs(IKpiRootResultView view)
      : base(view)
    {      
    }
  }
}
