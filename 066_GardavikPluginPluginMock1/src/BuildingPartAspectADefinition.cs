/*
 * Registers building-part aspect A with the framework: a fixed type id and caption, a template
 * flag, building-part coupling, and factories for its editing control and an empty data object.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class BuildingPartAspectADefinition : AspectDefinition<BuildingPartAspectAData>
    {
        /// <summary>
        /// A new Guid is built on each read, but always from the same literal, so the id stays
        /// constant.
        /// </summary>
        public override Guid TypeId => new Guid("DD02D590-E453-4FAD-BF87-139EB3C0659E");

        public override string Caption => "Building-part aspect A";

        public override bool IsTemplate => true;

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);

        public override IDataView CreateControl()
        {
            return new BuildingPartAspectAControl();
        }

        protected override BuildingPartAspectAData CreateTypedAspectData()
        {
            return new BuildingPartAspectAData();
        }
    }
}
