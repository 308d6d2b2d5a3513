namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Creates new Report Producers
  /// </summary>
  public interface IReportProducerFactory
  {
    /// <summary>
    /// Creates a new formatted report producer on each call.
    /// </summary>
    IFormattedReportProducer CreateFormattedReportProducer();
  }
}
