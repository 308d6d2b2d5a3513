/*
 * Event arguments carrying a KPI theme result view plus an IsCentralKpiControl flag. Both are set
 * at construction and cannot change afterwards.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
  public class KpiThemeResultViewEventArgs : ViewEventArgs<IKpiThemeResultView> 
  {
    private readonly bool _isCentralKpiControl;

    public KpiThemeResultViewEventArgs(IKpiThemeResultView view, bool isCentralKpiControl)
      : base(view)
    {
      _isCentralKpiControl = isCentralKpiControl;
    }

    public bool IsCentralKpiControl
    {
      get
      {
        return _isCentralKpiControl;
      }
    }
  }
}
