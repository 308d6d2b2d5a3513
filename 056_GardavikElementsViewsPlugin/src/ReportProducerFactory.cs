namespace Gardavik.Elements.Views.Plugin
{
    using Gardavik.Elements.PluginHost;

    /// <summary>
    /// Creates a final report producer.
    /// </summary>
    public class ReportProducerFactory : IReportProducerFactory
    {
        /// <summary>
        /// Creates a formatted report producer.
        /// </summary>
        /// <returns>A formatted report producer</returns>
        public IFormattedReportProducer CreateFormattedReportProducer()
        {
            // Each call returns a new producer, so callers never share producer state.
            return new FormattedReportProducer();
        }
    }
}
