/*
 * Two single-storey residential types: SingleFamilyHouse at 0 and MobileHome at 1. An unset field
 * reads as SingleFamilyHouse.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum ResidentialTypeSingleStorey : int
    {
        SingleFamilyHouse = 0,
        MobileHome = 1,
    }
}
