namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    using System.Collections.Generic;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectModel;

    /// <summary>
    /// Defines the interface for the ventilation balance building simulation view.
    /// </summary>
    public interface IVentilationBalanceBuildingSimulationView : IView
    {
        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="ventilationBalanceDictionary">The ventilation balance dictionary data source.</param>
        /// <param name="room">The room data source.</param>
        void SetDataSource(IDictionary<TimeOfDayType, VentilationBalanceFlows> ventilationBalanceDictionary, Room room);

        /// <summary>
        /// Is the calculation in progress?
        /// </summary>
        bool CalculationIsInProgress { set; }
    }
}
