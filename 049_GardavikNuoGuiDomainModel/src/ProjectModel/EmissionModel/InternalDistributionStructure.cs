/*
 * Three internal distribution layouts, 0 to 2: pipes along the facade, an insulated distributor or
 * an uninsulated one. The default is PipesAlongFacade.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum InternalDistributionStructure : int
    {
        PipesAlongFacade = 0,
        InsulatedDistributor = 1,
        UninsulatedDistributor = 2,
    }
}
