namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using ComponentModel.DataAnnotations;
    using Common;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Defines a result with the total report "WO record" text from integrated WOK.
    /// </summary>
    [Visible(false)]
    public abstract class ReportTextResultsDefinitionBase : ResultDefinition<ReportTextResults>
    {
        /// <summary>
        /// Gets the caption of the definition.
        /// </summary>
        public override string Caption => Resources.ReportResultsCaption;

        /// <summary>
        /// Gets the specification of how coupling works when a definition is coupled with other definitions.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// Creates data object.
        /// </summary>
        /// <returns>Data object.</returns>
        protected override object CreateDataInternal() => new ReportTextResults();
    }
}
