/*
 * Readings come either as an average over several years or year by year; MultipleYearlyAverage is
 * 0, the default.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public enum ReadingsInputType
    {
        [Display(Name = "MultipleYearlyAverage", ResourceType = typeof(ReadingsInputTypeResource))]
        MultipleYearlyAverage,

        [Display(Name = "Annually", ResourceType = typeof(ReadingsInputTypeResource))]
        Annually
    }
}
