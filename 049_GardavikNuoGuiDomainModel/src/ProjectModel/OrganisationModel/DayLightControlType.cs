using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The type of daylight control.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DayLightControlType
    {
        /// <summary>
        /// OnlyOn is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        OnlyOn,
        OnAndOff,
    }
}
