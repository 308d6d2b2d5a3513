using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EmissionDhwView
{
	/// <summary>
	/// Definitions of the Emission Dhw View
	/// </summary>
	public interface IEmissionDhwView : IViewComponentBase
	{
		/// <summary>
		/// Sets the distribution library items for the distribution Dhw combo box.
		/// </summary>
		/// <param name="distributionDhwLibraryItems">All distribution Dhw Library items.</param>
		void SetDistributionDhw(IEnumerable<DistributionDhw> distributionDhwLibraryItems);
	}
}
