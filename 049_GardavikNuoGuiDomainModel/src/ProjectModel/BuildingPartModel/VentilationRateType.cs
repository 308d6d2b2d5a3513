/*
 * Ventilation strength in ascending order, Weak, Moderate, Strong, with values 0 to 2; Weak is the
 * default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationRateType
    {
        [TypeName(ResourceNameDefinitions.Weak)]
        Weak,
        [TypeName(ResourceNameDefinitions.Moderate)]
        Moderate,
        [TypeName(ResourceNameDefinitions.Strong)]
        Strong
    }
}
