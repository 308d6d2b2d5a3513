using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
	/// <summary>
	/// Defines the contract of the building parts list view
	/// </summary>
	public interface IBuildingPartsListView : IView
	{
		/// <summary>
		/// Sets the building part data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetBuildingPartDataSource(IAssociationCollection<BuildingPart> dataSource);

		/// <summary>
		/// Gets the building part grid view.
		/// </summary>
		/// <value>The building part grid view.</value>
		IBuildingPartsGridListView BuildingPartGridView { get; }

        /// <summary>
        /// Occurs when [request to set the mouse geometry face color for all instance and every type in geometry].
        /// </summary>
        event EventHandler RequestSetConstructionColorForEveryFaceInGeometry;

		/// <summary>
		/// Adds the selection listeners.
		/// </summary>
		void AddSelectionListeners();

		/// <summary>
		/// Removes the selection listeners.
		/// </summary>
		void RemoveSelectionListeners();

		/// <summary>
		/// Sets the face colors.
		/// </summary>
		/// <param name="faceColors">The face colors.</param>
		void SetFaceColors(Dictionary<DomainModel.GeometryModel.GeometryPart, Color> faceColors);

		/// <summary>
		/// Sets the selected faces in geometry.
		/// </summary>
		void SetSelectedFacesInGeometry();

		/// <summary>
		/// Shows the geometry support view.
		/// </summary>
		void ShowGeometrySupportView();

		/// <summary>
		/// Shows the change on selection.
		/// </summary>
		void ShowChangeOnSelection();
	}
}
