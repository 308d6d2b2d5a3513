#region using directives

using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.EnumResources;

#endregion

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Marked Flags, so values may combine; No is zero and must be tested by equality, not HasFlag.
    /// </summary>
    [Flags]
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ModuleLicenseType
    {
        No   = 0,   // No license
        Full = 1,   // Full license; full access
        Trial= 2,   // Trial license; partially functionality
    }
}
