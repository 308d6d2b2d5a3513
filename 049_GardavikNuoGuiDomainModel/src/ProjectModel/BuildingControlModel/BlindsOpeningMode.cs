/*
 * How blinds are operated: always open, always closed or controlled by irradiance; AlwaysOpen is
 * value 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BlindsOpeningMode
    {
        [TypeName(ResourceNameDefinitions.AlwaysOpen)]
        AlwaysOpen,
        [TypeName(ResourceNameDefinitions.AlwaysClosed)]
        AlwaysClosed,
        [TypeName(ResourceNameDefinitions.IrradianceControlled)]
        IrradianceControlled
    }
}
