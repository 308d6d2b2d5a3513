/*
 * Whether a person count is per square metre or absolute; PersonsPerM2 is 0, while Persons is 1,
 * unlike NominalLoadUnit's Persons at 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum NumberOfPersonsUnit
    {
        [Display(Name = "PersonsPerM2", ResourceType = typeof(NumberOfPersonsUnitResource))]
        PersonsPerM2,

        [Display(Name = "Persons", ResourceType = typeof(NumberOfPersonsUnitResource))]
        Persons,
    }
}
