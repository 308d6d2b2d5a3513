/*
 * Place along the front or rear wall: flush left, centered, or flush right.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HorizontalLocation
    {
        Left,
        Center,
        Right
    }
}
