/*
 * Declares the hidden aspect that supplies ProjectGeneralData at project coupling level, under a
 * fixed type GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[Visible(false)]
    public class ProjectGeneralAspectDefinition : AspectDefinition<ProjectGeneralData>
    {
        public override Guid TypeId { get; } = new Guid("4E212DFA-040D-4909-9986-616915DE3EBE");
        public override bool IsTemplate => false;
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// Each call returns a new, unbound ProjectGeneralData; its Init binds it later.
        /// </summary>
        protected override ProjectGeneralData CreateTypedAspectData()
        {
            return new ProjectGeneralData();
        }
        
        public override string Caption => Properties.Resources.ProjectGeneralAspect;
    }
}
