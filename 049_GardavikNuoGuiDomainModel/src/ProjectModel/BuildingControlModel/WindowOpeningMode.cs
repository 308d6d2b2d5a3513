/*
 * Either a controlled window position, value 0 and the default, or one of five fixed positions.
 * FixedPosition1 to FixedPosition5 have values 1 to 5, so each fixed member's value equals its
 * number.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WindowOpeningMode
    {
        [TypeName(ResourceNameDefinitions.PositionIsControlled)]
        PositionIsControlled,
        [TypeName(ResourceNameDefinitions.FixedPosition1)]
        FixedPosition1,
        [TypeName(ResourceNameDefinitions.FixedPosition2)]
        FixedPosition2,
        [TypeName(ResourceNameDefinitions.FixedPosition3)]
        FixedPosition3,
        [TypeName(ResourceNameDefinitions.FixedPosition4)]
        FixedPosition4,
        [TypeName(ResourceNameDefinitions.FixedPosition5)]
        FixedPosition5
    }
}
