using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView
{
    public partial class RoomRequirementsUserControl : Gardavik.NuoGui.Views.Library.BaseClasses.ViewComponentBase,
        Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView.IRoomRequirementsView,
        Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewComponentBase,
        Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewBindableBase,
        Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewBase
    {
        private void MassFactorTypeRoomRequirementsUserControlBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (this.uneMassFactor.DataBindings.Count > 0)
                    this.uneMassFactor.DataBindings[0].ReadValue();
            }
        }

        private void AverageHumidityRoomRequirementsUserControlBindingComplete(object sender, BindingCompleteEventArgs e)
        {
            if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
            {
                if (this.uneAverageHumidity.DataBindings.Count > 0)
                    this.uneAverageHumidity.DataBindings[0].ReadValue();
            }
        }
    }
}
