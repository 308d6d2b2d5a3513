using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.EnumResources;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// Representation of the standard Gardavik licenses
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LicenseType
    {
        /// <summary>
        /// All modules are licensed
        /// </summary>
        Gardavik = 1,

        /// <summary>
        /// a.k.a. the Demo license: No modules are licensed (with the exception of NormalModule and BiostatModule).
        /// </summary>
        Demo = 2,

        /// <summary>
        /// The standard license; the only module that is not licensed is the 
        /// monitoring module (MON).
        /// </summary>
        Standard = 3,

        /// <summary>
        /// The Educational license; only a limited amount of modules are licensed
        /// </summary>
        Educational = 4,

        /// <summary>
        /// The Educational license that expires at the end of the year; only a limited amount of modules are licensed
        /// </summary>
        Student = 5,

        /// <summary>
        /// Check the module
        /// </summary>
        Check = 6
    }
}
