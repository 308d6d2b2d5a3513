/*
 * Whether window sizes are entered as percentages or as explicit measurements.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WindowInputType
    {
        Percentage,
        Measurements
    }
}
