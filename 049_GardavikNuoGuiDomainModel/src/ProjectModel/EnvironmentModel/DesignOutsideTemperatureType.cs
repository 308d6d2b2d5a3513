using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// The source of the design outside temperature.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DesignOutsideTemperatureType
    {
        /// <summary>NEN 5067.</summary>
        Nen5067 = 1,

        /// <summary>NEN 5060, reference 1.</summary>
        Nen5060RefTo1 = 2,

        /// <summary>NEN 5060, reference 2.</summary>
        Nen5060RefTo2 = 3,

        /// <summary>NEN 5060, reference 5.</summary>
        Nen5060RefTo5 = 4,
    }
}
