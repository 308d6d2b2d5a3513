using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingView
{
	/// <summary>
	/// Definitions of the Building List View
	/// </summary>
	public interface IBuildingListView : IViewComponentBase
	{
		/// <summary>
		/// Gets or sets the building control binding source.
		/// </summary>
		/// <value>The building control binding source.</value>
		BindingSource BindingSourceBuildingControl { get; set; }

		/// <summary>
		/// Gets or sets the building requirements binding source.
		/// </summary>
		/// <value>The building requirements binding source.</value>
		BindingSource BindingSourceBuildingRequirements { get; set; }

        /// <summary>
		/// Shows the geometry support view.
		/// </summary>
		void ShowGeometrySupportView();

		/// <summary>
		/// Occurs when [user control update requested].
		/// </summary>
		event EventHandler<EventArgs> UserControlUpdateRequested;

        /// <summary>
        /// Sets the template combo box.
        /// </summary>
        /// <param name="templatesVisibility">Key: templateName; Value: visibility</param>
        void SetTemplateComboBox(IDictionary<string, bool> templatesVisibility);

        /// <summary>
        /// Sets the column visibility.
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="hidden">if set to <c>true</c> [hidden].</param>
        void SetColumnVisibility(string key, bool hidden);

        /// <summary>
        /// Gets the alternative chosen by the user (building or room).
        /// </summary>
        /// <value>The chosen alternative</value>
        IChooseAlternative<Building, Room> ChooseAlternative { get; }
    }
}
