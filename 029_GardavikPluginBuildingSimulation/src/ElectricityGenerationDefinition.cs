/*
 * Declares ElectricityGeneration as a non-template aspect coupled at project level. It is
 * identified by a constant Guid, and its caption comes from the resource file.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using Gardavik.Plugin.BuildingSimulation.Model;
    using Gardavik.Plugin.Framework;

    public class ElectricityGenerationDefinition : AspectDefinition<ElectricityGeneration>
    {
        public override string Caption
        {
            get
            {
                return ElectricityGenerationResource.ElectricityGeneration;
            }
        }

        public override bool IsTemplate
        {
            get
            {
                return false;
            }
        }

        public override Guid TypeId { get; } = new Guid("09580250-1278-438f-b302-3a1531319a17");

        /// <summary>
        /// The coupling is built once, when the definition is constructed, and the same object is
        /// returned on every read.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        protected override ElectricityGeneration CreateTypedAspectData()
        {
            return new ElectricityGeneration();
        }
    }
}
