using System.Windows.Forms;
using Gardavik.Elements.Presenters.Gui.Events;
using Gardavik.NuoGui.DomainModel.UnitSystem;
using Gardavik.NuoGui.Presenters.GuiComponents.Random;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.Form;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
  public partial class LoadBearingChangeSelectionView : BaseForm, IChangeSelectionView
  {
  }
}
