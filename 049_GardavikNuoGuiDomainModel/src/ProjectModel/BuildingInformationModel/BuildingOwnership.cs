/*
 * Ownership of a building: private owner, social housing or private rental; PrivateOwner is value
 * 0 and the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildingOwnership
    {
        [TypeName(ResourceNameDefinitions.PrivateOwner)]
        PrivateOwner,
        [TypeName(ResourceNameDefinitions.SocialHousing)]
        SocialHousing,
        [TypeName(ResourceNameDefinitions.PrivateRental)]
        PrivateRental
    }
}
