using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The unit of the internal heat gain of persons.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum IhgPowerPersonsUnit
    {
        /// <summary>
        /// The first three members count people while the last two give power, in watts or watts
        /// per square metre.
        /// </summary>
        Persons,
        PersonsPerMeter2,
        Meter2PerPerson,
        Watt,
        WattPerMeter2,
    }
}
