using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Provides utility methods for coupling specification extensions.
    /// </summary>
    public static class CouplingSpecificationExtensions
    {
        /// <summary>Delegate for controlling how a property level is created.</summary>
        internal static Func<PropertyLevel> PropertyLevelFunc
        {
            // When set, it overrides the level creation for every specification, regardless of
            // which one is passed.
            get;
            set;
        }

        /// <summary>
        /// Creates a coupling specification from a table configuration.
        /// </summary>
        /// <param name="tableConfiguration">The table configuration.</param>
        /// <param name="groupDefinitions">The group definitions.</param>
        /// <returns>An initialized coupling specification.</returns>
        public static CouplingSpecification CreateCouplingSpecification(this TableConfiguration tableConfiguration, IEnumerable<GroupDefinitionBase> groupDefinitions)
        {
            if (tableConfiguration == null)
            {
                throw new ArgumentNullException("tableConfiguration");
            }

            var couplingLevel = tableConfiguration.ContainerLevel.ToCouplingLevel();
            // Group coupling needs the matching group definition; with a null list or no TypeId
            // match, null is handed to the factory.
            if (couplingLevel == CouplingLevel.Group)
            {
                return CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinitions?.FirstOrDefault(gd => gd.TypeId == tableConfiguration.GroupDefinitionId));
            }

            return CouplingSpecificationFactory.CreateCouplingSpecification(couplingLevel);
        }

        /// <summary>Creates the property level.</summary>
        /// <param name="couplingSpecification">The coupling specification.</param>
        /// <returns>The property level for the coupling specification.</returns>
        internal static PropertyLevel CreatePropertyLevel(CouplingSpecification couplingSpecification)
        {
            // The override is checked first, so the group and default branches never run while it
            // is set.
            if (PropertyLevelFunc != null)
            {
                return PropertyLevelFunc();
            }

            // Group specifications get a level bound to their group definition; every other kind
            // is created from its coupling level alone.
            var groupCouplingSpecification = couplingSpecification as GroupCouplingSpecification;
            if (groupCouplingSpecification != null)
            {
                return new GroupPropertyLevel(groupCouplingSpecification.GroupDefinition);
            }

            return new PropertyLevel(couplingSpecification.CouplingLevel);
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <param name="couplingSpecification">The coupling specification.</param>
        /// <returns>The display name for this coupling specification.</returns>
        public static string GetDisplayName(this CouplingSpecification couplingSpecification)
        {
            // A new property level is built on every call of these extensions; nothing is cached.
            return CreatePropertyLevel(couplingSpecification).DisplayName;
        }

        /// <summary>Gets a value indicating whether the tag number is relevant or not.</summary>
        /// <param name="couplingSpecification">The coupling specification.</param>
        /// <returns>true if the tag number is relevant, otherwise false.</returns>
        public static bool GetTagNumberIsRelevant(this CouplingSpecification couplingSpecification)
        {
            return CreatePropertyLevel(couplingSpecification).TagNumberIsRelevant;
        }

        /// <summary>
        /// Gets the data containers.
        /// </summary>
        /// <param name="couplingSpecification">The coupling specification.</param>
        /// <param name="projectVersion">The project version.</param>
        /// <returns>All data containers this coupling specification can accept.</returns>
        public static IEnumerable<IDataContainer> GetDataContainers(this CouplingSpecification couplingSpecification,
            ProjectVersion projectVersion)
        {
            return CreatePropertyLevel(couplingSpecification).GetDataContainers(projectVersion);
        }

        /// <summary>
        /// Determines whether [is corresponding data container] [the specified data container].
        /// </summary>
        /// <param name="couplingSpecification">The coupling specification.</param>
        /// <param name="dataContainer">The data container.</param>
        /// <returns>
        ///   <c>true</c> if [is corresponding data container] [the specified data container]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsCorrespondingDataContainer(this CouplingSpecification couplingSpecification,
            IDataContainer dataContainer)
        {
            return CreatePropertyLevel(couplingSpecification).IsCorrespondingDataContainer(dataContainer);
        }
    }
}
