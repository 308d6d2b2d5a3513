/*
 * Average Rc band combined with a one- or multiple-building count: values 0 to 3 are for one
 * building and 4 to 7 for multiple, each half listing the same four bands in the same order as
 * AverageRcBuilding. So the band index is the value modulo 4:
 * BetweenFourAndSevenForMultipleBuildings is 6, and 6 mod 4 = 2 gives the third band,
 * BetweenFourAndSeven.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum AverageRcBoundaryCondition
    {
        [TypeName(ResourceNameDefinitions.BelowTwoForOneBuilding)]
        BelowTwoForOneBuilding,
        [TypeName(ResourceNameDefinitions.BetweenTwoAndFourForOneBuilding)]
        BetweenTwoAndFourForOneBuilding,
        [TypeName(ResourceNameDefinitions.BetweenFourAndSevenForOneBuilding)]
        BetweenFourAndSevenForOneBuilding,
        [TypeName(ResourceNameDefinitions.AboveSevenForOneBuilding)]
        AboveSevenForOneBuilding,
        [TypeName(ResourceNameDefinitions.BelowTwoForMultipleBuildings)]
        BelowTwoForMultipleBuildings,
        [TypeName(ResourceNameDefinitions.BetweenTwoAndFourForMultipleBuildings)]
        BetweenTwoAndFourForMultipleBuildings,
        [TypeName(ResourceNameDefinitions.BetweenFourAndSevenForMultipleBuildings)]
        BetweenFourAndSevenForMultipleBuildings,
        [TypeName(ResourceNameDefinitions.AboveSevenForMultipleBuildings)]
        AboveSevenForMultipleBuildings
    }
}
