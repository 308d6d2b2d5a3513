namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Exposes information about a construction layer.
    /// </summary>
    [Visible(false)]
    public class ConstructionLayerAspectDefinition : AspectDefinition<ConstructionLayerData>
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
        protected override ConstructionLayerData CreateTypedAspectData() => new ConstructionLayerData();

        /// <summary>
        /// Gets the caption of the definition.
        /// </summary>
        public override string Caption => Resources.ConstructionLayerAspect;

        /// <summary>
        /// Gets the TypeId for the targeted definition.&lt;para /&gt;
        /// A TypeId is a 16-byte GUID that uniquely identifies the target definition&apos;s
        /// type.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("81798D4C-76BA-4D15-B429-3941A76F3C7F");

        /// <summary>
        /// Gets the specification of how coupling works when the definitions coupled to
        /// the one defined in the instance.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.ConstructionLayer);
    }
}
