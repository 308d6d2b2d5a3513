/*
 * Roof forms from flat to four-sided slanting, converted through LocalizedEnumConverter; values
 * follow declaration order, so inserting a member renumbers those after it.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum RoofType
    {
        FlatRoof,
        SingleSlantingRoof,
        DoubleSlantingRoof,
        AsymmetricalSlantingRoof,
        ThreeSidedSlantingRoof,
        FourSidedSlantingRoof
    }
}
