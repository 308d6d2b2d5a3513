/*
 * Dialog-style view whose ShowDialog returns a bool. It hosts one data view per settings
 * definition, shows or hides each by definition id, and exposes a settings tree view.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IReportSettingsView : IView, IDisposable
	{
		bool ShowDialog();

		IDataView AddSettingsView(SettingsDefinitionBase settingsDefinition);

		IReportSettingsTreeView ReportSettingsTreeView { get; }
		void ShowSettingsView(Guid settingsDefinitionId, bool isVisible);
		void HideSettings();
	}
}
