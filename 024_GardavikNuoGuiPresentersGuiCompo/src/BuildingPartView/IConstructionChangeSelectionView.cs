using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.UnitSystem;
using Gardavik.NuoGui.Presenters.GuiComponents.Commands;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.Form;
using Gardavik.NuoGui.Views.Library.UserControls.UnitControl;
using Gardavik.Resources.Library;
using Gardavik.NuoGui.Presenters.GuiComponents.Random;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  /// <summary>
  /// View contract for choosing a construction for the selection; it adds nothing to the base view.
  /// </summary>
  public interface IConstructionChangeSelectionView : IBaseView
  {
  }
}
