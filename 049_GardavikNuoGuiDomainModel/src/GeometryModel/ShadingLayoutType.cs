/*
 * Enum with a single layout, OverhangAndFins, so its default value is also its only named value.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ShadingLayoutType
    {
        [TypeName(ResourceNameDefinitions.OverhangFinsIntegratedSolarPanels)]
        OverhangAndFins,
    }
}
