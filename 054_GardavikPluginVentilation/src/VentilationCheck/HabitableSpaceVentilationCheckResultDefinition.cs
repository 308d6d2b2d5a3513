using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Representation of the result of the ventilation check for a habitable space.
    /// </summary>
    public class HabitableSpaceVentilationCheckResultDefinition : ResultDefinition<HabitableSpaceVentilationCheck>
    {
        /// <inheritdoc />
        public override Guid TypeId { get; } = new Guid("BB375F27-769D-4484-A17C-1D7750CDC8BA");

        /// <summary>
        /// Creates a new instance of <see cref="HabitableSpaceVentilationCheckResultDefinition"/>.
        /// </summary>
        /// <param name="module">The module which contains this instance</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="module"/> is <see langword="null"/>.</exception>
        public HabitableSpaceVentilationCheckResultDefinition(ModuleBase module)
        {
            // The module is needed to look up the habitable space group definition on which the
            // coupling is based.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // GetOrCreate returns the module's single habitable space definition, which keeps the
            // Single lookups in the module and calculation valid.
            HabitableSpaceDefinition habitableSpaceDefinition = module.GetOrCreateGroupDefinition<HabitableSpaceDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(habitableSpaceDefinition);
        }

        /// <inheritdoc/>
        public override string Caption => PublicResources.HabitableSpaceVentilationCheck;

        /// <inheritdoc/>
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
