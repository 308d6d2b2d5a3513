using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingView
{
	/// <summary>
	/// Defines the contract of the IBuildingView.
	/// </summary>
	public interface IBuildingView : IViewComponentBase
	{
		/// <summary>
		/// Gets the building.
		/// </summary>
		/// <value>The building.</value>
		Building Building { get; }
	}
}
