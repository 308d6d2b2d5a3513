/*
 * Where blinds sit relative to the glazing: outside, between the panes or inside; ExternalBlinds
 * is value 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BlindsPosition
    {
        [TypeName(ResourceNameDefinitions.ExternalBlinds)]
        ExternalBlinds,
        [TypeName(ResourceNameDefinitions.BlindsBetweenPanes)]
        BlindsBetweenPanes,
        [TypeName(ResourceNameDefinitions.InternalBlinds)]
        InternalBlinds
    }
}
