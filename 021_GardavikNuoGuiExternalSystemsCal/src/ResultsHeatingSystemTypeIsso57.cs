/*
 * Lists the heating system kinds that heat-loss results can report. Each kind is tied through its
 * Display attribute to a localised name in PublicResources, and the file holds no other logic.
 */
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public enum ResultsHeatingSystemTypeIsso57
    {
        /// <summary>
        /// Values are implicit and follow declaration order, so None is 0 and is also what any
        /// unassigned field of this type holds; inserting a member shifts every value after it,
        /// e.g. Radiator would move off 1.
        /// </summary>
        [Display(Name = "ResultsHeatingSystemNone", ResourceType = typeof(PublicResources))]
        None,

        [Display(Name = "ResultsHeatingSystemRadiator", ResourceType = typeof(PublicResources))]
        Radiator,

        [Display(Name = "ResultsHeatingSystemRadiantHeatingTube", ResourceType = typeof(PublicResources))]
        RadiantHeatingTube,

        [Display(Name = "ResultsHeatingSystemOpenRadiantHeater", ResourceType = typeof(PublicResources))]
        OpenRadiantHeater,

        [Display(Name = "ResultsHeatingSystemIndirectlyHeatedRadiantPanel", ResourceType = typeof(PublicResources))]
        IndirectlyHeatedRadiantPanel,

        [Display(Name = "ResultsHeatingSystemFloorHeating", ResourceType = typeof(PublicResources))]
        FloorHeating,

        [Display(Name = "ResultsHeatingSystemAirHeatingHighTemperature", ResourceType = typeof(PublicResources))]
        AirHeatingHighTemperature,

        [Display(Name = "ResultsHeatingSystemAirHeatingLowTemperature", ResourceType = typeof(PublicResources))]
        AirHeatingLowTemperature,

        [Display(Name = "ResultsHeatingSystemNotApplicable", ResourceType = typeof(PublicResources))]
        NotApplicable
    }
}
