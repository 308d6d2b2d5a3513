namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
  /// <summary>
  /// The geometry input enum.
  /// </summary>
  public enum GeometryInputMode
  {
    /// <summary>
    /// The graphical.
    /// </summary>
    Graphical,

    /// <summary>
    /// The textual.
    /// </summary>
    Textual
  }
}
