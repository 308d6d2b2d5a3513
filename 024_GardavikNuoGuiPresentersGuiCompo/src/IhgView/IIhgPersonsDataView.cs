/*
 * Exposes one read-only IhgPersonsData object on top of the IBaseView contract.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
  using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
  using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

  public interface IIhgPersonsDataView : IBaseView
  {
    IhgPersonsData IhgPeronsData { get; }
  }
}
