/*
 * Three choices that together select a load duration curve: the level (Room, Ahu or Building), the
 * installations counted and the system shown. Each member takes its caption from
 * ResultsLoadCurveResources through a Display attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve
{
    #region enum LoadCurveLevelType

    /// <summary>
    /// Values are explicit (0, 1, 2), so stored numbers stay fixed if members are reordered.
    /// </summary>
    public enum ResultsLoadCurveLevelType
    {
        [Display(Name = "Room", ResourceType = typeof(ResultsLoadCurveResources))]
        Room = 0,

        [Display(Name = "Ahu", ResourceType = typeof(ResultsLoadCurveResources))]
        Ahu = 1,

        [Display(Name = "Building", ResourceType = typeof(ResultsLoadCurveResources))]
        Building = 2
    }

    #endregion

    #region enum LoadCurveSystemType

    public enum ResultsLoadCurveInstallationType
    {
        /// <summary>
        /// The caption keys TotalLocal and TotalCentral differ from the member names Local and
        /// Central; only Total matches its key.
        /// </summary>
        [Display(Name = "TotalLocal", ResourceType = typeof(ResultsLoadCurveResources))]
        Local = 0,

        [Display(Name = "TotalCentral", ResourceType = typeof(ResultsLoadCurveResources))]
        Central = 1,

        [Display(Name = "Total", ResourceType = typeof(ResultsLoadCurveResources))]
        Total = 2
    }

    #endregion

    #region enum LoadCurveType

    public enum ResultsLoadCurveSystemType
    {
        [Display(Name = "Heating", ResourceType = typeof(ResultsLoadCurveResources))]
        Heating = 0,

        [Display(Name = "Cooling", ResourceType = typeof(ResultsLoadCurveResources))]
        Cooling = 1,

        [Display(Name = "HeatingAndCooling", ResourceType = typeof(ResultsLoadCurveResources))]
        HeatingAndCooling = 2
    }

    #endregion
}
