/*
 * Average Rc band of a building: below 2, 2 to 4, 4 to 7, or above 7, in ascending order with
 * values 0 to 3.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AverageRcBuilding
    {
        [TypeName(ResourceNameDefinitions.BelowTwo)]
        BelowTwo,
        [TypeName(ResourceNameDefinitions.BetweenTwoAndFour)]
        BetweenTwoAndFour,
        [TypeName(ResourceNameDefinitions.BetweenFourAndSeven)]
        BetweenFourAndSeven,
        [TypeName(ResourceNameDefinitions.AboveSeven)]
        AboveSeven
    }
}
