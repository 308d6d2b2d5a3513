/*
 * Registers ResourceA as a project-level aspect marked as a template. It supplies a new empty
 * ResourceA and a ResourceAControl to edit it.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ResourceADefinition : AspectDefinition<ResourceA>
    {
        public override Guid TypeId => new Guid("43366A90-EA06-48C1-9250-E88AA0E2745C");

        public override string Caption => "Resource A data";

        /// <summary>
        /// Unlike ProjectDataADefinition, this aspect reports itself as a template.
        /// </summary>
        public override bool IsTemplate => true;

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        protected override ResourceA CreateTypedAspectData()
        {
            return new ResourceA();
        }

        public override IDataView CreateControl()
        {
            return new ResourceAControl();
        }
    }
}
