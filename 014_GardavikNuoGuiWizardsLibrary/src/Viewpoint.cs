/*
 * Viewing direction, from above or from the side, converted through LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.Wizards.Library
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum Viewpoint
    {
        Top,
        Side
    }
}
