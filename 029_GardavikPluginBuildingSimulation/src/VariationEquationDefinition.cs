/*
 * Declares the VariationEquation aspect with a caption, a constant type id and project-level
 * coupling. Besides creating its data object, this definition also supplies its own view control.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System;
    using ViewControl;
    using Model;
    using Aspects.Model;
    using Gardavik.Plugin.Framework;

    public class VariationEquationDefinition : AspectDefinition<VariationEquation>
    {
        public override string Caption
        {
            get
            {
                return VariationEquationResource.VariationEquation;
            }
        }

        public override bool IsTemplate
        {
            get
            {
                return false;
            }
        }

        public override Guid TypeId { get; } = new Guid("5F91B611-1432-4404-9FA4-96A8A1BDB198");

        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);

        /// <summary>
        /// A new VariationEquationControl is created on each call, so every view gets its own
        /// control instance.
        /// </summary>
        public override IDataView CreateControl()
        {
            return new VariationEquationControl();
        }

        protected override VariationEquation CreateTypedAspectData()
        {
            return new VariationEquation();
        }
    }
}
