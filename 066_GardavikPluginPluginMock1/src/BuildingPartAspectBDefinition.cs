/*
 * Registers building-part aspect B: its own fixed type id and caption, a template flag,
 * building-part coupling, and factories for its editing control and an empty data object.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class BuildingPartAspectBDefinition : AspectDefinition<BuildingPartAspectBData>
    {
        /// <summary>
        /// This id must differ from aspect A's, since the two aspects share the same data shape and
        /// coupling level.
        /// </summary>
        public override Guid TypeId => new Guid("D6678B1B-8C71-417C-9A05-F183ABBC944F");

        public override string Caption => "Building-part aspect B";

        public override bool IsTemplate => true;

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

        public override IDataView CreateControl()
        {
            return new BuildingPartAspectBControl();
        }

        protected override BuildingPartAspectBData CreateTypedAspectData()
        {
            return new BuildingPartAspectBData();
        }
    }
}
