using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Representation of a habitable space.
    /// </summary>
    public class HabitableSpaceDefinition : GroupDefinitionBase
    {
        /// <inheritdoc />
        public override string Caption => PublicResources.HabitableSpace;

        /// <inheritdoc />
        public override bool CalculatedIsRelevant => false;

        /// <inheritdoc />
        public override Guid TypeId { get; } = new Guid("905F21CF-7D9C-4304-B37D-C31863487416");

        /// <inheritdoc />
        public override CouplingSpecification DataContainerCouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
    }
}
