/*
 * Circulation rates for the 2017 method with different steps; OnePerHour is 0 in CirculationRate
 * but 1 here, so converting between the two by integer gives another member.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// The circulation rate for the 2017 method.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum CirculationRateMethod2017
    {
        CalculatedReductionFactor,
        OnePerHour,
        ThreePerHour,
        FivePerHour,
        SevenPerHour,
        TenPerHour,
        FifteenPerHour,
        UserDefinedReductionFactor,
    }
}
