/*
 * Declares the hidden aspect that supplies BuildingPartData at building-part coupling level, under
 * a fixed type GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Visible(false)]
    public class BuildingPartAspectDefinition : AspectDefinition<BuildingPartData>
    {
        public override Guid TypeId { get; } = new Guid("3164889B-C3F1-42E6-A660-07A4781ADA4C");
        public override bool IsTemplate => false;
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

        /// <summary>
        /// Each call returns a new, unbound BuildingPartData; its Init binds it later.
        /// </summary>
        protected override BuildingPartData CreateTypedAspectData()
        {
            return new BuildingPartData();
        }
        
        public override string Caption => Properties.Resources.BuildingPartAspect;
    }
}
