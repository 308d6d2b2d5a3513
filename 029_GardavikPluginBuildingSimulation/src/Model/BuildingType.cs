/*
 * Lists the building types, with display names that DisplayAttribute resolves as keys into
 * BuildingTypeResource. Values are implicit, from Office at 0 to UserDefined at 5, so serialized
 * data depends on member order.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum BuildingType
    {
        [Display(Name = "Office", ResourceType = typeof(BuildingTypeResource))]
        Office,

        [Display(Name = "School", ResourceType = typeof(BuildingTypeResource))]
        School,

        [Display(Name = "Restaurant", ResourceType = typeof(BuildingTypeResource))]
        Restaurant,

        [Display(Name = "Hotel", ResourceType = typeof(BuildingTypeResource))]
        Hotel,

        [Display(Name = "Shop", ResourceType = typeof(BuildingTypeResource))]
        Shop,

        [Display(Name = "UserDefined", ResourceType = typeof(BuildingTypeResource))]
        UserDefined
    }
}
