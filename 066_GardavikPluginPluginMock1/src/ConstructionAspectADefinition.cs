/*
 * Registers construction aspect A: a fixed type id and caption, a template flag,
 * construction-level coupling, and factories for its editing control and an empty data object.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ConstructionAspectADefinition : AspectDefinition<ConstructionAspectAData>
    {
        /// <summary>
        /// A new Guid is built on each read, but always from the same literal, so the id stays
        /// constant.
        /// </summary>
        public override Guid TypeId => new Guid("5B2E1D4F-1A52-4491-92FB-6E31515D4749");

        public override string Caption => "Construction aspect A";

        public override bool IsTemplate => true;

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

        public override IDataView CreateControl()
        {
            return new ConstructionAspectAControl();
        }

        protected override ConstructionAspectAData CreateTypedAspectData()
        {
            return new ConstructionAspectAData();
        }
    }
}
