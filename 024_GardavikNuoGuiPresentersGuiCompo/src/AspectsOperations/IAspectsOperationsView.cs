using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Gardavik.Elements.Config;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations
{

    /// <summary>
    /// Specifies the contract of the AspectsOperationsList View.
    /// </summary>
    public interface IAspectsOperationsView : IView
    {
        /// <summary>
        /// Input mode of the aspects screen, read-only from the presenter side. Read it together
        /// with ViewState and ModelObjectType when deciding what the list shows and what applying
        /// an aspect may change.
        /// </summary>
        ComponentInputModeType ComponentInputModeType { get; }

        /// <summary>
		/// Gets the state of the view.
		/// </summary>
		/// <value>The state of the view.</value>
		AspectsOperationsViewState ViewState { get; }

        /// <summary>
        /// Gets type of model object currently selected and concerned by the AspectsOperationsView
        /// </summary>
        /// <value> Selected object type</value>
        Type ModelObjectType { get; }

        /// <summary>
		/// Gets or sets the selected aspects from list.
		/// </summary>
		/// <value>The selected aspects from list.</value>
		ReadOnlyCollection<object> SelectedAspectsFromList { get; set; }

		/// <summary>
		/// Gets the aspects grid view.
		/// </summary>
		/// <value>The aspects grid view.</value>
		IAspectsGridListView AspectsGridView { get; }

		/// <summary>
		/// Occurs when [request provide cells color in3 d view].
		/// </summary>
		event EventHandler RequestProvideCellsColorIn3DView;

        /// <summary>
        /// Raised with a list of cells when the matching aspects should be selected in the list.
        /// Its arguments carry the cells, so handlers should not rely on the current list
        /// selection.
        /// </summary>
        event EventHandler<CellListEventArgs> RequestSelectAspectsInList;
        /// <summary>
        /// Raised with a list of cells that the selected aspect should be applied to. The set of
        /// cells comes from the event arguments, not from SelectedAspectsFromList.
        /// </summary>
        event EventHandler<CellListEventArgs> RequestApplyAspectToCells;

        /// <summary>
        /// Sets the data source on the model objects list.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        void SetDataSource(object dataSource);

        /// <summary>
        /// Sets the room aspect colors. Sets the colors on faces in a geometry belonging to rooms
        /// in a building.
        /// </summary>
        /// <param name="roomCellWithColor">Color with the cell as key</param>
        void SetRoomAspectColors(Dictionary<GeometryPart, Color> roomCellWithColor);

        /// <summary>
        /// Ends the view's initialization.  Used for events that can't be hooked up until after initialization.
        /// </summary>
        void EndInitView();
    }
}
