namespace Gardavik.NuoGui.Presenters.GuiComponents.EpCheckView
{
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  /// <summary>
  /// Contract for the EP check screen.
  /// </summary>
  public interface IEpCheckView : IViewComponentBase
  {
    /// <summary>
    /// This should be set when the calculation fails. Otherwise the input mode(based on licensed calculationmodules) is wrongly determined.
    /// </summary>
    bool ShowCalculationNotSucceeded { set; }
  }
}
