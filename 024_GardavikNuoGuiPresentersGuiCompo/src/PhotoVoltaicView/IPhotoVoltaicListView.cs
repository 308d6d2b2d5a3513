using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
	/// <summary>
	/// This interface defines the contract of the PhotoVoltaicListView.
	/// </summary>
	public interface IPhotoVoltaicListView : IView
	{
		/// <summary>
		/// Sets the photo volatic panels data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetPvPanelsDataSource(IAssociationCollection<PvPanel> dataSource);

		/// <summary>
		/// Gets the photo voltaic grid list view.
		/// </summary>
		/// <value>The photo voltaic grid list view.</value>
		IPhotoVoltaicGridListView GridView { get; }

		/// <summary>
		/// Adds the selection listeners.
		/// </summary>
		void AddSelectionListeners();

		/// <summary>
		/// Removes the selection listeners.
		/// </summary>
		void RemoveSelectionListeners();

		/// <summary>
		/// Sets the selected in geometry.
		/// </summary>
		void SetSelectedInGeometry();

		/// <summary>
		/// Shows the geometry support view.
		/// </summary>
		void ShowGeometrySupportView();
	}
}
