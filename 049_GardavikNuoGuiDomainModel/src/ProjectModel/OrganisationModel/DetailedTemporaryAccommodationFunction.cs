using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// Detailed usage of a temporary accommodation function.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum DetailedTemporaryAccommodationFunction
    {
        /// <summary>
        /// Two exclusive choices; the first, being 0, is the default value of an uninitialised
        /// field.
        /// </summary>
        InTemporaryAccommodationBuilding,
        NotInTemporaryAccommodationBuilding,
    }
}
