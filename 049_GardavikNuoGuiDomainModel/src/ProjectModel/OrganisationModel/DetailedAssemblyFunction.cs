/*
 * Sub-choices for an assembly function, converted through LocalizedEnumConverter; OtherSpace is 0
 * and so is the default value of an unset field.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of an assembly function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedAssemblyFunction
    {
        OtherSpace,
        ChildCare,
        AlcoholUse,
        PollutingActivities,
        WatchingSports,
    }
}
