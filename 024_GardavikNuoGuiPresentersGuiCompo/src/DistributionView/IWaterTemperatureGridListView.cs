using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
	/// <summary>
	/// Provides the contract for the WaterTemperatureGridListPresenter
	/// </summary>
	public interface IWaterTemperatureGridListView : IGridListViewBase<WaterTemperatureCurvePoint>, IView
	{
		/// <summary>
		/// Gets the water temperature curve points.
		/// </summary>
		/// <value>The water temperature curve points.</value>
		IAssociationCollection<WaterTemperatureCurvePoint> WaterTemperatureCurvePoints { get; }

		/// <summary>
		/// Refreshes the sort.
		/// </summary>
		void RefreshSort();
	}
}
