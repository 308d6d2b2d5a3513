namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
    using System;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.Library;

    /// <summary>
    /// Defines the interface for the ventilation view.
    /// </summary>
    public interface IVentilationView : IView
    {
        /// <summary>
        /// Gets the input mode type.
        /// </summary>
        ComponentInputModeType ComponentInputModeType { get; }

        /// <summary>
        /// Gets the air exchange building simulation grid view.
        /// </summary>
        /// <value>
        /// The air exchange building simulation grid view.
        /// </value>
        IAirExchangeBuildingPartsGridListView AirExchangeBuildingPartsBuildingSimulationGridListView { get; }

        /// <summary>
        /// Gets the air exchange heat loss grid view.
        /// </summary>
        /// <value>
        /// The air exchange heat loss grid view.
        /// </value>
        IAirExchangeBuildingPartsGridListView AirExchangeBuildingPartsHeatLossGridListView { get; }

        /// <summary>
        /// Gets the ventilation balance building simulation view.
        /// </summary>
        /// <value>
        /// The ventilation balance building simulation view.
        /// </value>
        IVentilationBalanceBuildingSimulationView VentilationBalanceBuildingSimulationView { get; }

        /// <summary>
        /// Gets the ventilation balance heat loss view.
        /// </summary>
        /// <value>
        /// The ventilation balance heat loss view.
        /// </value>
        IVentilationBalanceHeatLossView VentilationBalanceHeatLossView { get; }

        /// <summary>
        /// Occurs when the room is changed.
        /// </summary>
        event EventHandler<RoomEventArgs> RoomChanged;

        /// <summary>
        /// Occurs when the default unit is requested.
        /// </summary>
        event EventHandler DefaultUnitRequested;

        /// <summary>
        /// Restores the ventilation view.
        /// </summary>
        void EndInitView();
    }
}
