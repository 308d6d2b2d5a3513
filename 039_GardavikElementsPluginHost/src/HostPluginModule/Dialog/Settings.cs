namespace Gardavik.Elements.PluginHost.HostPluginModule.Dialog
{
  /// <summary>
  /// Options of one EPA NTA 8800 export, chosen in the <see cref="EpaExportDialog"/>.
  /// </summary>
  public class Settings
  {
    public bool IsAdvancedExport { get; set; }

    /// <summary>
    /// The orientation of the front facade.
    /// </summary>
    public Orientation Orientation { get; set; }
  }
}
