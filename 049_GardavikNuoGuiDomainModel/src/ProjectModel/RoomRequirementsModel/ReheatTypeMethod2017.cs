using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The way the reheat requirement is defined for the 2017 method.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ReheatTypeMethod2017
    {
        /// <summary>
        /// Same member names in the same order as ReheatType, so their values match too.
        /// </summary>
        WizardNonResidentialBuilding,
        WizardResidentialBuilding,
        UserDefined,
    }
}
