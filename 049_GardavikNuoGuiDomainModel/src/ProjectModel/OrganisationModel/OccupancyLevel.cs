/*
 * Five occupancy levels, B1 to B5 at values 0 to 4; the narrower OccupancyLevel1ToN enums reuse
 * the same names and values.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The occupancy level.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum OccupancyLevel
    {
        B1,
        B2,
        B3,
        B4,
        B5,
    }
}
