using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ThermalBridgeView
{
    /// <summary>
    /// The interface for the thermal bridge view.
    /// </summary>
    public interface IThermalBridgeView : IView
    {
        /// <summary>
        /// Sets the thermal bridge data source.
        /// </summary>
        /// <param name="dataSource">The thermal bridge data source.</param>
        void SetThermalBridgeDataSource(IAssociationCollection<ThermalBridge> dataSource);

        /// <summary>
        /// Gets the thermal bridge grid view.
        /// </summary>
        /// <value>
        /// The thermal bridge grid view.
        /// </value>
        IThermalBridgeGridListView ThermalBridgeGridView { get; }
    }
}
