/*
 * Unit of a nominal load, Persons or Kg; Persons is 0, the default, and labels come from
 * NominalLoadUnitResource.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum NominalLoadUnit
    {
        [Display(Name = "Persons", ResourceType = typeof(NominalLoadUnitResource))]
        Persons,

        [Display(Name = "Kg", ResourceType = typeof(NominalLoadUnitResource))]
        Kg
    }
}
