/*
 * Classifies an image as general, impression, floor plan or front page; conversions go through
 * LocalizedEnumConverter and each TypeName names a resource key.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ImageOrigin
    {
        [TypeName(ResourceNameDefinitions.General)]
        General,
        [TypeName(ResourceNameDefinitions.Impression)]
        Impression,
        [TypeName(ResourceNameDefinitions.FloorPlan)]
        FloorPlan,
        [TypeName(ResourceNameDefinitions.FrontPage)]
        FrontPage
    }
}
