/*
 * How a window depth is set: None, taken from the geometry, or user defined; None is value 0 and
 * so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WindowDepthType
    {
        [TypeName(ResourceNameDefinitions.None)]
        None,
        [TypeName(ResourceNameDefinitions.AccordingToGeometry)]
        AccordingToGeometry,
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined
    }
}
