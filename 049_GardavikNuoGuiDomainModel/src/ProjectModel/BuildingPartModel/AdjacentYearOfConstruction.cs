/*
 * Construction period of a neighbouring building in four ascending periods, values 0 to 3, then
 * PassiveHouse at 4, which names a building kind rather than a period.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AdjacentYearOfConstruction
    {
        [TypeName(ResourceNameDefinitions.Before1975)]
        Before1975,
        [TypeName(ResourceNameDefinitions.From1975To1992)]
        From1975To1992,
        [TypeName(ResourceNameDefinitions.From1992To2014)]
        From1992To2014,
        [TypeName(ResourceNameDefinitions.From2014)]
        From2014,
        [TypeName(ResourceNameDefinitions.PassiveHouse)]
        PassiveHouse
    }
}
