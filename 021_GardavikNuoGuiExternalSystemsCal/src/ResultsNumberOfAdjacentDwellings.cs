/*
 * Buckets the count of neighbouring dwellings reported in results, with localised names taken from
 * PublicResources.
 */
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public enum ResultsNumberOfAdjacentDwellings
    {
        /// <summary>
        /// Implicit values run from 0 to 4, so the first four members equal the count they name
        /// (e.g. Two is 2), while FourOrMore (4) stands for every count from four upward.
        /// </summary>
        [Display(Name = "ResultsNumberOfAdjacentDwellingsZero", ResourceType = typeof(PublicResources))]
        Zero,

        [Display(Name = "ResultsNumberOfAdjacentDwellingsOne", ResourceType = typeof(PublicResources))]
        One,

        [Display(Name = "ResultsNumberOfAdjacentDwellingsTwo", ResourceType = typeof(PublicResources))]
        Two,

        [Display(Name = "ResultsNumberOfAdjacentDwellingsThree", ResourceType = typeof(PublicResources))]
        Three,

        [Display(Name = "ResultsNumberOfAdjacentDwellingsFourOrMore", ResourceType = typeof(PublicResources))]
        FourOrMore
    }
}
