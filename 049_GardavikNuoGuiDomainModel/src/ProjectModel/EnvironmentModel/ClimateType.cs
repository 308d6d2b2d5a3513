using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// The type of climate.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ClimateType
    {
        /// <summary>Default climate.</summary>
        Default,

        /// <summary>Constant climate.</summary>
        Constant,

        /// <summary>Time dependent climate.</summary>
        TimeDependent,
    }
}
