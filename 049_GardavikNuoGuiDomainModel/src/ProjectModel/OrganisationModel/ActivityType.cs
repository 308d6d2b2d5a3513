/*
 * Occupant activity choices, converted to and from text through the attached
 * LocalizedEnumConverter; values are implicit, from Resting at 0 up to UserDefined at 8.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The activity of the occupants.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ActivityType
    {
        Resting,
        SittingDeskWork,
        Typing,
        LightActiveSittingWork,
        LightActiveStandingWork,
        ActiveSports,
        HeavySports,
        RgdStandard,
        UserDefined,
    }
}
