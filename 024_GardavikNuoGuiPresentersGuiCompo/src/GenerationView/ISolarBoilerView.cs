using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
	/// <summary>
	/// Specifications of the SolarBoilerView.
	/// </summary>
	public interface ISolarBoilerView : IView
	{
		/// <summary>
		/// Gets the component input mode type.
		/// </summary>
		/// <value>The component input mode type.</value>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Sets the solar collector library items.
		/// </summary>
		/// <param name="solarCollectorLibrary">The solar collector library.</param>
		void SetSolarCollectorLibraryItems(IAssociationCollection<SolarCollector> solarCollectorLibrary);

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
