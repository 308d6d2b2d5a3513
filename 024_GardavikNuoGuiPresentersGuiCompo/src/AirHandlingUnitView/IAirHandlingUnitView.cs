namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingUnitView
{
  using System.Windows.Forms;

  using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  public interface IAirHandlingUnitView : IViewComponentBase
  {
    /// <summary>
    /// Gets the ahu data.
    /// </summary>
    AhuData AhuData { get; }

    /// <summary>
    /// Gets or sets the BindingSource
    /// </summary>
    BindingSource BindingSourceDistributionNetHeating { get; set; }
    /// <summary>
    /// Source for the cooling distribution net choices; pairs with the heating source above.
    /// </summary>
    BindingSource BindingSourceDistributionNetCooling { get; set; }
  }
}
