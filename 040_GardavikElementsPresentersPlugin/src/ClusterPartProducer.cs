/*
 * Builds the report part for a cluster definition. CreatePart asks the shared helper for a
 * heading, then gets the cluster body through the overridable CreateClusterPart, which hands the
 * definition, the data container context and the level to the injected ReportPartsCreator. The
 * heading and the body are joined into one part.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Plugin.Framework;

    public class ClusterPartProducer : IReportPartProducer {
        private readonly ReportPartsCreator _reportPartsCreator;

        public ClusterPartProducer(ClusterDefinitionBase clusterDefinition, 
                                   ReportPartsCreator reportPartsCreator,
                                   ReportPartProducerHelper reportPartProducerHelper) {
            ClusterDefinition = clusterDefinition;
            _reportPartsCreator = reportPartsCreator;
            ReportPartProducerHelper = reportPartProducerHelper;
        }

        protected ClusterDefinitionBase ClusterDefinition { get; }
        protected ReportPartProducerHelper ReportPartProducerHelper { get; }

        /// <summary>
        /// Returns null, not a part with only a heading, when the cluster body is null. The heading
        /// is still created first and is then discarded in that case.
        /// </summary>
        public virtual DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level) {
            var heading = ReportPartProducerHelper.CreateHeading(ClusterDefinition, definitionIndex, level);

            var clusterPart = CreateClusterPart(dataContainerContext, level);

            return clusterPart != null ? ReportPartProducerHelper.CombineParts(heading, clusterPart) : null;
        }

        /// <summary>
        /// This method is virtual, so a derived producer can replace how the body is built while
        /// CreatePart keeps the heading and null handling.
        /// </summary>
        internal virtual DocumentPartBase CreateClusterPart(DataContainerContext dataContainerContext, int level) {
            return _reportPartsCreator.CreateClusterPart(ClusterDefinition, dataContainerContext, level);
        }
    }
}
