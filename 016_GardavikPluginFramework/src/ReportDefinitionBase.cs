namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// Base class for support for currently two types of reports: <see cref="AssetReportDefinitionBase"/> and <see cref="ControlReportDefinitionBase"/>
	/// </summary>
	public abstract class ReportDefinitionBase : DefinitionBase
	{
        /// <summary>
        /// Allow specific derived classes 
        /// </summary>
		internal ReportDefinitionBase() {}
	}
}
