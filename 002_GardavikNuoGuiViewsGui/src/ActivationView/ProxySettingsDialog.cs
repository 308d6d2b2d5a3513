/*
 * Lets the user edit the proxy fields of the container-resolved UserSettings through data
 * bindings, and gives the license server an HttpFetch built from those fields. Field initializers
 * capture the settings as they stand when the dialog is created. Cancel writes that snapshot back
 * and rebuilds the fetch. Ticking or clearing the checkbox enables or disables the settings table
 * and reconfigures the license server at once.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    internal partial class ProxySettingsDialog : Form
    {
        private readonly ILicenseServer _licenseServer;
        private readonly BindingSource _userSettingsSource;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// any edit made in this dialog.
        /// </summary>
        private readonly bool _useProxy = UserSettings.UseProxy;
        private readonly string _proxyAddress = UserSettings.ProxyAddress;
        private readonly string _proxyPort = UserSettings.ProxyPort;
        private readonly string _proxyUser = UserSettings.ProxyUser;
        private readonly string _proxyPassword = UserSettings.ProxyPassword;

        public ProxySettingsDialog(ILicenseServer licenseServer)
        {
            _licenseServer = licenseServer;
            InitializeComponent();
            // An empty data member binds to the settings object itself. The binding source is
            // built after InitializeComponent because the bound controls must exist first.
            _userSettingsSource = new BindingSource(UserSettings, string.Empty);
            SetBindings();
        }

        private void SetBindings()
        {
            ControlsHelper.AddBindings(cbUseProxy, _userSettingsSource, nameof(UserSettings.UseProxy), false);
            ControlsHelper.AddBindings(tbProxyAddress, _userSettingsSource, nameof(UserSettings.ProxyAddress), false);
            ControlsHelper.AddBindings(tbProxyPort, _userSettingsSource, nameof(UserSettings.ProxyPort), false);
            ControlsHelper.AddBindings(tbProxyUsername, _userSettingsSource, nameof(UserSettings.ProxyUser), false);
            ControlsHelper.AddBindings(tbProxyPassword, _userSettingsSource, nameof(UserSettings.ProxyPassword), false);
            UpdateControls();
        }

        private void CbUseProxyOnCheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();

            // With a null sender only the enabled state is refreshed, and the license server is
            // left unchanged.
            if (sender != null)
            {
                SetProxyString(((CheckBox) sender).Checked);
            }
        }


        private void UpdateControls()
        {
            tblProxySettings.Enabled = cbUseProxy.Checked;
        }

        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        private void BtCancelOnClick(object sender, EventArgs e)
        {
            UserSettings.UseProxy = _useProxy;
            UserSettings.ProxyAddress = _proxyAddress;
            UserSettings.ProxyPort = _proxyPort;
            UserSettings.ProxyUser = _proxyUser;
            UserSettings.ProxyPassword = _proxyPassword;
            SetProxyString(UserSettings.UseProxy);
        }

        private void SetProxyString(bool useProxy)
        {
            // With address host and port 8080 the proxy string is host:8080. When the box is
            // unchecked, a parameterless HttpFetch is used instead.
            var httpFetch = useProxy ? new HttpFetch(UserSettings.ProxyAddress + ":" + UserSettings.ProxyPort, UserSettings.ProxyUser, UserSettings.ProxyPassword) : new HttpFetch();
            _licenseServer.SetHttpFetch(httpFetch);
        }
    }
}
