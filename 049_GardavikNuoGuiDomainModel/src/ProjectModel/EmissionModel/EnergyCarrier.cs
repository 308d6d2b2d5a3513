/*
 * Bit flags from 0x001 to 0x200, one bit per carrier, that combine with `|`; for example,
 * Electricity | Gas is 0x003. There is no zero member, so default(EnergyCarrier) has no name.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Flags]
    public enum EnergyCarrier : int
    {
        Electricity = 0x00001,
        Gas = 0x00002,
        Oil = 0x00004,
        BiomassActivityDecree = 0x00008,
        BiomassAnnexO = 0x00010,
        Heat = 0x00020,
        Cold = 0x00040,
        BiomassOther = 0x00080,
        Solar = 0x00100,
        Wind = 0x00200
    }
}
