#region using directives

using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    /// <summary>
    /// Contains references to all currently loaded calculation modules. This interface exposes useful
    /// information about calculation modules so that other modules do not need to reference the actual
    /// instances.
    /// </summary>
    public interface IModuleInfoContainer
    {
        /// <summary>
        /// Returns all modules that are installed including Native modules and External modules
        /// </summary>
        Dictionary<string, string> InstalledModulesForLicenseCheck { get; }

        /// <summary>
        /// Returns whether or not a module with the given licensecode is loaded into this element.
        /// </summary>
        /// <param name="moduleLicenseCode">module license code to look for.</param>
        /// <param name="moduleId"/>
        /// <returns></returns>
        bool TryGetModuleId(string moduleLicenseCode, out Guid moduleId);

        /// <summary>
        /// Returns whether or not a native module of the given type is loaded into this element.
        /// </summary>
        /// <param name="nativeModuleType">Native module type to look for.</param>
        /// <param name="moduleId">moduleId if found</param>
        /// <returns></returns>
        bool TryGetNativeModuleId(CalculationModuleType nativeModuleType, out Guid moduleId);
    }
}
