/*
 * Five window heights from one to three metres in half-metre steps; the underlying values run 0 to
 * 4, so OneMeter is 0 and ThreeMeters is 4, not the heights themselves.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ClimateWindowHeight
    {
        [TypeName(ResourceNameDefinitions.OneMeter)]
        OneMeter,
        [TypeName(ResourceNameDefinitions.OnePointFiveMeters)]
        OnePointFiveMeters,
        [TypeName(ResourceNameDefinitions.TwoMeters)]
        TwoMeters,
        [TypeName(ResourceNameDefinitions.TwoPointFiveMeters)]
        TwoPointFiveMeters,
        [TypeName(ResourceNameDefinitions.ThreeMeters)]
        ThreeMeters
    }
}
