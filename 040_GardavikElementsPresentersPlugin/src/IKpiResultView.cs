/*
 * View contract for one KPI result: a name, a nullable mark, and an editable nullable weight that
 * raises WeightChanged.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IKpiResultView : IView
	{
		#region Methods

		void SetName(string value);

		void SetMark(double? value);

		#endregion

		#region Properties

		double? Weight { get; set; }

		#endregion

		#region Events

		event EventHandler WeightChanged;
		#endregion
	}
}
