/*
 * Names the heat-loss publications a result can refer to, marked as flags. Each member's display
 * text is fetched from PublicResources by the key given in its Display attribute.
 */
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [System.Flags]
    public enum ResultsIssoPublication
    {
        [Display(Name = "ResultsIssoPublicationIsso51", ResourceType = typeof(PublicResources))]
        Isso51,

        [Display(Name = "ResultsIssoPublicationIsso53", ResourceType = typeof(PublicResources))]
        Isso53,

        [Display(Name = "ResultsIssoPublicationIsso57", ResourceType = typeof(PublicResources))]
        Isso57,

        [Display(Name = "ResultsIssoPublicationIsso57Industry", ResourceType = typeof(PublicResources))]
        Isso57Industry
    }
}
