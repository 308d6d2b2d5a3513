/*
 * Tells where the ventilation air in a result comes from, with each option labelled through
 * PublicResources.
 */
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public enum ResultsVentilationOrigin
    {
        [Display(Name = "ResultsVentilationOriginOutside", ResourceType = typeof(PublicResources))]
        Outside,

        [Display(Name = "ResultsVentilationOriginInstallation", ResourceType = typeof(PublicResources))]
        Installation,

        [Display(Name = "ResultsVentilationOriginRoom", ResourceType = typeof(PublicResources))]
        Room,

        /// <summary>
        /// This member carries no Display attribute, so a name lookup through DisplayAttribute
        /// finds nothing for it, unlike the other three.
        /// </summary>
        UserDefinedAirTemperature
    }
}
