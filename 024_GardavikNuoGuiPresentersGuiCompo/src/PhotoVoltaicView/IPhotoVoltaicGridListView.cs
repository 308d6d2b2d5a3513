using System;
using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    /// <summary>
    /// Definition of the PhotoVoltaicGridListView.
    /// </summary>
    public interface IPhotoVoltaicGridListView : IGridListViewBase<PvPanel>, IView
    {
		/// <summary>
		/// Sets the photo voltaic library data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetPhotoVoltaicLibraryDataSource(IAssociationCollection<PhotoVoltaicOnly> dataSource);

		/// <summary>
		/// Occurs when [request remove selected].
		/// </summary>
		event EventHandler RequestRemoveSelected;

		/// <summary>
		/// Blocks the row updates.
		/// </summary>
		/// <param name="block">if set to <c>true</c> [block].</param>
		void BlockRowUpdates(bool block);

        /// <summary>
        /// Sets the modify type selection options
        /// </summary>
        void SetModifySelectionTypes();

        /// <summary>
        /// Sets the modify selection values
        /// </summary>
        void SetModifySelectionValues(Dictionary<object, string> listItems);
        
        /// <summary>
        /// Occurs when [modify type selected + newly selected form enabled].
        /// </summary>
        event EventHandler<TypeEventArgs> ModifyTypeSelected;
    }
}
