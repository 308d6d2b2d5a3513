/*
 * Adaptive temperature limit methodologies with explicit values 0 to 4, given display text through
 * Display attributes that read from PublicResources rather than through a TypeConverter.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The calculation methodology for adaptive temperature limits.
    /// </summary>
    public enum AtgCalculationMethodologyType
    {
        /// <summary>
        /// Each Display Name is the key of a PublicResources entry and matches its member name, so
        /// renaming a member calls for a matching resource.
        /// </summary>
        [Display(Name = "Isso74", ResourceType = typeof(PublicResources))]
        Isso74 = 0,

        [Display(Name = "NenEn15251", ResourceType = typeof(PublicResources))]
        NenEn15251 = 1,

        [Display(Name = "FreshSchools", ResourceType = typeof(PublicResources))]
        FreshSchools = 2,

        [Display(Name = "FreshSchools2015", ResourceType = typeof(PublicResources))]
        FreshSchools2015 = 3,

        [Display(Name = "Netherlands2018", ResourceType = typeof(PublicResources))]
        Netherlands2018 = 4,
    }
}
