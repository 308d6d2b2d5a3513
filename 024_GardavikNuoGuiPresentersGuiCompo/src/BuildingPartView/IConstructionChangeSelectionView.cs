/*
 * View contract for choosing a construction change; it declares nothing beyond what IBaseView
 * provides.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public interface IConstructionChangeSelectionView : IBaseView
  {
  }
}
