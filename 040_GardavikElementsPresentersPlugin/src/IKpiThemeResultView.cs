/*
 * View contract for one theme in the result tree: a theme text, a nullable mark, and an editable
 * nullable weight that raises WeightChanged.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IKpiThemeResultView : IView
	{
		#region Methods

		void SetTheme(string value);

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
