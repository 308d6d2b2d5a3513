using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of an industrial function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedIndustryFunction
    {
        /// <summary>
        /// OtherSpace is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        OtherSpace,
        PollutingActivities,
    }
}
