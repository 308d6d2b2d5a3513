using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of a retail function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedRetailFunction
    {
        /// <summary>
        /// OtherSpace is 0, so it is the default value; the other members follow in implicit order.
        /// </summary>
        OtherSpace,
        SpaceForShoppingPublic,
        PollutingActivities,
    }
}
