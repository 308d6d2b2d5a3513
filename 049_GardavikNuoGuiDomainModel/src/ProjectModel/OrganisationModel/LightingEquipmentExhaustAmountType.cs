/*
 * Lighting exhaust flow rates whose names carry the rate per 100 W of lighting, while their values
 * are only 0 to 3, so the rate cannot be read by casting.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel
{
    /// <summary>
    /// The exhaust flow rate through lighting equipment.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LightingEquipmentExhaustAmountType
    {
        FlowRate20Meter3PerHourPer100Watt,
        FlowRate30Meter3PerHourPer100Watt,
        FlowRate50Meter3PerHourPer100Watt,
        FlowRate100Meter3PerHourPer100Watt,
    }
}
