using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The reheating option.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarBoilerReheatingType
    {
        /// <summary>
        /// External reheating means a conventional central heating boiler that heats the solar boiler.
        /// </summary>
        External,

        /// <summary>
        /// Internal gas reheating means a reheating that is integrated in the solar boiler and heated by gas.
        /// </summary>
        IntegratedGas,

        /// <summary>
        /// Internal electrical reheating means a reheating that is integrated in the solar boiler and heated
        /// electrically.
        /// </summary>
        IntegratedElectrical,
    }
}
