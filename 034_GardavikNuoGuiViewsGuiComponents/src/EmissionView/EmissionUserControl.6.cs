using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
	public partial class EmissionUserControl: ViewComponentBase, IEmissionView
	{
	}
}
