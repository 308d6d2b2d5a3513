/*
 * Roof side variant: default, dormer or window, converted through LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum RoofSideType
    {
        Default,
        Dormer,
        Window
    }
}
