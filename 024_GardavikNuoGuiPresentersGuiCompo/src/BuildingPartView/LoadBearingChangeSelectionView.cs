using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public partial class LoadBearingChangeSelectionView : BaseForm, IChangeSelectionView
  {
  }
}
