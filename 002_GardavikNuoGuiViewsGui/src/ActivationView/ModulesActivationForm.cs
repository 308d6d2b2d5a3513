/*
 * Shows the licensed modules in a grid, lets the user tick modules to activate or untick them to
 * deactivate, and sends those changes to a license server after logging in with client number,
 * email and password. On Load, LoadModules fills the shared _modules list and _licenseType from
 * the LicenseLoader and binds the list to the grid. Grid events then mark rows as Updated as their
 * checkboxes flip. The update button checks the login fields, logs in, and then either deactivates
 * every active module (UnInstallMode) or runs ChangeActivation on each row, writing the results
 * back to the LicenseLoader. The login fields are bound to UserSettings, with the password
 * encrypted on its way into the setting, and the settings are saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
    public partial class ModulesActivationForm : Form
    {
        /// <summary>
        /// Passed with the other encryption arguments to both Encrypt and Decrypt; both calls must
        /// use the same arguments, or a stored password will not decrypt.
        /// </summary>
        private const string Salt = "SALT_PLACEHOLDER";
        /// <summary>
        /// Column keys shared by the grid event handlers; they must match the keys of the columns
        /// in the designer layout.
        /// </summary>
        private const string WorkplacesStringColumnName = "WorkplacesString";
        private const string ActivatedColumnName = "Activated";
        private const string EndDateString = "EndDateString";

        /// <summary>
        /// Wraps the UserSettings instance so the login editors can bind to its properties; it is
        /// added to components so it is disposed with the form.
        /// </summary>
        private readonly BindingSource _userSettingsSource;
        private readonly ILicenseServer _licenseServer;

        /// <summary>
        /// The grid's data source: each row's ListObject is one of these entries, so handlers that
        /// change a row's module change this list. LoadModules replaces it.
        /// </summary>
        private List<ModuleLicenseInfo> _modules = new List<ModuleLicenseInfo>();
        /// <summary>
        /// Shown in the parenthesised suffix of every non-trial row name; ProcessActivations
        /// replaces it when the server returns a license type.
        /// </summary>
        private LicenseType _licenseType;

        public ModulesActivationForm()
        {
            InitializeComponent();

            // With the switch on, the user ID becomes an editable, bordered box; otherwise it
            // keeps the transparent read-only look set in the designer. Edits are committed in
            // UltraTextEditorUserIdOnLeave.
            if (FeatureSwitch.IsTweakUserIdEnabled)
            {
                ultraTextEditorUserId.ReadOnly = false;
                ultraTextEditorUserId.BorderStyle = UIElementBorderStyle.Default;
                ultraTextEditorUserId.Appearance.BackColorAlpha = Alpha.Default;
            }
            else
            {
                ultraTextEditorUserId.ReadOnly = true;
                ultraTextEditorUserId.BorderStyle = UIElementBorderStyle.None;
                ultraTextEditorUserId.Appearance.BackColorAlpha = Alpha.Transparent;
            }

            SetOfflineUserVisibility();

            // An empty data member binds to the UserSettings object itself, so SetBindings can
            // name its properties directly. components is created here when the designer left it
            // null, so the source still gets disposed.
            _userSettingsSource = new BindingSource(UserSettings, string.Empty);
            if (components == null)
            {
                components = new System.ComponentModel.Container();
            }
            components.Add(_userSettingsSource);

            // Created once per form and shared by the proxy dialog, the login and all activation
            // calls, so proxy settings and LastError carry over between them.
            _licenseServer = LicenseServerFactory.CreateLicenseServer();

            egbLogin.ExpansionIndicator = GroupBoxExpansionIndicator.CheckBox;
            egbLogin.HeaderClickAction = GroupBoxHeaderClickAction.TogglePanelExpansionByClickAnywhere;

            egbModules.ExpansionIndicator = GroupBoxExpansionIndicator.CheckBox;
            egbModules.HeaderClickAction = GroupBoxHeaderClickAction.TogglePanelExpansionByClickAnywhere;

            SetBindings();

            // When licensing comes through an identity provider, the form becomes a read-only
            // overview: grid edits are blocked, the update button and login fields are hidden, the
            // email is shown disabled, and the captions switch to overview text.
            if (LicenseLoader.LicenseThroughIdp)
            {
                grdModules.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

                btUpdateLicense.Visible = false;

                lblClientNr.Visible = false;
                lblKN.Visible = false;
                numClientNr.Visible = false;

                txtEmail.Enabled = false;
                lblPass.Visible = false;
                txtPass.Visible = false;
                buttonForgotPassword.Visible = false;
                btProxySettings.Visible = false;

                Text = ModulesActivationFormResources.ModulesOverviewCaption;
                egbModules.Text = ModulesActivationFormResources.ModulesOverviewCaption;
                buttonCloseForm.Text = ModulesActivationFormResources.CloseForm;
            }
        }

        /// <summary>
        /// Shows the offline-user button only when user ID editing is switched on and the loader
        /// reports a designated offline user. It is called again whenever either of these may have
        /// changed.
        /// </summary>
        private void SetOfflineUserVisibility()
        {
            ultraButtonOfflineUser.Visible = Gardavik.Elements.Common.FeatureSwitch.IsTweakUserIdEnabled && LicenseLoader.IsDesignatedOfflineUser;
        }

        /// <summary>
        /// Binds the three login editors to UserSettings properties. The Format and Parse handlers
        /// are hooked on the password's Text binding so the setting holds encrypted text while the
        /// editor shows plain text; if there is no Text binding, no conversion is hooked.
        /// </summary>
        private void SetBindings()
        {
            numClientNr.AddBindings(_userSettingsSource, "ClientNumber");
            txtEmail.AddBindings(_userSettingsSource, "ClientEmail");
            txtPass.AddBindings(_userSettingsSource, "ClientPassword");
            Binding b = txtPass.DataBindings["Text"];
            if (b != null)
            {
                b.Format += PasswordFormat;
                b.Parse += PasswordParse;
            }
        }

        /// <summary>
        /// Each service is resolved from the container on every access rather than kept in a field.
        /// </summary>
        private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();
        private static LicenseLoader LicenseLoader => ServiceLocator.Container.Resolve<LicenseProvider>().LicenseLoader;

        /// <summary>
        /// Set before the form is shown. Load then turns the form into a deactivate-everything
        /// prompt, and the update button calls DeactivateAll instead of ProcessActivations.
        /// </summary>
        public bool UnInstallMode { get; set; }

        /// <summary>
        /// Parse runs when the editor's value is written to the setting, so the plain password is
        /// encrypted before it is stored.
        /// </summary>
        private static void PasswordParse(object sender, ConvertEventArgs e)
        {
            e.Value = EncryptDecrypt.Encrypt(e.Value as string, Salt, "PASSPHRASE_PLACEHOLDER", 2, "INIT_VECTOR_PLACEHOLDER", 256);
        }

        /// <summary>
        /// Format runs when the setting's value is shown in the editor, undoing PasswordParse with
        /// the same arguments.
        /// </summary>
        private static void PasswordFormat(object sender, ConvertEventArgs e)
        {
            e.Value = EncryptDecrypt.Decrypt(e.Value as string, Salt, "PASSPHRASE_PLACEHOLDER", 2, "INIT_VECTOR_PLACEHOLDER", 256);
        }

        /// <summary>
        /// In identity-provider mode, hides every workplace count column, including the combined
        /// string column.
        /// </summary>
        private void GrdModulesInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (LicenseLoader.LicenseThroughIdp)
            {
                ColumnsCollection c = e.Layout.Bands[0].Columns;
                c[WorkplacesStringColumnName].Hidden = true;
                c["Workplaces"].Hidden = true;
                c["WorkplacesUsed"].Hidden = true;
                c["WorkplacesHome"].Hidden = true;
            }
        }

        /// <summary>
        /// Fills the display-only cells from the bound module. The name gets the license type, or
        /// Trial, in parentheses. Workplaces 5 with WorkplacesHome 2 shows "5 + 2", and with 0 home
        /// places it shows "5". An end date in 1970 or earlier, such as a default DateTime, shows
        /// "-". An active module with no pending change gets a read-only checkbox, while a module
        /// the user just ticked can still be unticked. Colours: silver for pending, orange for
        /// expired, green for active, salmon for inactive.
        /// </summary>
        private void GrdModulesInitializeRow(object sender, InitializeRowEventArgs e)
        {
            ModuleLicenseInfo module = (ModuleLicenseInfo)e.Row.ListObject;

            e.Row.Cells["ModuleName"].Value = (module.ModuleName ?? string.Empty) + " (" + GetLicenseAsString(_licenseType, module.Trial) + ")";
            int homeWorkplaces = (int)e.Row.GetCellValue("WorkplacesHome");
            e.Row.Cells[WorkplacesStringColumnName].Value = e.Row.GetCellValue("Workplaces")?.ToString() + (homeWorkplaces > 0 ? " + " + homeWorkplaces : string.Empty);
            e.Row.Cells[ActivatedColumnName].Activation = ( ! module.Updated && module.Activated) ? Activation.NoEdit : Activation.AllowEdit;
            e.Row.Cells[EndDateString].Value = module.EndDate.Year > 1970 ? module.EndDate.ToString("dd-MM-yyyy") : "-";
            if (module.Updated)
            {
                e.Row.Appearance.BackColor = Color.Silver;
            }
            else if(module.EndDate < DateTime.Now)
            {
                e.Row.Appearance.BackColor = Color.Orange;
            }
            else
            {
                e.Row.Appearance.BackColor = (module.Activated) ? Color.SpringGreen : Color.LightSalmon;
            }
        }

        /// <summary>
        /// A trial module shows the Trial text whatever the account's license type is.
        /// </summary>
        private static string GetLicenseAsString(LicenseType licenseType, bool isTrial)
        {
            return isTrial ? ResourceEnumConverter.ConvertToString(ModuleLicenseType.Trial) : ResourceEnumConverter.ConvertToString(licenseType);
        }

        /// <summary>
        /// Only Activated cell edits count. Flipping both flags means a first click marks the row
        /// pending with the new state, and a second click restores both flags, so Updated stays
        /// true only while the state differs from the loaded one.
        /// </summary>
        private void GrdModulesCellChange(object sender, CellEventArgs e)
        {
            ModuleLicenseInfo module = (ModuleLicenseInfo)e.Cell.Row.ListObject;

            if (e.Cell.Column.Key != ActivatedColumnName)
            {
                return;
            }

            UltraGridRow row = e.Cell.Row;

            module.Updated = ! module.Updated;
            module.Activated = ! module.Activated;

            row.Refresh(RefreshRow.RefreshDisplay);
        }

        /// <summary>
        /// Warns if any row still has a pending change but does not cancel the close. Settings are
        /// saved in every case, which keeps the bound login data.
        /// </summary>
        private void ModulesActivationFormFormClosing(object sender, FormClosingEventArgs e)
        {
            bool unsavedChanges = grdModules.Rows.Cast<UltraGridRow>().Any(row => ((ModuleLicenseInfo)row.ListObject).Updated);
            if (unsavedChanges)
            {
                MessageBox.Show(ModulesActivationFormResources.LicenseNotAllActivated, ModulesActivationFormResources.Warning);
            }
            UserSettings.Save();
        }

        /// <summary>
        /// Modules are loaded first because the uninstall check reads the grid rows. In
        /// UnInstallMode the form closes at once if nothing is active. Otherwise it hides
        /// everything but the login and the update button, renames that button to Deactivate and
        /// asks for confirmation; answering No closes the form.
        /// </summary>
        private void ModulesActivationFormLoad(object sender, EventArgs e)
        {
            LoadModules();
            if (UnInstallMode)
            {
                if (GetActiveModules().Count == 0)
                {
                    Close();
                    return;
                }

                egbModules.Visible = false;
                btProxySettings.Visible = false;
                buttonCloseForm.Visible = false;
                btShowSoftwareLicense.Visible = false;
                buttonForgotPassword.Visible = false;


                btUpdateLicense.Text = ModulesActivationFormResources.Deactivate;
                bool? result = MessageBox.Show(ModulesActivationFormResources.WishToDeactivate, ModulesActivationFormResources.Uninstall, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (result == false)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Reads the grid's bound objects, so ticks the user has not yet applied are counted too.
        /// </summary>
        private List<ModuleLicenseInfo> GetActiveModules()
        {
            return grdModules.Rows.Select(row => (ModuleLicenseInfo)row.ListObject).Where( module => module.Activated).ToList();
        }

        /// <summary>
        /// Reloads modules, license type, user ID and account data from the loader. The password is
        /// cleared when the loader has no client number or no email, or when either differs from
        /// what the editors held, so a saved password is not reused for a different account.
        /// Example: the editor held 1234 and the loader returns 5678, so the values differ and the
        /// password is cleared.
        /// </summary>
        private void LoadModules()
        {
            _modules = LicenseLoader.GetCurrentModules();
            _licenseType = LicenseLoader.LicenseType;

            ultraTextEditorUserId.Text = LicenseLoader.UserId;

            object oldClientNr = numClientNr.Value;
            if (LicenseLoader.ClientNr > 0)
            {
                numClientNr.Value = LicenseLoader.ClientNr;
            }
            else
            {
                txtPass.Text = string.Empty;
            }

            object oldClientEmail = txtEmail.Value;
            if (!string.IsNullOrEmpty(LicenseLoader.EmailAddress))
            {
                txtEmail.Value = LicenseLoader.EmailAddress;
            }
            else
            {
                txtPass.Text = string.Empty;
            }

            if (!Equals(numClientNr.Value, oldClientNr) || !Equals(txtEmail.Value, oldClientEmail))
            {
                txtPass.Text = string.Empty;
            }

            grdModules.DataSource = _modules;
        }

        /// <summary>
        /// The server status is asked for first. Only if the server answers and the row is pending
        /// does it try to activate or deactivate according to the ticked state, and that result
        /// replaces the status. A null result or No counts as inactive. Example: ticked (Activated
        /// and Updated true) and the server returns Trial, so the module is active, Updated clears
        /// and Trial is set. If TryActivate returns null, Activated becomes false and Updated stays
        /// true.
        /// </summary>
        private void ChangeActivation(ModuleLicenseInfo module)
        {
            ModuleLicenseType? result = _licenseServer.GetModuleActivationStatus(module.Code);

            if (result.HasValue && module.Updated)
            {
                result = module.Activated ? _licenseServer.TryActivate(module.Code) : _licenseServer.TryDeactivate(module.Code);

                if (!result.HasValue)
                {
                    string reason = _licenseServer.LastError.Length > 0 ? _licenseServer.LastError : string.Empty;
                    if (reason.Length > 0)
                    {
                        MessageBox.Show(this, reason);
                    }
                }
            }

            bool newActivatedState = result.HasValue && result.Value != ModuleLicenseType.No;
            module.Updated = module.Updated && module.Activated != newActivatedState;
            module.Activated = newActivatedState;
            module.Trial = result.HasValue && result.Value == ModuleLicenseType.Trial;

            // Workplace counts come from the server's licensed-module record. Without a record the
            // counts are zeroed and the end date is left as it was.
            ModuleLicenseInfo licensedModule = _licenseServer.GetLicensedModule(module.Code);
            if (licensedModule != null)
            {
                module.Workplaces = licensedModule.Workplaces;
                module.WorkplacesHome = licensedModule.WorkplacesHome;
                module.WorkplacesUsed = licensedModule.WorkplacesUsed;
                module.EndDate = licensedModule.EndDate;
            }
            else
            {
                module.Workplaces = 0;
                module.WorkplacesHome = 0;
                module.WorkplacesUsed = 0;
            }

            // The loader is updated only when the server returned a status, so a failed query
            // leaves the stored license unchanged.
            if (result.HasValue)
            {
                LicenseLoader.SetModuleLicense(module.Code, result.Value, module.EndDate);
            }
        }

        private void BtProxySettingsClick(object sender, EventArgs e)
        {
            using (ProxySettingsDialog dialog = new ProxySettingsDialog(_licenseServer))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// All three login fields must be filled in; otherwise a warning with no server reason is
        /// shown. The finally block restores the cursor on the early returns and on exceptions. If
        /// old-style login is disabled for this client, the form closes with Yes for a primary user
        /// and No for anyone else, and no activation is sent.
        /// </summary>
        private void BtUpdateLicenseClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                object myClientNr = numClientNr.Value;
                if (myClientNr == null || myClientNr.ToString() == string.Empty || txtEmail.Text == string.Empty || txtPass.Text == string.Empty)
                {
                    WarnAboutIncorrectClientData("");
                    return;
                }

                int clientNumber = (int) myClientNr;
                if (UnInstallMode)
                {
                    DeactivateAll(clientNumber);
                }
                else
                {
                    (bool isDisabled, bool asPrimaryUser) result = LicenseLoader.OldStyleLoginIsDisabled(_licenseServer, clientNumber);

                    bool isOldStyleLoginDisabled = result.isDisabled;
                    bool isPrimaryUser = result.asPrimaryUser;

                    if (isOldStyleLoginDisabled)
                    {
                        DialogResult = isPrimaryUser ? DialogResult.Yes : DialogResult.No;
                        Close();
                        return;
                    }

                    ProcessActivations(clientNumber);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// After a successful login, each active module is deactivated and its status is read again
        /// whatever TryDeactivate returned, so the loader stores what the server actually reports.
        /// A failed login with isNotExpired set is treated as wrong credentials; otherwise it is
        /// treated as a network problem.
        /// </summary>
        private void DeactivateAll(int clientNr)
        {
            // check if we can login
            if (_licenseServer.TryLogin(clientNr, txtEmail.Text, txtPass.Text, out var isNotExpired))
            {
                foreach (ModuleLicenseInfo module in GetActiveModules())
                {
                    _licenseServer.TryDeactivate(module.Code);
                    ModuleLicenseType? result = _licenseServer.GetModuleActivationStatus(module.Code);
                    if (result.HasValue)
                    {
                        LicenseLoader.SetModuleLicense(module.Code, result.Value, module.EndDate);
                    }
                }
                Close();
            }
            else
            {
                if (isNotExpired)
                {
                    WarnAboutIncorrectClientData(_licenseServer.LastError);
                    return;
                }
                WarnAboutNoNetworkConnection(_licenseServer.LastError);
            }
        }

        /// <summary>
        /// After a successful login, the client number and email are stored and the license type is
        /// updated before ChangeActivation runs, so refreshed rows show the new type. Every row is
        /// processed and its display refreshed. The form closes only when the result dialog returns
        /// Cancel. Login failures are handled as in DeactivateAll.
        /// </summary>
        private void ProcessActivations(int clientNr)
        {
            // check if we can login
            if (_licenseServer.TryLogin(clientNr, txtEmail.Text, txtPass.Text, out var isNotExpired))
            {
                LicenseLoader.SetClientNr((int) numClientNr.Value, txtEmail.Text);

                LicenseType? result = _licenseServer.GetLicenseTypeFromServer();
                if (result.HasValue)
                {
                    _licenseType = result.Value;
                    LicenseLoader.SetLicenseType(_licenseType);
                }

                int activeModulesCount = 0;
                foreach (UltraGridRow row in grdModules.Rows)
                {
                    ModuleLicenseInfo module = (ModuleLicenseInfo)row.ListObject;
                    ChangeActivation(module);
                    row.Refresh(RefreshRow.RefreshDisplay);

                    if (module.Activated)
                    {
                        activeModulesCount += 1;
                    }
                }

                if (ShowActivationResult(activeModulesCount))
                    Close();
            }
            else
            {
                if (isNotExpired)
                {
                    WarnAboutIncorrectClientData(_licenseServer.LastError);
                    return;
                }
                WarnAboutNoNetworkConnection(_licenseServer.LastError);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the number of active modules and returns true only when the dialog was closed with
        /// Cancel.
        /// </summary>
        private bool ShowActivationResult(int activeModulesCount)
        {
            using (ModulesActivationResultDialog dialog = new ModulesActivationResultDialog(string.Format(ModulesActivationFormResources.ModulesActivatedFormat, activeModulesCount)))
            {
                return dialog.ShowDialog(this) == DialogResult.Cancel ;
            }
        }

        /// <summary>
        /// A non-empty server reason is added after a blank line below the standard text.
        /// </summary>
        private void WarnAboutIncorrectClientData(string reason)
        {
            string message = ModulesActivationFormResources.CustomerDataNotEntered;
            if (reason.Length > 0)
            {
                message = message + "\n\n" + reason;
            }
            MessageBox.Show(this, message);
        }

        /// <summary>
        /// Same layout as WarnAboutIncorrectClientData, with the network text first.
        /// </summary>
        private void WarnAboutNoNetworkConnection(string reason)
        {
            string message = ModulesActivationFormResources.NoNetworkConnection;
            if (reason.Length > 0)
            {
                message = message + "\n\n" + reason;
            }

            MessageBox.Show(this, message);
        }

        /// <summary>
        /// Opens the configured address for the general conditions with the shell's default
        /// handler.
        /// </summary>
        private void BtShowSoftwareLicenseClick(object sender, EventArgs e)
        {
            Process.Start(ApplicationSettings.GardavikWebsiteGeneralConditions);
        }

        private void ButtonForgotPasswordOnClick(object sender, EventArgs e)
        {
            Process.Start(ApplicationSettings.GardavikWebsiteForgotPassword);
        }

        private void ButtonCloseFormOnClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// With editing switched on, a changed user ID is written back to the loader when focus
        /// leaves the box. The offline button is then checked again, because whether it shows
        /// depends on the loader's current state.
        /// </summary>
        private void UltraTextEditorUserIdOnLeave(object sender, EventArgs e)
        {
            if (Gardavik.Elements.Common.FeatureSwitch.IsTweakUserIdEnabled && LicenseLoader.UserId != ultraTextEditorUserId.Text)
            {
                LicenseLoader.UserId = ultraTextEditorUserId.Text;
                SetOfflineUserVisibility();
            }
        }

        /// <summary>
        /// Clears the offline-user designation in the loader and then rechecks the button, which
        /// hides it once the loader no longer reports a designated offline user.
        /// </summary>
        private void UltraButtonOfflineUserOnClick(object sender, EventArgs e)
        {
            LicenseLoader.ResetIsDesignatedOfflineUser();
            SetOfflineUserVisibility();
        }
    }
}
