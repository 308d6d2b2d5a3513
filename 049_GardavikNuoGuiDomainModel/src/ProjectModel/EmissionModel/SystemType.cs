using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>Indicates what type of the system.</summary>
    public enum SystemType
    {
        /// <summary>Heating</summary>
        Heating,
        /// <summary>Cooling</summary>
        Cooling,
        /// <summary>For heating or/and cooling</summary>
        HeatingOrAndCooling
    }
}
