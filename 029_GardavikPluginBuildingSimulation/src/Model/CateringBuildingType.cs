/*
 * Lists twelve catering building types, covering cafés, restaurants, hotels, schools, a hospital
 * and offices, and ending with UserDefined. Each is labelled through DisplayAttribute with a
 * resource key. Implicit values run from Cafe at 0 to UserDefined at 11, so inserting or
 * reordering members shifts serialized values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum CateringBuildingType
    {
        /// <summary>
        /// The member is named Cafe but the resource key is Café, so the lookup uses the accented
        /// key exactly as written here.
        /// </summary>
        [Display(Name = "Café", ResourceType = typeof(CateringBuildingTypeResource))]
        Cafe,

        [Display(Name = "SnackBar", ResourceType = typeof(CateringBuildingTypeResource))]
        SnackBar,

        [Display(Name = "LuxeRestaurant", ResourceType = typeof(CateringBuildingTypeResource))]
        LuxeRestaurant,

        [Display(Name = "TraditionalRestaurant", ResourceType = typeof(CateringBuildingTypeResource))]
        TraditionalRestaurant,
        
        [Display(Name = "HolidayHotel", ResourceType = typeof(CateringBuildingTypeResource))]
        HolidayHotel,

        [Display(Name = "LuxeHotel", ResourceType = typeof(CateringBuildingTypeResource))]
        LuxeHotel,

        [Display(Name = "SmallHotel", ResourceType = typeof(CateringBuildingTypeResource))]
        SmallHotel,

        [Display(Name = "ElementarySchool", ResourceType = typeof(CateringBuildingTypeResource))]
        ElementarySchool,

        [Display(Name = "HighSchool", ResourceType = typeof(CateringBuildingTypeResource))]
        HighSchool,

        [Display(Name = "Hospital", ResourceType = typeof(CateringBuildingTypeResource))]
        Hospital,

        [Display(Name = "Office", ResourceType = typeof(CateringBuildingTypeResource))]
        Office,

        /// <summary>
        /// Unlike the other members, UserDefined takes its display name from BuildingTypeResource
        /// under the key UserDefined.
        /// </summary>
        [Display(Name = "UserDefined", ResourceType = typeof(BuildingTypeResource))]
        UserDefined,
    }
}
