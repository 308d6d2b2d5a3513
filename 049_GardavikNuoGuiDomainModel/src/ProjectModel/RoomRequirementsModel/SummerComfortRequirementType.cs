/*
 * Summer comfort requirement kinds converted through LocalizedEnumConverter; TemperatureOverrun is
 * 0 and the default, and values run to PredictedMeanVote at 3.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    /// <summary>
    /// The type of summer comfort requirement.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum SummerComfortRequirementType
    {
        TemperatureOverrun,
        WeighedTemperatureOverrun,
        AdaptiveTemperatureLimits,
        PredictedMeanVote,
    }
}
