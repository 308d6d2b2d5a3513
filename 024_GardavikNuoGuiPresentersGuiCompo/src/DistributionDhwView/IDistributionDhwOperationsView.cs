/*
 * Empty view contract: the library items operations view specialised to DistributionDhw, adding no
 * members.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView
{
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

    public interface IDistributionDhwOperationsView : ILibraryItemsOperationsView<DistributionDhw>
    {
    }
}
