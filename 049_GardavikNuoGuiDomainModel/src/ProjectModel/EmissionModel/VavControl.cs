using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>Defines which method of control is active.</summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VavControl
    {
        /// <summary>Room temperature feedback regulation.</summary>
        Temperature,

        /// <summary>CO2-concentration driven regulation.</summary>
        CarbonDioxide,

        /// <summary>Both Room-temperature feedback and CO2-driven regulation.</summary>
        TemperatureAndCarbonDioxide
    }
}
