/*
 * Covering class: stony, stony with an insulation covering, or not stony; Stony is value 0 and so
 * the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum CoveringType
    {
        [TypeName(ResourceNameDefinitions.Stony)]
        Stony,
        [TypeName(ResourceNameDefinitions.StonyWithInsulationCovering)]
        StonyWithInsulationCovering,
        [TypeName(ResourceNameDefinitions.NotStony)]
        NotStony
    }
}
