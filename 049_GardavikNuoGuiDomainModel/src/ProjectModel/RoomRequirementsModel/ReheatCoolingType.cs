using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The cooling during setback before reheating.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatCoolingType
    {
        /// <summary>
        /// LimitedCooling is 0 and is the default value of an uninitialised field.
        /// </summary>
        LimitedCooling,
        FreeCooling,
    }
}
