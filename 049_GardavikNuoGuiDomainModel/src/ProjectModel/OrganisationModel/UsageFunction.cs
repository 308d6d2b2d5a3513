/*
 * Usage functions of a building part, converted through LocalizedEnumConverter, with
 * ResidentialFunction at 0 as the default; several members, such as AssemblyFunction and
 * SportsFunction, have a matching Detailed...Function enum for finer choices.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The usage function of a building part.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum UsageFunction
    {
        ResidentialFunction,
        ResidentialFunctionForElderly,
        OfficeFunction,
        EducationFunction,
        HealthCareFunction,
        RetailFunction,
        AssemblyFunction,
        SportsFunction,
        TemporaryAccommodationFunction,
        DetentionFunction,
        IndustrialFunction,
        OtherFunction,
    }
}
