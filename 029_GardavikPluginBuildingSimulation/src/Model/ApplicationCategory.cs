/*
 * Lists five application categories, whose display names DisplayAttribute looks up in
 * ApplicationCategoryResource under the key given as Name. Members take implicit values 0 to 4, so
 * reordering them changes serialized values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum ApplicationCategory
    {
        [Display(Name = "One", ResourceType = typeof(ApplicationCategoryResource))]
        One,

        [Display(Name = "Two", ResourceType = typeof(ApplicationCategoryResource))]
        Two,

        [Display(Name = "Three", ResourceType = typeof(ApplicationCategoryResource))]
        Three,

        [Display(Name = "Four", ResourceType = typeof(ApplicationCategoryResource))]
        Four,

        [Display(Name = "Five", ResourceType = typeof(ApplicationCategoryResource))]
        Five,
    }
}
