/*
 * Boiler fuel as plain values, Gas at 0 and Oil at 1. In the EnergyCarrier flags, by contrast, Gas
 * is 0x02.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EnergyCarrierBoiler : int
    {
        Gas = 0,
        Oil = 1,
    }
}
