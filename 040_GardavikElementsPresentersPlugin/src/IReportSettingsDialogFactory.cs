/*
 * Creates report settings views, which are IDisposable, so the caller must dispose them.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IReportSettingsDialogFactory
	{
		IReportSettingsView CreateReportSettingsView();
	}
}
