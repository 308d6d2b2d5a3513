/*
 * Three rating bases, 0 to 2. Their names parallel the three biomass bits in EnergyCarrier, but
 * here they are sequential ints, not flags.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BiomassRating : int
    {
        AccordingToActivityDecree = 0,
        AccordingToMinimumQualityAnnexO = 1,
        Other = 2,
    }
}
