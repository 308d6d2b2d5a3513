namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectModel;

    /// <summary>
    /// Defines the interface for the ventilation balance heat loss view.
    /// </summary>
    public interface IVentilationBalanceHeatLossView : IView
    {
        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="ventilationBalanceFlows">The ventilation balance flows data source.</param>
        /// <param name="room">The room data source.</param>
        void SetDataSource(VentilationBalanceFlows ventilationBalanceFlows, Room room);

        /// <summary>
        /// Is the calculation in progress?
        /// </summary>
        bool CalculationIsInProgress { set; }
    }
}
