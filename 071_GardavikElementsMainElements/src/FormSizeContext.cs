/*
 * Restores and records window bounds in the user settings for three kinds of form. AddForm applies
 * the saved bounds before the form is shown and hooks FormClosed to write them back into the same
 * settings object.
 */
namespace Gardavik.Elements.Main.Elements
{
    using System.Windows.Forms;
    using Config;
    using NuoGui.Views.GuiCentralLibraries;
    using Views.Forms;
    using Views.Plugin;

    /// <summary>
    /// Gives the central library, table configurator and report configurator windows the position and state they had
    /// when last closed, unless a reset of that window was requested.
    /// </summary>
    internal class FormSizeContext : IFormSizeContext
    {
        private readonly UserSettings _userSettings;

        internal FormSizeContext(UserSettings userSettings)
        {
            _userSettings = userSettings;
        }

        public TForm AddForm<TForm>(TForm form)
            where TForm : Form
        {
            // Any other form type is returned unchanged, with no closing handler attached.
            MainFormSettings settings = form is MainForm ? _userSettings.UISettings.FormSettingsCentralLibrary
                : form is OutputTableConfiguratorDialog ? _userSettings.UISettings.FormSettingsTableConfigurator
                : form is ReportSettingsDialog ? _userSettings.UISettings.FormSettingsReportConfigurator
                : null;
            if (settings == null)
            {
                return form;
            }

            // A requested reset skips the saved bounds once and clears the flag, so the form opens
            // at its default place; its bounds are still saved on closing.
            if (settings.ResetRequested)
            {
                settings.ResetRequested = false;
            }
            else if (!settings.WindowPosition.IsEmpty)
            {
                // An empty saved rectangle means nothing has been saved yet.
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = settings.WindowPosition;
                form.WindowState = settings.WindowState;
            }

            form.FormClosed += (sender, e) =>
            {
                // A minimized window is stored as normal so it never reopens minimized. A
                // maximized one keeps RestoreBounds, so leaving the maximized state later gives
                // back its former size.
                settings.WindowState = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
                settings.WindowPosition = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            };
            return form;
        }
    }
}
