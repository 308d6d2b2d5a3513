/*
 * Kinds of residential building; the TypeConverter attribute routes value conversions through
 * LocalizedEnumConverter.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ResidentialType
    {
        SingleFamilyHouse,
        Apartment,
        ApartmentBuilding,
        MobileHome
    }
}
