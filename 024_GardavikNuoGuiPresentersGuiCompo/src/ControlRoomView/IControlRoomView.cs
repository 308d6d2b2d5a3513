using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    /// <summary>
    /// Specifications of the DistributionNetControlRoomView.
    /// </summary>
    public interface IControlRoomView : IView
    {
        /// <summary>
        /// Gets the distribution grid view.
        /// </summary>
        /// <value>The distribution column view.</value>
        IDistributionGridListView DistributionGridView { get; }

        /// <summary>
        /// Gets the ahu grid view.
        /// </summary>
        /// <value>The ahu column view.</value>
        IAhuGridListView AhuGridView { get; }

        /// <summary>
        /// Tells the view that a distribution net has no room thermostat, so the screen can show
        /// that case.
        /// </summary>
        void DistributionHasNoRoomThermostat();
        /// <summary>
        /// Tells the view that an air handling unit has no control room.
        /// </summary>
        void AhuHasNoControlRoom();
    }
}
