/*
 * Two air change levels converted through LocalizedEnumConverter; Low is 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The air change level.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AirChangeType
    {
        Low,
        High,
    }
}
