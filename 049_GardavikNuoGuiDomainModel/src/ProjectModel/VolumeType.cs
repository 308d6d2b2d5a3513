/*
 * Dimension basis for room volumes, with the same five members, order and resource keys as
 * LengthType, values 0 to 4, so casting between the two keeps the same basis name. Unlike AreaType
 * it has no facade, heat gain or usage height members.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VolumeType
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
