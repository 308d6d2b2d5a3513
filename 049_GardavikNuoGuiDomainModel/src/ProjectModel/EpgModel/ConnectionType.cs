using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    /// <summary>
    /// The type of the adjacent environment of a construction.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ConnectionType
    {
        /// <summary>Outside air.</summary>
        OutsideAir,

        /// <summary>Basement or floor.</summary>
        BasementOrFloor,

        /// <summary>Crawl space.</summary>
        CrawlSpace,

        /// <summary>Unheated space.</summary>
        UnheatedSpace,
    }
}
