/*
 * Option enums for the ATG result display; the period and temperature kinds carry Display
 * attributes whose names are looked up in AtgResources for captions, while the class enum has
 * none.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg
{
    #region enum AtgPeriodType

    public enum AtgPeriodType
    {
        [Display(Name = "CountingHours", ResourceType = typeof(AtgResources))]
        CountingHours = 0,

        [Display(Name = "TotalCalculatedPeriod", ResourceType = typeof(AtgResources))]
        TotalCalculatedPeriod = 1
    }

    #endregion

    #region enum AtgTemperatureClassType

    /// <summary>
    /// Members have no explicit values, so they number from 0 in declaration order, ClassAbHigh 0
    /// through Atg6 11; inserting or reordering members changes the stored numbers.
    /// </summary>
    public enum AtgTemperatureClassType
    {
        ClassAbHigh,
        ClassBcHigh,
        ClassCdHigh,

        ClassAbLow,
        ClassBcLow,
        ClassCdLow,

        Atg1,
        Atg2,
        Atg3,
        Atg4,
        Atg5,
        Atg6
    }

    #endregion

    #region enum AtgTemperatureType

    public enum AtgTemperatureType
    {
        [Display(Name = "AirTemperature", ResourceType = typeof(AtgResources))]
        AirTemperature = 0,

        [Display(Name = "ComfortTemperature", ResourceType = typeof(AtgResources))]
        ComfortTemperature = 1
    }

    #endregion
}
