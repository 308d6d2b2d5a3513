using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    /// <summary>
    /// The type of a space.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum EpgSpaceType
    {
        /// <summary>Undefined.</summary>
        Undefined,

        /// <summary>Zone.</summary>
        Zone,

        /// <summary>Unheated space.</summary>
        UnheatedSpace,

        /// <summary>Sunspace.</summary>
        Sunspace,

        /// <summary>Strongly ventilated space.</summary>
        StronglyVentilatedSpace,

        /// <summary>Heated space.</summary>
        HeatedSpace,
    }
}
