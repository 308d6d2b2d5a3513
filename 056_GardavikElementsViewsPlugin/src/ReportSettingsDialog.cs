namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.Plugin.Framework;
    using Gardavik.WinForms.Control;

    /// <summary>
    /// ReportSettings dialogs shows the list of reports with the current settings, allows to rearrage the reports and to alter the
    /// current settings.
    /// </summary>
    public partial class ReportSettingsDialog : Form, IReportSettingsView
    {
        private readonly IWin32Window _owner;

        private readonly UserSettings _userSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSettingsDialog"/> class.
        /// </summary>
        /// <param name="owner">indicates window's owner</param>
        public ReportSettingsDialog(IWin32Window owner)
        {
            _owner = owner;

            InitializeComponent();

            if (!OperationInfoBase.IsInDesignMode)
            {
                _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            }
        }

        /// <summary>
        /// Shows this form as a modal dialog.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the modal dialog was closed with <see cref="DialogResult.OK"/>, <c>false</c> otherwise.
        /// </returns>
        public bool ShowDialog()
        {
            return ShowDialog(_owner) == DialogResult.OK;
        }

        /// <summary>
        /// Creates the user interface for the settings data item based on the settings definition. The settings control is added to the panel
        /// on the right side of the report configurator.
        /// </summary>
        /// <param name="settingsDefinition">indicates settings definition to create the settings control for.</param>
        /// <returns>A data view for the settings definition</returns>
        public IDataView AddSettingsView(SettingsDefinitionBase settingsDefinition)
        {
            if (settingsDefinition == null)
            {
                throw new ArgumentNullException(nameof(settingsDefinition));
            }

            // Every control in the settings panel is expected to carry a Guid tag; the cast throws
            // if any control there holds another tag or none.
            var control = ultraPanelSettings.ClientArea.Controls
                .Cast<Control>()
                .FirstOrDefault(x => (Guid)x.Tag == settingsDefinition.TypeId);

            // A definition gets at most one settings control, so asking again returns the one
            // already built rather than adding a duplicate.
            if (control != null)
            {
                return (IDataView)control;
            }

            var dataView = settingsDefinition.CreateControl();

            Control c;
            // Generated data controls size themselves, while controls supplied by the definition
            // fill the panel.
            var autoSize = dataView == null;
            // No custom control means the definition relies on a generic data control built from
            // its data type, wrapped so it can act as a data view.
            if (dataView == null)
            {
                var dataControl = ControlFactory.Create(settingsDefinition.DataType);
                dataControl.Copier = new PluginDataCopier(settingsDefinition.DataSerializer);

                dataView = new DataItemToDataViewAdapter(dataControl);
                c = dataControl;
            }
            else if (!(dataView is Control))
            {
                // A custom view must also be a control, or it could not be placed in the panel.
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.InstanceNotOfTypeFormat, dataView.GetType(), typeof(Control)));
            }
            else
            {
                c = (Control)dataView;
            }

            // The tag is the type id lookup key used by the reuse check and by ShowSettingsView.
            c.Tag = settingsDefinition.TypeId;
            AddSettingsControl(c, autoSize);

            return dataView;
        }

        /// <summary>
        /// Gets view of report settings tree view
        /// </summary>
        public IReportSettingsTreeView ReportSettingsTreeView => reportSettingsTreeView;

        /// <summary>
        /// Shows or hides the settings view for the specified definition
        /// </summary>
        /// <param name="settingsDefinitionId">indicates definition ID</param>
        /// <param name="isVisible">indicates whether the view should be shown or hidden</param>
        public void ShowSettingsView(Guid settingsDefinitionId, bool isVisible)
        {
            foreach (Control control in ultraPanelSettings.ClientArea.Controls)
            {
                // Only the matching control can end up visible, so showing one settings view hides
                // all the others; isVisible false hides every view.
                control.Visible = (control.Tag is Guid id && id == settingsDefinitionId) && isVisible;
            }
        }

        /// <summary>
        /// Hides all settings views
        /// </summary>
        public void HideSettings()
        {
            foreach (var control in ultraPanelSettings.ClientArea.Controls)
            {
                ((Control)control).Visible = false;
            }
        }

        private static ControlFactory ControlFactory => ServiceLocator.Container.Resolve<ControlFactory>();

        private void AddSettingsControl(Control settingsControl, bool autoSize)
        {
            ultraPanelSettings.ClientArea.Controls.Add(settingsControl);
            // Auto-sized controls are not docked, because docking to fill would override their own
            // size.
            settingsControl.Dock = autoSize ? DockStyle.None : DockStyle.Fill;
            settingsControl.AutoSize = autoSize;
            // New controls start hidden and appear only through ShowSettingsView.
            settingsControl.Visible = false;
        }

        private void ReportSettingsDialogOnShown(object sender, EventArgs e)
        {
            // The width is restored on Shown, after the designer layout and form sizing have been
            // applied, so it is not overwritten.
            RestoreUserSettings();
        }

        private void ReportSettingsDialogOnFormClosed(object sender, FormClosedEventArgs e)
        {
            SaveUserSettings();
        }

        private void RestoreUserSettings()
        {
            int treeWidth = _userSettings.UISettings.ReportConfiguratorSettings.TreeWidth;
            // Zero or a negative width means no width was saved yet, so the designer width is
            // kept.
            if (0 < treeWidth)
            {
                ultraPanelLeft.Width = treeWidth;
            }
        }

        private void SaveUserSettings()
        {
            // The width is saved even when the dialog is cancelled.
            _userSettings.UISettings.ReportConfiguratorSettings.TreeWidth = ultraPanelLeft.Width;
        }
    }
}
