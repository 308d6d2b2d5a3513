namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;

    /// <summary>
    /// Specifies an aspect for contact person information.
    /// </summary>
    /// <typeparam name="TData">Type of contact person data.</typeparam>
    [Visible(false)]
    public abstract class ContactPersonAspectDefinition<TData> : AspectDefinition<TData> where TData : ContactPersonData, new()
    {
        /// <summary>
        /// Gets a value indicating whether the defined aspect is, or can be, used as a template aspect.<para />
        /// If <c>True</c> the definition can be selected as a template, but not as a regular aspect in an aspect set.
        /// </summary>
        public override bool IsTemplate => false;

        /// <summary>
        /// Creates the data object specified by the aspect definition.
        /// </summary>
        /// <returns>The created data object specified by the aspect definition.</returns>
        protected override TData CreateTypedAspectData() => new TData();

        /// <summary>
        /// Gets the specification specification of how coupling works when an aspect
        /// specified by this definition is coupled with other aspects.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
    }
}
