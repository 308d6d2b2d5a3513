using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView
{
	/// <summary>
	/// Specifications of the OrganizationView.
	/// </summary>
	public interface IOrganizationView : IView
	{
		/// <summary>
		/// Gets the component input mode type.
		/// </summary>
		/// <value>The component input mode type.</value>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Gets the internal heat gain group grid list view.
		/// </summary>
		/// <value>The internal heat gain group grid list view.</value>
		IInternalHeatGainGroupGridListView InternalHeatGainGroupGridListView { get; }

		/// <summary>
		/// Sets the ihg persons library items.
		/// </summary>
		/// <param name="ihgPersonsLibraryItems">The ihg persons library items.</param>
		void SetIhgPersonsLibraryItems(IEnumerable<IhgPersons> ihgPersonsLibraryItems);

		/// <summary>
		/// Sets the ihg equipment library items.
		/// </summary>
		/// <param name="ihgEquipmentLibraryItems">The ihg equipment library items.</param>
		void SetIhgEquipmentLibraryItems(IEnumerable<IhgEquipment> ihgEquipmentLibraryItems);

		/// <summary>
		/// Sets the ihg lighting library items.
		/// </summary>
		/// <param name="ihgLightingLibraryItems">The ihg lighting library items.</param>
		void SetIhgLightingLibraryItems(IEnumerable<IhgLighting> ihgLightingLibraryItems);

		/// <summary>
		/// Sets the fraction schedule library items.
		/// </summary>
		/// <param name="fractionScheduleLibraryItems">The fraction schedule library items.</param>
		void SetFractionScheduleLibraryItems(IEnumerable<FractionSchedule> fractionScheduleLibraryItems);

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();

		/// <summary>
		/// Updates the organization data.
		/// </summary>
		void UpdateOrganizationData();
	}
}
