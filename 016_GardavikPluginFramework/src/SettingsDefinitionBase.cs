using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for a Gardavik settings definition which is coupled to the project.
    /// </summary>
    public abstract class SettingsDefinitionBase : DataDefinitionBase
    {
        /// <summary>
        /// Returns project-level data container for the assignment of the
        /// data definition within the GARDAVIK_elements file.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
    }
}
