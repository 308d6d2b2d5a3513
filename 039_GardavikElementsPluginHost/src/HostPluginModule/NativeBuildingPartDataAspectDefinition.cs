/*
 * Registers NativeBuildingPartData as a hidden, non-template aspect coupled at building-part
 * level, creating a fresh instance whenever aspect data is needed.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Visible(false)]
    public class NativeBuildingPartDataAspectDefinition : AspectDefinition<NativeBuildingPartData>
    {
        public override string Caption => Resources.BuildingPartData;
        /// <summary>
        /// Each call returns a new instance whose native fields stay null until Init binds it.
        /// </summary>
        protected override NativeBuildingPartData CreateTypedAspectData()
        {
            return new NativeBuildingPartData();
        }
        public override bool IsTemplate => false;

        public override Guid TypeId { get; } = new Guid("A4319B2F-0DAC-4D93-AFFB-C3C42A63830E"); // Don't change this!
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);
    }
}
