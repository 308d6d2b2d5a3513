namespace Gardavik.Elements.Config
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Properties;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;

    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    public sealed class UserSettings : ApplicationSettingsBase
    {
        protected override void OnSettingsLoaded(object sender, SettingsLoadedEventArgs e)
        {
            base.OnSettingsLoaded(sender, e);

            this.AssureCentralLibraryFilePathIsAbsolute();

            if (!string.IsNullOrEmpty(this.UISettingsBinary))
            {
                this.UISettings = DeserializeBinary<UISettings>(Convert.FromBase64String(this.UISettingsBinary));
            }

            if (this.UISettings == null)
            {
                // Make sure we have something to work with.
                this.UISettings = new UISettings();
            }

            // After loading the settings directly save them so any missing settings will be initialized with their default values
            this.Save();
        }

        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            base.OnSettingsSaving(sender, e);

            var binary = SerializeBinary(this.UISettings);
            if (binary != null && binary.Length != 0)
            {
                this.UISettingsBinary = Convert.ToBase64String(binary);
            }
        }

        /// <summary>
        /// Serializes an object to a byte array using the <see cref="BinaryFormatter"/>.
        /// </summary>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <param name="value">Object to serialize.</param>
        /// <returns>Byte array or <c>null</c> if <paramref name="value"/> is <c>null</c>.</returns>
        private static byte[] SerializeBinary<T>(T value)
            where T : class
        {
            if (Equals(value, null))
            {
                return null;
            }

            using (var memoryStream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, value);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Deserializes a byte array to an object of type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <param name="value">Byte array.</param>
        /// <returns>De-serialized object or <c>default</c> if <paramref name="value"/> is <c>null</c> or de-serialization failed.</returns>
        private static T DeserializeBinary<T>(byte[] value)
        {
            if ((value == null) || value.Length.Equals(0))
            {
                return default(T);
            }

            try
            {
                using (var memoryStream = new MemoryStream(value))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Binder = new UISettingsBinder();
                    var deserialized = formatter.Deserialize(memoryStream);
                    return (deserialized is T) ? (T)deserialized : default(T);
                }
            }
            catch (Exception e) when (e is ArgumentNullException || e is SerializationException || e is System.Security.SecurityException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Limits the types that may be created while reading the stored UI settings.
        /// </summary>
        private sealed class UISettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(typeName);
                }

                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }

                if (type.IsGenericType)
                {
                    foreach (var argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }

                    type = type.GetGenericTypeDefinition();
                }

                return type.Assembly == typeof(UISettings).Assembly
                    || type.IsPrimitive
                    || type.IsEnum
                    || type == typeof(string)
                    || type == typeof(decimal)
                    || type == typeof(DateTime)
                    || type == typeof(TimeSpan)
                    || type == typeof(Guid)
                    || type == typeof(Nullable<>)
                    || type.Namespace == "System.Drawing"
                    || type.Namespace == "System.Collections.Generic";
            }
        }

        /// <summary>
        /// In previous versions of Elements, the default value of <see cref="UserSettings.CentralLibraryFilePath"/> was
        /// incorrectly stored as an absolute path (and not containing environment variables) in the 'user-settings' config file.
        /// This method tries to fix this by checking if the current value is not absolute, but matches the 'old' invalid default
        /// value, and sets it back to a valid default value if true. This assumes two things:
        /// I) All u-settings installed (by the installer) have the original, invalid default value and would therefore be fixed.
        /// II) Non-upgraded installations, but users that explicitly changed the value themselves would break.
        /// </summary>
        private void AssureCentralLibraryFilePathIsAbsolute()
        {
            bool isUpgradeScenario;
            if (string.IsNullOrEmpty(CentralLibraryFilePath))
            {
                // Not the same as 'using default value' since default value is not empty.
                // This covers an upgrade 'scenario' like above case I).
                isUpgradeScenario = true;
            }
            else
            {
                // Covers case II), 'using old default value'.
                var cfp = GetSettingsProperty(nameof(CentralLibraryFilePath));
                isUpgradeScenario = CentralLibraryFilePath == (string)cfp.DefaultValue;
            }

            if (isUpgradeScenario)
            {
                CentralLibraryFilePath = DefaultCentralLibraryFilePath;
            }
        }

        /// <summary>
        /// Get the default value (from u-settings config XML) of the central-library file-path.
        /// Expands relevant environment variables for convenient access.
        /// </summary>
        /// <returns>Value representing this default.</returns>
        public string DefaultCentralLibraryFilePath
        {
            get
            {
                // Notice: Need to expand culture, 'ExpandFileName' only expands folder paths.
                var p = (string)GetSettingsProperty(nameof(CentralLibraryFilePath)).DefaultValue;
                p = p.Replace("%UICULTURE%", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

                return ExpandFileName(p);
            }
        }

        /// <summary>
        /// Look up a setting property by its name.
        /// </summary>
        /// <param name="propertyName">Name of the property to look up.</param>
        /// <returns>Setting property.</returns>
        /// <exception cref="ElementsException">If looking up property failed.</exception>
        private SettingsProperty GetSettingsProperty(string propertyName)
        {
            var r = this.Properties[propertyName];
            if (r == null)
            {
                throw new ElementsException(string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    Resources.UserSettings_PropertyNotFoundExceptionFormat,
                    propertyName));
            }

            return r;
        }

        /// <summary>
        /// Expand file names by common environment variables and our own environment variables.
        /// </summary>
        /// <param name="fileName">The file name to expand.</param>
        /// <returns>The expanded file name.</returns>
        internal static string ExpandFileName(string fileName)
        {
            fileName = Environment.ExpandEnvironmentVariables(fileName);
            fileName = fileName.Replace("%APPDATACOMMON%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            fileName = fileName.Replace("%MYDOCUMENTS%", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            return fileName;
        }

        public static UserSettings Default { get; } = ((UserSettings)(Synchronized(new UserSettings())));
        public UISettings UISettings { get; private set; } = new UISettings();

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indicates whether the settings are to be upgraded from a previous installation.")]
        [DefaultSettingValueAttribute("True")]
        public bool CallUpgrade
        {
            get => ((bool)(this[nameof(CallUpgrade)]));
            set => this[nameof(CallUpgrade)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The full path to the central-library file.")]
        [DefaultSettingValueAttribute("%APPDATACOMMON%\\Gardavik\\Elements\\Data\\GardavikLibrary-%UICULTURE%.vl")]
        public string CentralLibraryFilePath
        {
            get => ((string)(this[nameof(CentralLibraryFilePath)]));
            set => this[nameof(CentralLibraryFilePath)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Currently opened project file")]

        [DefaultSettingValueAttribute("")]
        public string CurrentProject
        {
            get => ((string)(this[nameof(CurrentProject)]));
            set => this[nameof(CurrentProject)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Time (in minutes) between autosave action")]
        [DefaultSettingValueAttribute("30")]
        public int SaveReminderTime
        {
            get => ((int)(this[nameof(SaveReminderTime)]));
            set => this[nameof(SaveReminderTime)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indicates wether autosave feature is activated")]
        [DefaultSettingValueAttribute("True")]
        public bool SaveReminder
        {
            get => ((bool)(this[nameof(SaveReminder)]));
            set => this[nameof(SaveReminder)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Whether the manual Save-action, should also create a backup copy of the project")]
        [DefaultSettingValueAttribute("False")]
        public bool BackupWithSave
        {
            get => ((bool)(this[nameof(BackupWithSave)]));
            set => this[nameof(BackupWithSave)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indicates the maximum number of backup files ")]
        [DefaultSettingValueAttribute("4")]
        public int MaxNumberBackups
        {
            get => ((int)(this[nameof(MaxNumberBackups)]));
            set => this[nameof(MaxNumberBackups)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Configuration file belonging to currently open project (containing project dependend settings)")]
        [DefaultSettingValueAttribute("")]
        public string ProjectConfig
        {
            get => ((string)(this[nameof(ProjectConfig)]));
            set => this[nameof(ProjectConfig)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("culture to be used by application")]
        [DefaultSettingValueAttribute("")]
        public string GuiCulture
        {
            get => ((string)(this[nameof(GuiCulture)]));
            set => this[nameof(GuiCulture)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("list of most recent projects")]
        public global::System.Collections.Specialized.StringCollection MruFiles
        {
            get => ((global::System.Collections.Specialized.StringCollection)(this[nameof(MruFiles)]));
            set => this[nameof(MruFiles)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("show splash screen")]
        [DefaultSettingValueAttribute("True")]
        public bool ShowSplash
        {
            get => ((bool)(this[nameof(ShowSplash)]));
            set => this[nameof(ShowSplash)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("show all menu items")]
        [DefaultSettingValueAttribute("False")]
        public bool ShowAllMenuItems
        {
            get => ((bool)(this[nameof(ShowAllMenuItems)]));
            set => this[nameof(ShowAllMenuItems)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("hide the warning shown when a template is used")]
        [DefaultSettingValueAttribute("False")]
        public bool HideUseTemplateWarningMessage
        {
            get => ((bool)(this[nameof(HideUseTemplateWarningMessage)]));
            set => this[nameof(HideUseTemplateWarningMessage)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("form to be shown after project is opened")]
        [DefaultSettingValueAttribute("ProjectDetails")]
        public string FormAfterOpenProject
        {
            get => ((string)(this[nameof(FormAfterOpenProject)]));
            set => this[nameof(FormAfterOpenProject)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("check for latest version")]
        [DefaultSettingValueAttribute("True")]
        public bool CheckVersion
        {
            get => ((bool)(this[nameof(CheckVersion)]));
            set => this[nameof(CheckVersion)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("camera positions of various views")]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <string>dummy_item</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection CameraPositions
        {
            get => ((global::System.Collections.Specialized.StringCollection)(this[nameof(CameraPositions)]));
            set => this[nameof(CameraPositions)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("type of driver to use for 3D-views (OpenGL, DirectX)")]
        [DefaultSettingValueAttribute("OpenGL")]
        public string RenderDevice
        {
            get => ((string)(this[nameof(RenderDevice)]));
            set => this[nameof(RenderDevice)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Color used for hilighting module specific items")]
        [DefaultSettingValueAttribute("HotTrack")]
        public global::System.Drawing.Color ModulesHighlightColor
        {
            get => ((global::System.Drawing.Color)(this[nameof(ModulesHighlightColor)]));
            set => this[nameof(ModulesHighlightColor)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("should a proxy be used for internet connections")]
        [DefaultSettingValueAttribute("False")]
        public bool UseProxy
        {
            get => ((bool)(this[nameof(UseProxy)]));
            set => this[nameof(UseProxy)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("address of the proxy")]
        [DefaultSettingValueAttribute("")]
        public string ProxyAddress
        {
            get => ((string)(this[nameof(ProxyAddress)]));
            set => this[nameof(ProxyAddress)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("port used by the proxy")]
        [DefaultSettingValueAttribute("80")]
        public string ProxyPort
        {
            get => ((string)(this[nameof(ProxyPort)]));
            set => this[nameof(ProxyPort)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("username to connect to proxy")]
        [DefaultSettingValueAttribute("")]
        public string ProxyUser
        {
            get => ((string)(this[nameof(ProxyUser)]));
            set => this[nameof(ProxyUser)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("password to connect to proxy")]
        [DefaultSettingValueAttribute("")]
        public string ProxyPassword
        {
            get => ((string)(this[nameof(ProxyPassword)]));
            set => this[nameof(ProxyPassword)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Clientnumber of company ")]
        [DefaultSettingValueAttribute("")]
        public string ClientNumber
        {
            get => ((string)(this[nameof(ClientNumber)]));
            set => this[nameof(ClientNumber)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Email address of registered user")]
        [DefaultSettingValueAttribute("")]
        public string ClientEmail
        {
            get => ((string)(this[nameof(ClientEmail)]));
            set => this[nameof(ClientEmail)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Password of registered user")]
        [DefaultSettingValueAttribute("")]
        public string ClientPassword
        {
            get => ((string)(this[nameof(ClientPassword)]));
            set => this[nameof(ClientPassword)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indicates whether the first item of the navigation group should be opened.")]
        [DefaultSettingValueAttribute("False")]
        public bool OpenFirstMenuItem
        {
            get => ((bool)(this[nameof(OpenFirstMenuItem)]));
            set => this[nameof(OpenFirstMenuItem)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Email address for running demo")]
        [DefaultSettingValueAttribute("")]
        public string DemoEmail
        {
            get => ((string)(this[nameof(DemoEmail)]));
            set => this[nameof(DemoEmail)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The last selected layout on the Kpi Dashboard.")]
        [DefaultSettingValueAttribute("0")]
        public int LastSelectedKpiDashboardLayout
        {
            get => ((int)(this[nameof(LastSelectedKpiDashboardLayout)]));
            set => this[nameof(LastSelectedKpiDashboardLayout)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("UISettings-related properties such as position, size, state, formatting, etc. for some forms.")]
        [DefaultSettingValueAttribute("")]
        public string UISettingsBinary
        {
            get => ((string)(this[nameof(UISettingsBinary)]));
            set => this[nameof(UISettingsBinary)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("How buildings are drawn in OgreCAD.")]
        [DefaultSettingValueAttribute("StitchOpaque")]
        public string ViewDetail
        {
            get => ((string)(this[nameof(ViewDetail)]));
            set => this[nameof(ViewDetail)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indication whether results are stored persistently in the project.")]
        [DefaultSettingValueAttribute("True")]
        public bool SaveResultsInProject
        {
            get => ((bool)(this[nameof(SaveResultsInProject)]));
            set => this[nameof(SaveResultsInProject)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("Indication whether flexible reports are enabled in calculation and in view.")]
        [DefaultSettingValueAttribute("True")]
        public bool EnableFlexibleReports
        {
            get => ((bool)(this[nameof(EnableFlexibleReports)]));
            set => this[nameof(EnableFlexibleReports)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The default storey height.")]
        [DefaultSettingValueAttribute("3250")]
        public int DefaultLayerHeight
        {
            get => ((int)(this[nameof(DefaultLayerHeight)]));
            set => this[nameof(DefaultLayerHeight)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The type of the CSV export and import.")]
        [DefaultSettingValueAttribute("Default")]
        public global::Gardavik.Elements.Common.CsvType CsvType
        {
            get => ((global::Gardavik.Elements.Common.CsvType)(this[nameof(CsvType)]));
            set => this[nameof(CsvType)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("camera positions of various views")]
        [DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <string>dummy_item</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection CameraPositions1
        {
            get => ((global::System.Collections.Specialized.StringCollection)(this[nameof(CameraPositions1)]));
            set => this[nameof(CameraPositions1)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The default value of the flow-rate unit.")]
        [DefaultSettingValueAttribute("PerHour")]
        public string DefaultFlowRateUnit
        {
            get => ((string)(this[nameof(DefaultFlowRateUnit)]));
            set => this[nameof(DefaultFlowRateUnit)] = (value);
        }

        [UserScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [SettingsDescriptionAttribute("The identifies of the client organization.")]
        [DefaultSettingValueAttribute("")]
        public string ClientOrganizationId
        {
            get => ((string)(this[nameof(ClientOrganizationId)]));
            set => this[nameof(ClientOrganizationId)] = (value);
        }
    }
}
