namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Provides information whether the export was successful, with errors or canceled.
  /// </summary>
  public enum ExportState
  {
    /// <summary>
    /// Export was successful
    /// </summary>
    Success,

    /// <summary>
    /// Errors during export
    /// </summary>
    Error,

    /// <summary>
    /// Export cancelled by user or system
    /// </summary>
    Canceled
  }
}
