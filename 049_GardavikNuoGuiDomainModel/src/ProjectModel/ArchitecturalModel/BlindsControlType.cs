/*
 * Manual or automatic control of blinds, converted through LocalizedEnumConverter with a resource
 * key per member; ManualControl is the default value.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BlindsControlType
    {
        [TypeName(ResourceNameDefinitions.ManualControl)]
        ManualControl,
        [TypeName(ResourceNameDefinitions.AutomaticControl)]
        AutomaticControl
    }
}
