using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The location of a storage tank. This indicates the location where the <see cref="SolarBoiler"/> is placed.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum StorageTankLocation
    {
        /// <summary>
        /// Outside: a null contribution, assuming all heat loss is lost to outside air.
        /// </summary>
        Outside,

        /// <summary>
        /// Unheated space: 50% of total heat loss contributes to space heating. A default space temperature of 10 C
        /// is assumed (representing a typical utility room temperature).
        /// </summary>
        UnheatedSpace,

        /// <summary>
        /// Heated space: the full heat loss contributes to space heating. A default space temperature of 20 C is
        /// assumed (representing a typical short span heated utility space temperature).
        /// </summary>
        HeatedSpace,
    }
}
