/*
 * Presenter for a zone layout view that also reports the heat loss calculation method from
 * settings given at construction.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    public class ZoneLayoutPresenter : BasePresenter
    {
        /// <summary>
        /// Stored without a null check, and the only source GetHeatLossCalculationMethod reads.
        /// </summary>
        readonly HeatLossCalculationSettings _heatLossCalculationSettings;

        public ZoneLayoutPresenter(IZoneLayoutView view, HeatLossCalculationSettings heatLossCalculationSettings)
            : base(view)
        {
            this._heatLossCalculationSettings = heatLossCalculationSettings;
        }

        public HeatLossCalculationMethod GetHeatLossCalculationMethod()
        {
            return this._heatLossCalculationSettings.CalculationMethod;
        }
    }
}
