/*
 * Places a biomass device Inside (0) or Outside (1). The default is Inside.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BiomassPositionType : int
    {
        Inside = 0,
        Outside = 1,
    }
}
