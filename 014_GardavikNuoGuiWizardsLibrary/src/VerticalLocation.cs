/*
 * Place along the left or right wall: at the front, centered, or at the rear.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VerticalLocation
    {
        Front,
        Center,
        Rear
    }
}
