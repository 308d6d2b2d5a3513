/*
 * Four fixed flow rate steps of 20, 40, 60 and 80 cubic metres per hour per metre, in ascending
 * order. The underlying values run 0 to 3 and are not the rates themselves.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ClimateWindowAirFlowRate
    {
        [TypeName(ResourceNameDefinitions.TwentyCubicMeterPerHourMeter)]
        TwentyCubicMeterPerHourMeter,
        [TypeName(ResourceNameDefinitions.FortyCubicMeterPerHourMeter)]
        FortyCubicMeterPerHourMeter,
        [TypeName(ResourceNameDefinitions.SixtyCubicMeterPerHourMeter)]
        SixtyCubicMeterPerHourMeter,
        [TypeName(ResourceNameDefinitions.EightyCubicMeterPerHourMeter)]
        EightyCubicMeterPerHourMeter
    }
}
