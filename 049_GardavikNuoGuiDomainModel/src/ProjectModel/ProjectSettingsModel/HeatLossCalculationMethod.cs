using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    /// <summary>
    /// The method of the heat loss calculation.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HeatLossCalculationMethod
    {
        /// <summary>
        /// Values are explicit and not in year order, so new methods need a new number rather than
        /// a position.
        /// </summary>
        Method2017 = 0,
        Method2012 = 1,
        Method2023 = 2,
    }
}
