using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The thermal mass of the building.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildingMassType
    {
        /// <summary>
        /// Light is 0 and is the default value; the members run from lightest to heaviest.
        /// </summary>
        Light,
        Medium,
        Heavy,
    }
}
