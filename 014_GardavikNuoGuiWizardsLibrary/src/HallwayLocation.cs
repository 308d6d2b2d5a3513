/*
 * Where a hallway sits across the building; text conversion goes through LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HallwayLocation
    {
        Left,
        Center,
        Right
    }
}
