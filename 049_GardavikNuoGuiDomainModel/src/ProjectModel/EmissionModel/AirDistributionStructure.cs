/*
 * Two air distribution layouts: CentralSupply at 0 and SupplyAtFacades at 1. The default is
 * CentralSupply.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum AirDistributionStructure : int
    {
        CentralSupply = 0,
        SupplyAtFacades = 1,
    }
}
