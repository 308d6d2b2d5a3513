/*
 * Empty view contract: the library items operations view specialised to PhotoVoltaicOnly, adding
 * no members.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

    public interface IPhotoVoltaicOperationsView : ILibraryItemsOperationsView<PhotoVoltaicOnly>
    {
    }
}
