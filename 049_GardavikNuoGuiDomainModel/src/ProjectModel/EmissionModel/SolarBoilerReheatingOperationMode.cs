using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Defines the mode of operation when the reheating is applied during the whole time instead of night setback only.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarBoilerReheatingOperationMode
    {
        /// <summary>
        /// Reheating always active.
        /// </summary>
        Continuous,

        /// <summary>
        /// Reheating active only at night.
        /// </summary>
        OnlyAtNight,
    }
}
