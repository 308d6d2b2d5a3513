using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Defines the calculation method for a <see cref="SolarBoiler"/>. Specifies which input fields are displayed in the
    /// UI and how the solar energy generated is calculated.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SolarBoilerCalculationMethod
    {
        /// <summary>
        /// Method A: calculation based on the heat loss coefficient of the storage tank, a multiplication factor and 
        /// a W-value of a heat collector.
        /// </summary>
        MethodA,

        /// <summary>
        /// Method B: calculation based on a quadratic efficiency curve of a heat collector.
        /// </summary>
        MethodB,
    }
}
