/*
 * Holds the period choice for the energy demand display, with captions taken from
 * EnergyDemandResources through Display attributes; the stored values 0 and 1 are explicit.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand
{
    #region enum EnergyDemandType

    public enum EnergyDemandPeriodType
    {
        [Display(Name = "DuringUse", ResourceType = typeof(EnergyDemandResources))]
        DuringUse = 0,

        [Display(Name = "TotalCalculatedPeriod", ResourceType = typeof(EnergyDemandResources))]
        TotalCalculatedPeriod = 1
    }

    #endregion
}
