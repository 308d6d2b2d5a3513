using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    /// <summary>
    /// The position of a residence within the building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ResidentialPosition
    {
        /// <summary>In-between position.</summary>
        InBetweenPosition,

        /// <summary>In-between position on top floor.</summary>
        InBetweenPositionOnTopFloor,

        /// <summary>Corner position.</summary>
        CornerPosition,

        /// <summary>Corner position on top floor.</summary>
        CornerPositionOnTopFloor,
    }
}
