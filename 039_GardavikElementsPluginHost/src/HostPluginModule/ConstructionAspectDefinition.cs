namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Exposes information about a construction.
    /// </summary>
    [Visible(false)]
    public class ConstructionAspectDefinition : AspectDefinition<ConstructionData>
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
        protected override ConstructionData CreateTypedAspectData() => new ConstructionData();

        /// <summary>
        /// Gets the caption of the definition.
        /// </summary>
        public override string Caption => Resources.ConstructionAspect;

        /// <summary>
        /// Gets the TypeId for the targeted definition.&lt;para /&gt;
        /// A TypeId is a 16-byte GUID that uniquely identifies the target definition&apos;s
        /// type.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("2C1A25A0-1EAA-4D54-9383-103EFD013D31");

        /// <summary>
        /// Gets the specification of how coupling works when the definitions coupled to
        /// the one defined in the instance.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);
    }
}
