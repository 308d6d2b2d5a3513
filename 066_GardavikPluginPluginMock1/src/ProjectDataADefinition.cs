/*
 * Registers ProjectDataA as a project-level aspect that is not a template. It creates an empty
 * ProjectDataA for new data and a ProjectDataAControl to edit it.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ProjectDataADefinition : AspectDefinition<ProjectDataA>
    {
        public override Guid TypeId => new Guid("41A25D43-9BA4-454F-982F-4771DE759F32");

        public override string Caption => "Project A data (plugin 1)";

        public override bool IsTemplate => false;
        
        /// <summary>
        /// The coupling is built once per definition instance and reused, not recreated on each
        /// read.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// New aspect data starts with a null Text and a Number of 0.
        /// </summary>
        protected override ProjectDataA CreateTypedAspectData()
        {
            return new ProjectDataA();
        }

        public override IDataView CreateControl()
        {
            return new ProjectDataAControl();
        }
    }
}
