/*
 * Empty view contract: the library items operations view specialised to DistributionNet, adding no
 * members.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

    public interface IDistributionOperationsView : ILibraryItemsOperationsView<DistributionNet>
    {
    }
}
