using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The type of internal mass of a room.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum MassFactorType
    {
        /// <summary>
        /// NoInternalMass is 0 and the default; UserDefined is last, so new presets belong before
        /// it.
        /// </summary>
        NoInternalMass,
        TextileShop,
        Supermarket,
        ToolsShop,
        Library,
        OtherShops,
        Archives,
        UserDefined,
    }
}
