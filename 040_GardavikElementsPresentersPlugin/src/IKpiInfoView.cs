/*
 * View contract receiving a KPI's name, coupling level, module name and calculation time through
 * separate setters.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IKpiInfoView : IView
	{
		#region Methods

		void SetKpiName(string kpiName);

		void SetCouplingLevel(string couplingLevel);

		void SetModuleName(string moduleName);

		void SetCalculationDateTime(DateTime calculationDateTime);

		#endregion
	}
}
