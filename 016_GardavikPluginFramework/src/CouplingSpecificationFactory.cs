using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A factory class that creates concrete instances for the utilised
    /// <see cref="CouplingSpecification"/> implementations.
    /// </summary>
    /// <nuget>
    /// <id>Gardavik.Plugin.Framework</id>
    /// </nuget>
    public static class CouplingSpecificationFactory
    {
        /// <summary>
        /// Creates a <see cref="CouplingSpecification"/> for
        /// <see cref="CouplingLevel.Project"/>,
        /// <see cref="CouplingLevel.Room"/>,
        /// <see cref="CouplingLevel.BuildingPart"/>,
        /// <see cref="CouplingLevel.Construction"/> and
        /// <see cref="CouplingLevel.ConstructionLayer"/>.
        /// </summary>
        /// <param name="couplingLevel">The kind of the coupling level.</param>
        /// <returns>The new instance.</returns>
        public static CouplingSpecification CreateCouplingSpecification(CouplingLevel couplingLevel)
        {
            // Any level is accepted here, including Group; such an instance has no group
            // definition and fails Validate.
            return new CouplingSpecification(couplingLevel);
        }

        /// <summary>
        /// Creates a <see cref="CouplingSpecification"/> for <see cref="CouplingLevel.Group"/>.
        /// </summary>
        /// <param name="groupDefinition">The instance for the utilised <see cref="GroupDefinitionBase"/>.</param>
        /// <returns>The new instance.</returns>
        public static CouplingSpecification CreateCouplingSpecification(GroupDefinitionBase groupDefinition)
        {
            // A null group definition is accepted and only rejected later by Validate.
            return new GroupCouplingSpecification(groupDefinition);
        }

        /// <summary>
        /// Creates a <see cref="GroupCouplingSpecification"/> for
        /// <see cref="CouplingLevel.Project"/>,
        /// <see cref="CouplingLevel.Room"/>,
        /// <see cref="CouplingLevel.BuildingPart"/>,
        /// <see cref="CouplingLevel.Construction"/> and
        /// <see cref="CouplingLevel.ConstructionLayer"/>
        /// or <see cref="CouplingLevel.Group"/>, to be set with <paramref name="groupDefinition"/>.
        /// </summary>
        /// <param name="couplingLevel">The kind of the coupling level.</param>
        /// <param name="groupDefinition">The instance for the utilised <see cref="GroupDefinitionBase"/>.</param>
        /// <returns>The new instance.</returns>
        public static CouplingSpecification CreateCouplingSpecification(CouplingLevel couplingLevel,
            GroupDefinitionBase groupDefinition)
        {
            // Lets callers pass a level from data and still get a group-aware specification;
            // groupDefinition is ignored for non-group levels.
            switch (couplingLevel)
            {
                case CouplingLevel.Project:
                case CouplingLevel.Room:
                case CouplingLevel.BuildingPart:
                case CouplingLevel.Construction:
                case CouplingLevel.ConstructionLayer:
                    return CreateCouplingSpecification(couplingLevel);

                case CouplingLevel.Group:
                    return CreateCouplingSpecification(groupDefinition);

                default:
                    // Values outside the enumeration are rejected immediately rather than at
                    // validation time.
                    throw new ArgumentOutOfRangeException(nameof(couplingLevel), couplingLevel, null);
            }
        }
    }
}
