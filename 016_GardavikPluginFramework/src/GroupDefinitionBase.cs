namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for a group definition.
    /// </summary>
    public abstract class GroupDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Gets the coupling specification of the data containers belonging to this group.
        /// </summary>
        public abstract CouplingSpecification DataContainerCouplingSpecification { get; }

        /// <summary>
        /// Gets whether the group is relevant for the calculation.
        /// </summary>
        public abstract bool CalculatedIsRelevant { get; }
    }
}
