using System;
using System.Globalization;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Class that specifies the coupling between various objects in GARDAVIK Elements.
    /// </summary>
    /// <nuget>
    /// <id>Gardavik.Plugin.Framework</id>
    /// </nuget>
    public class CouplingSpecification : IEquatable<CouplingSpecification>
    {
        /// <summary>
        /// Internal so instances are created only by the factory, keeping group levels tied to a
        /// group definition.
        /// </summary>
        internal CouplingSpecification(CouplingLevel couplingLevel)
        {
            CouplingLevel = couplingLevel;
        }

        /// <summary>
        /// Gets the coupling level used by this instance.
        /// </summary>
        /// <remarks>
        /// To create an instance of this class for
        /// <see cref="CouplingLevel.Project"/>,
        /// <see cref="CouplingLevel.Room"/>,
        /// <see cref="CouplingLevel.BuildingPart"/>,
        /// <see cref="CouplingLevel.Construction"/> and
        /// <see cref="CouplingLevel.ConstructionLayer"/>,
        /// use the class <see cref="CouplingSpecificationFactory"/>.
        /// </remarks>
        public CouplingLevel CouplingLevel { get; }

        /// <summary>
        /// Checks whether the <see cref="DataDefinitionBase.CouplingSpecification"/> of the specified
        /// <paramref name="dataDefinition"/> is usable together with this specification.
        /// </summary>
        /// <param name="dataDefinition">The <see cref="DataDefinitionBase.CouplingSpecification"/> that shall be checked.</param>
        /// <returns><c>true</c> when the <see cref="CouplingSpecification"/> is usable and valid within this specification; otherwise <c>false</c>.</returns>
        public virtual bool IsUsable(DataDefinitionBase dataDefinition)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException(nameof(dataDefinition));
            }

            // A definition without a specification is never usable; group definitions are only
            // compared beyond the level in the group subclass.
            return dataDefinition.CouplingSpecification != null
                   && dataDefinition.CouplingSpecification.CouplingLevel == CouplingLevel;
        }

        /// <summary>
        /// Validates that this specification is logically consistent.
        /// Throws a <see cref="GardavikException"/> if it isn't.
        /// </summary>
        public virtual void Validate()
        {
            // Group is not listed, so a plain instance with level Group fails; the group subclass
            // overrides this check.
            switch (CouplingLevel)
            {
                case CouplingLevel.Project:
                case CouplingLevel.Room:
                case CouplingLevel.BuildingPart:
                case CouplingLevel.Construction:
                case CouplingLevel.ConstructionLayer:
                    break;

                default:
                    throw new GardavikException(string.Format(CultureInfo.CurrentCulture,
                        Resources.CouplingSpecification_Validate_CouplingLevelNotSupported, CouplingLevel));
            }
        }

        /// <summary>
        /// Tries to get the corresponding <see cref="GroupDefinitionBase"/> from this specification.
        /// This is only possible, as long as the specification shall be coupled with a certain
        /// <see cref="GroupBase"/>.
        /// </summary>
        /// <param name="groupDefinition">The <see cref="GroupDefinitionBase"/> if the method succeeded; otherwise <c>null</c>.</param>
        /// <returns><c>true</c> when the <paramref name="groupDefinition"/> was set; otherwise <c>false</c>.</returns>
        public virtual bool TryGetGroupDefinition(out GroupDefinitionBase? groupDefinition)
        {
            // Non-group specifications never carry a group definition; only the group subclass
            // overrides this.
            groupDefinition = null;
            return false;
        }

        /// <summary>
        /// Checks whether the specified <paramref name="dataContainer"/> fits to this coupling specification.
        /// </summary>
        /// <remarks>
        /// This method is similar to calling <see cref="IsUsable(DataDefinitionBase)"/> for each of the
        /// <see cref="DataDefinitionBase"/> instances within the <see cref="DataContainerBase.DataDefinitions"/>
        /// of the <paramref name="dataContainer"/>.
        /// </remarks>
        /// <param name="dataContainer">The <see cref="DataContainerBase"/> that shall be checked.</param>
        /// <returns><c>true</c> when the <paramref name="dataContainer"/> fits to this coupling specification; otherwise <c>false</c>.</returns>
        public virtual bool IsCorrespondingDataContainer(DataContainerBase dataContainer)
        {
            if (dataContainer is null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // Type checks only; the group subclass overrides this, so Group reaching the default
            // here throws.
            switch (CouplingLevel)
            {
                case CouplingLevel.Project:
                    return dataContainer is ProjectBase;

                case CouplingLevel.Room:
                    return dataContainer is RoomBase;

                case CouplingLevel.BuildingPart:
                    return dataContainer is BuildingPartBase;

                case CouplingLevel.Construction:
                    return dataContainer is ConstructionBase;

                case CouplingLevel.ConstructionLayer:
                    return dataContainer is ConstructionLayerBase;

                default:
                    throw new GardavikException(string.Format(CultureInfo.CurrentCulture,
                        Resources.CouplingSpecification_Validate_CouplingLevelNotSupported, CouplingLevel));
            }
        }

        /// <inheritdoc />
        public bool Equals(CouplingSpecification? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Group definitions take part in equality, so two Group specifications for different
            // groups differ.
            var groupSpec = TryGetGroupDefinition(out var thisDef);
            var otherGroupSpec = other.TryGetGroupDefinition(out var otherDef);

            // If neither side has a group definition, level alone decides equality.
            return CouplingLevel == other.CouplingLevel
                   && groupSpec == otherGroupSpec
                   && (!groupSpec || thisDef == otherDef);
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match is required, so a plain and a group specification are never equal
            // through this overload, although the typed overload does not check types.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CouplingSpecification)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            var groupSpecExists = TryGetGroupDefinition(out var groupDefinition);

            // 397 spreads the level bits before mixing in the group hash; for example Room with no
            // group gives its level value times 397.
            return (((int)CouplingLevel) * 397) ^ (groupSpecExists ? groupDefinition!.GetHashCode() : 0);
        }

        /// <summary>
        /// Compares two <see cref="CouplingSpecification"/> objects.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> when the specified instances are equal; otherwise <c>false</c>.</returns>
        public static bool operator ==(CouplingSpecification left, CouplingSpecification right)
        {
            // object.Equals handles nulls on either side, then calls the overridden Equals.
            return object.Equals(left, right);
        }

        /// <summary>
        /// Compares two <see cref="CouplingSpecification"/> objects.
        /// </summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns><c>true</c> when the specified instances are not equal; otherwise <c>false</c>.</returns>
        public static bool operator !=(CouplingSpecification left, CouplingSpecification right)
        {
            return !object.Equals(left, right);
        }
    }
}
