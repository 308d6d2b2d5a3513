using System;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
	/// <summary>
	/// Grid of building parts edited row by row. While BlockRowUpdates(true) is in effect, row
	/// refreshes are held back, so each call with true should be matched by a later call with
	/// false.
	/// </summary>
	public interface IBuildingPartsGridListView : IGridListViewBase<BuildingPart>, IView
	{
		/// <summary>
		/// Sets the construction library data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetConstructionLibraryDataSource(IAssociationCollection<DomainModel.ProjectModel.ArchitecturalModel.Construction> dataSource);

		/// <summary>
		/// Occurs when [request remove selected].
		/// </summary>
		event EventHandler RequestRemoveSelected;

        /// <summary>
		/// Occurs when [request to set the construction color in all geompetry face linked to that construction].
		/// </summary>
		event EventHandler RequestSetConstructionColorForEveryFaceInGeometry;

		/// <summary>
		/// Blocks the row updates.
		/// </summary>
		/// <param name="block">if set to <c>true</c> [block].</param>
		void BlockRowUpdates(bool block);
	}
}
