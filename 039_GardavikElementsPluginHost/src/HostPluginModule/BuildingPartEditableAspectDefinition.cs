/*
 * Describes the hidden, non-template aspect that attaches BuildingPartEditableData to building
 * parts, coupled at building-part level and identified by a fixed GUID.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;
    using Visibility = ComponentModel.DataAnnotations.VisibleAttribute;

    [Visibility(false)]
    public class BuildingPartEditableAspectDefinition : AspectDefinition<BuildingPartEditableData>
    {
        public override Guid TypeId { get; } = new Guid("DE0A0EE9-B802-4637-BFE5-A4C6A7139523");

        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

        public override bool IsTemplate => false;

        /// <summary>
        /// Each call yields a new data object with no building part bound yet.
        /// </summary>
        protected override BuildingPartEditableData CreateTypedAspectData() => new BuildingPartEditableData();
    }
}
