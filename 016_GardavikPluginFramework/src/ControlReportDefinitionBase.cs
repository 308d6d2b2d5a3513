namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A Control Report Definition
	/// </summary>
	public abstract class ControlReportDefinitionBase : ReportDefinitionBase
	{
		/// <summary>
		/// Creates the report instance.
		/// </summary>
		/// <returns>The transient report view instance.</returns>
		public abstract IReportView CreateControl();
	}
}
