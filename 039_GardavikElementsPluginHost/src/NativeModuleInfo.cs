/*
 * Module info for native modules, adding a native CalculationModuleType and a license code to the
 * base id, type and display name.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Plugin.Host;
using System;

namespace Gardavik.Elements.PluginHost
{
    public class NativeModuleInfo : ModuleInfo
    {
        /// <summary>
        /// Validates the type first, then derives the id and display name from it, so the license
        /// code and native type are the only values the caller supplies directly.
        /// </summary>
        public static NativeModuleInfo Create(Type moduleType, CalculationModuleType nativeModuleType, string moduleLicenseCode)
        {
            ValidateModuleType(moduleType);

            Guid id = GetModuleId(moduleType);
            string text = GetModuleDisplayName(moduleType);

            return new NativeModuleInfo(id, moduleType, text, nativeModuleType, moduleLicenseCode);
        }

        protected internal NativeModuleInfo(Guid id, Type moduleType, string displayName, CalculationModuleType nativeModuleType, string moduleLicenseCode)
            : base(id, moduleType, displayName)
        {
            ModuleLicenseCode = moduleLicenseCode;
            NativeModuleType = nativeModuleType;
        }

        public CalculationModuleType NativeModuleType { get; }

        public string ModuleLicenseCode { get; }
    }
}
