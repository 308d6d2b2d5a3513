/*
 * Lets the user edit the stored user settings and save them, in a dialog built in code. The
 * drop-down lists are filled in an item order that must match the Cultures and
 * FormsAfterOpenProject arrays, because positions, not texts, map a choice to its stored value.
 * The settings object is resolved from the service container both when loading and on OK. The OK
 * handler writes every field back and saves before the dialog closes with OK, and RestartProgram
 * is decided only inside that handler.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;

namespace Gardavik.NuoGui.Views.Gui.PreferencesView
{
    /// <summary>
    /// The user's preferences: language, the view shown after a project opens, the version check and
    /// the save reminder. OK saves them; a new language asks for a restart of the program.
    /// </summary>
    public class PreferencesForm : Form
    {
        /// <summary>
        /// Index-aligned with the language items: Dutch at index 0 maps to the stored value nl, and
        /// English at index 1 maps to en.
        /// </summary>
        private static readonly string[] Cultures = { "nl", "en" };
        /// <summary>
        /// Index-aligned with the three items of the second drop-down; the string at the chosen
        /// index is what gets stored.
        /// </summary>
        private static readonly string[] FormsAfterOpenProject = { "ProjectData", "DrawRooms", "Rooms" };

        private readonly ComboBox _cmbLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox _cmbFormAfterOpenProject = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly CheckBox _chkCheckVersion = new CheckBox { AutoSize = true, Text = PreferencesFormResources.CheckVersion };
        private readonly CheckBox _chkSaveReminder = new CheckBox { AutoSize = true, Text = PreferencesFormResources.SaveReminder };
        /// <summary>
        /// Range 1 to 240; stored values outside it are clamped when loaded.
        /// </summary>
        private readonly NumericUpDown _numSaveReminderTime = new NumericUpDown { Minimum = 1, Maximum = 240, Width = 60 };

        public PreferencesForm()
        {
            Text = PreferencesFormResources.Preferences;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            table.Controls.Add(new Label { AutoSize = true, Text = PreferencesFormResources.Language }, 0, 0);
            table.Controls.Add(_cmbLanguage, 1, 0);
            table.Controls.Add(new Label { AutoSize = true, Text = PreferencesFormResources.FormAfterOpenProject }, 0, 1);
            table.Controls.Add(_cmbFormAfterOpenProject, 1, 1);
            table.Controls.Add(_chkCheckVersion, 0, 2);
            table.SetColumnSpan(_chkCheckVersion, 2);
            table.Controls.Add(_chkSaveReminder, 0, 3);
            table.Controls.Add(_numSaveReminderTime, 1, 3);

            var btnOk = new Button { Text = PreferencesFormResources.Ok, DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = PreferencesFormResources.Cancel, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            table.Controls.Add(buttons, 0, 4);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            _cmbLanguage.Items.AddRange(new object[] { PreferencesFormResources.Dutch, PreferencesFormResources.English });
            _cmbFormAfterOpenProject.Items.AddRange(new object[] { PreferencesFormResources.ProjectData, PreferencesFormResources.DrawRooms, PreferencesFormResources.Rooms });
            // Keeps the reminder time editable only while the reminder itself is on.
            _chkSaveReminder.CheckedChanged += (sender, e) => _numSaveReminderTime.Enabled = _chkSaveReminder.Checked;
            btnOk.Click += BtnOkClick;

            UserSettings settings = UserSettings;
            // An unknown or null stored culture gives IndexOf -1, which Math.Max turns into 0. A
            // stored de therefore shows Dutch, and pressing OK then saves nl.
            _cmbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(Cultures, settings.GuiCulture));
            _cmbFormAfterOpenProject.SelectedIndex = Math.Max(0, Array.IndexOf(FormsAfterOpenProject, settings.FormAfterOpenProject));
            _chkCheckVersion.Checked = settings.CheckVersion;
            _chkSaveReminder.Checked = settings.SaveReminder;
            // Clamped before assigning because NumericUpDown.Value throws outside
            // Minimum..Maximum; a stored 0 shows as 1, and 500 shows as 240.
            _numSaveReminderTime.Value = Math.Min(_numSaveReminderTime.Maximum, Math.Max(_numSaveReminderTime.Minimum, settings.SaveReminderTime));
            // Set explicitly because CheckedChanged does not fire when Checked is assigned the
            // value it already has, such as false on a fresh form.
            _numSaveReminderTime.Enabled = _chkSaveReminder.Checked;
        }

        /// <summary>
        /// Set when the language changed and was saved; the new language shows after a restart.
        /// </summary>
        public bool RestartProgram { get; private set; }

        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        private void BtnOkClick(object sender, EventArgs e)
        {
            UserSettings settings = UserSettings;
            string culture = Cultures[_cmbLanguage.SelectedIndex];
            // Compared before overwriting, so the restart question appears only when the language
            // really changed.
            bool cultureChanged = settings.GuiCulture != culture;
            settings.GuiCulture = culture;
            settings.FormAfterOpenProject = FormsAfterOpenProject[_cmbFormAfterOpenProject.SelectedIndex];
            settings.CheckVersion = _chkCheckVersion.Checked;
            settings.SaveReminder = _chkSaveReminder.Checked;
            settings.SaveReminderTime = (int)_numSaveReminderTime.Value;
            // Saved before the question, so answering No still keeps the new language for the next
            // start.
            settings.Save();

            // The && short-circuits, so without a language change no message box appears and
            // RestartProgram becomes false.
            RestartProgram = cultureChanged &&
                MessageBox.Show(this, PreferencesFormResources.RestartForLanguage, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
