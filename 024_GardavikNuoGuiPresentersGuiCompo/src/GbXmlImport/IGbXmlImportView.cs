namespace Gardavik.NuoGui.Presenters.GuiComponents.GbXmlImport
{
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  /// <summary>
  /// Contract for the gbXML import screen, which shows progress while importing.
  /// </summary>
  public interface IGbXmlImportView : IViewBase
  {
    /// <summary>
    /// Update the progressbar indication.
    /// </summary>
    /// <param name="caption">The caption.</param>
    /// <param name="percentage">The percentage 0 to 100.</param>
    void UpdateProgressBar( string caption, int percentage );
  }
}
