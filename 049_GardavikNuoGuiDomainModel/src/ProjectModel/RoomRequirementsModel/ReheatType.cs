using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The way the reheat requirement is defined.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatType
    {
        /// <summary>
        /// Same member names in the same order as ReheatTypeMethod2017, so their values match too.
        /// </summary>
        WizardNonResidentialBuilding,
        WizardResidentialBuilding,
        UserDefined,
    }
}
