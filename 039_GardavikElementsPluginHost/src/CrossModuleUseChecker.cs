/*
 * Counts, for each definition type, how many added modules list it among their required external
 * definition types, so callers can ask whether a kind of exposed data is needed by any module.
 * AddDefinitions and RemoveDefinitions must be called as matched pairs for the same module,
 * because both update one shared dictionary and a type is dropped once its count reaches zero.
 * IsUsed maps an ExposedDataType value to its aspect definition base type and looks that type up.
 * UsedExposedDataTypes hands IsUsed to the attribute helper as a callback and returns the value
 * the helper builds.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.HostControlModule;
using Gardavik.Plugin.HostModules.HostEmissionModule;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using Gardavik.Plugin.HostModules.HostRequirementsModule;
using Gardavik.Plugin.HostModules.HostRoomModule;
using Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Elements.PluginHost {
    public class CrossModuleUseChecker {
        /// <summary>
        /// Holds only types whose count is above zero: a type enters at 1 and is removed when it is
        /// decremented to 0.
        /// </summary>
        private readonly Dictionary<Type, int> _definitionUseCounts = new Dictionary<Type, int>();

        public virtual void AddDefinitions(ModuleBase pluginModule) {
            if (pluginModule == null) {
                throw new ArgumentNullException("pluginModule");
            }

            foreach (var requiredExternalDefinitionType in pluginModule.RequiredExternalDefinitionTypes) {
                AddDefinition(requiredExternalDefinitionType);
            }
        }

        /// <summary>
        /// Example: two modules that require the same type leave a count of 2, and a single module
        /// that lists a type twice also adds 2.
        /// </summary>
        private void AddDefinition(Type definitionType) {
            if (_definitionUseCounts.ContainsKey(definitionType)) {
                _definitionUseCounts[definitionType]++;
                return;
            }

            _definitionUseCounts[definitionType] = 1;
        }

        public virtual void RemoveDefinitions(ModuleBase pluginModule) {
            if (pluginModule == null) {
                throw new ArgumentNullException("pluginModule");
            }

            foreach (var requiredExternalDefinitionTypes in pluginModule.RequiredExternalDefinitionTypes) {
                RemoveDefinition(requiredExternalDefinitionTypes);
            }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a type that was never added, so
        /// this relies on the matching AddDefinitions call having run first. With a count of 2, one
        /// removal leaves 1 and the type still counts as used.
        /// </summary>
        private void RemoveDefinition(Type definitionType) {
            if (--_definitionUseCounts[definitionType] <= 0) {
                _definitionUseCounts.Remove(definitionType);
            }
        }

        public virtual bool IsUsed(ExposedDataType exposedDataType) {
            // All does not map to a single type; here it means that any exposed data type is in
            // use.
            if (exposedDataType == ExposedDataType.All) {
                return UsedExposedDataTypes != ExposedDataType.None;
            }
            var definitionType = GetExposedDataType(exposedDataType);
            return IsUsed(definitionType);
        }

        private static Type GetExposedDataType(ExposedDataType exposedDataType) {
            switch (exposedDataType) {
                case ExposedDataType.RoomVentilation:
                    return typeof(RoomVentilationAspectDefinitionBase);
                case ExposedDataType.BuildingPartVentilation:
                    return typeof(BuildingPartVentilationAspectDefinitionBase);
                case ExposedDataType.RoomOrganization:
                    return typeof(RoomOrganizationAspectDefinitionBase);
                case ExposedDataType.RoomRequirements:
                    return typeof(RoomRequirementsAspectDefinitionBase);
                case ExposedDataType.RoomEmission:
                    return typeof(RoomEmissionAspectDefinitionBase);
                case ExposedDataType.BuildingPhotovoltaic:
                    return typeof(BuildingPhotovoltaicAspectDefinitionBase);
                case ExposedDataType.Building:
                    return typeof(BuildingAspectDefinitionBase);
                case ExposedDataType.Room:
                    return typeof(RoomAspectDefinitionBase);
                // None and any other unmapped value throw here; All never arrives because the
                // public IsUsed handles it first.
                default:
                    throw new ArgumentOutOfRangeException("exposedDataType", exposedDataType, null);
            }
        }

        private bool IsUsed(Type definitionType) {
            return definitionType != null && _definitionUseCounts.ContainsKey(definitionType) && _definitionUseCounts[definitionType] > 0;
        }

        public virtual ExposedDataType UsedExposedDataTypes {
            get {
                return ExposedDataUsageAttributeHelper.GetRelevantExposedTypes(IsUsed);
            }
        }
    }
}
