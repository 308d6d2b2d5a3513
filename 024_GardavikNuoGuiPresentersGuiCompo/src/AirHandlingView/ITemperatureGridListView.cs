using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
	/// <summary>
	/// Provides the contract for the TemperatureGridListPresenter
	/// </summary>
	public interface ITemperatureGridListView : IGridListViewBase<AirTemperatureCurvePoint>, IView
	{
		/// <summary>
		/// Gets the air temperature curve points.
		/// </summary>
		/// <value>The air temperature curve points.</value>
		IAssociationCollection<AirTemperatureCurvePoint> AirTemperatureCurvePoints { get; }

		/// <summary>
		/// Refreshes the sort.
		/// </summary>
		void RefreshSort();
	}
}
