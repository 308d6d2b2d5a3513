using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The activity level used for the design temperature.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DesignTemperatureActivityType
    {
        /// <summary>
        /// LowActivity is 0 and the default; the members run from lowest to highest activity.
        /// </summary>
        LowActivity,
        LowActivityWalking,
        MediumActivity,
        HighActivity,
        VeryHighActivity,
    }
}
