/*
 * Kind of construction material entry: ordinary material, phase change material or cavity;
 * Material is value 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ConstructionMaterialType
    {
        [TypeName(ResourceNameDefinitions.Material)]
        Material,
        [TypeName(ResourceNameDefinitions.PhaseChangeMaterial)]
        PhaseChangeMaterial,
        [TypeName(ResourceNameDefinitions.Cavity)]
        Cavity
    }
}
