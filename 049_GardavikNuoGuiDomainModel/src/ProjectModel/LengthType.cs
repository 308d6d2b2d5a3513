/*
 * Dimension basis for room lengths, sharing its five members, their order and resource keys with
 * VolumeType and with the first five members of AreaType and PerimeterType, so values 0 to 4
 * denote the same basis in each.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    // dimensions of the room (highest RoomArea / lowest FacadeArea)
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LengthType
    {
        [TypeName(ResourceNameDefinitions.CentreToCentreDimensions)]
        CentreToCentreDimensions,
        [TypeName(ResourceNameDefinitions.InternalDimensionsIncludingPlenum)]
        InternalDimensionsIncludingPlenum,
        [TypeName(ResourceNameDefinitions.InternalDimensionsBelowPlenum)]
        InternalDimensionsBelowPlenum,
        [TypeName(ResourceNameDefinitions.ExternalDimensions)]
        ExternalDimensions,
        [TypeName(ResourceNameDefinitions.VentilationDimensions)]
        VentilationDimensions
    }
}
