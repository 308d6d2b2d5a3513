using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The source of an internal heat gain.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum IhgType
    {
        /// <summary>
        /// Equipment is 0 and is the default value of an uninitialised field of this type.
        /// </summary>
        Equipment,
        Lighting,
        Persons,
    }
}
