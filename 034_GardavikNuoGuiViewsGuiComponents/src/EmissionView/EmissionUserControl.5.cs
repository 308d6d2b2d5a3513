using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using Gardavik.NuoGui.Presenters.GuiComponents.EmissionView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;

#pragma warning disable 1591

namespace Gardavik.NuoGui.Views.GuiComponents.EmissionView
{
    public partial class EmissionUserControl : ViewComponentBase, IEmissionView
    {
    }
}
