using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    // dimensions of the surface in case of floors and roofs (largest room-area)
    // dimensions of the facade in case of walls and panels
    public enum AreaType
    {
        /// <summary>
        /// Has the same first five members as LengthType and VolumeType. The others apply to areas
        /// only.
        /// </summary>
        [TypeName(ResourceNameDefinitions.CentreToCentreDimensions)]
        CentreToCentreDimensions,
        [TypeName(ResourceNameDefinitions.InternalDimensionsIncludingPlenum)]
        InternalDimensionsIncludingPlenum,
        [TypeName(ResourceNameDefinitions.InternalDimensionsBelowPlenum)]
        InternalDimensionsBelowPlenum,
        [TypeName(ResourceNameDefinitions.ExternalDimensions)]
        ExternalDimensions,
        [TypeName(ResourceNameDefinitions.VentilationDimensions)]
        VentilationDimensions,
        [TypeName(ResourceNameDefinitions.InternalHeatGainDimensions)]
        InternalHeatGainDimensions,
        [TypeName(ResourceNameDefinitions.FacadeDimensions)]
        FacadeDimensions,
        [TypeName(ResourceNameDefinitions.UsageHeight)]
        UsageHeight
    }
}
