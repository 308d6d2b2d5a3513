/*
 * Period and temperature choices for the frequency distribution display, each captioned from
 * FrequencyDistributionResources by its Display attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution
{
    #region enum FrequencyDistributionPeriodType

    public enum FrequencyDistributionPeriodType
    {
        /// <summary>
        /// The caption keys UsagePeriod and TotalPeriod differ from the member names, so renaming a
        /// member leaves its caption unchanged.
        /// </summary>
        [Display(Name = "UsagePeriod", ResourceType = typeof(FrequencyDistributionResources))]
        DuringUse = 0,

        [Display(Name = "TotalPeriod", ResourceType = typeof(FrequencyDistributionResources))]
        TotalCalculatedPeriod = 1
    }

    #endregion

    #region enum FrequencyDistributionTemperatureType

    /// <summary>
    /// No explicit values here, so AirTemperature is 0 and ComfortTemperature is 1 by order.
    /// </summary>
    public enum FrequencyDistributionTemperatureType
    {
        [Display(Name = "AirTemperature", ResourceType = typeof(FrequencyDistributionResources))]
        AirTemperature,

        [Display(Name = "ComfortTemperature", ResourceType = typeof(FrequencyDistributionResources))]
        ComfortTemperature
    }

    #endregion
}
