/*
 * Holds per-user layout state for forms, lists, tables and configurators as a binary-serializable
 * object graph. The constructor and the OnDeserialized callback both run Init, which replaces any
 * null member with a fresh default object or an empty dictionary, so a graph read from a stream
 * that lacks some fields still has every member set. Public Reset methods swap in new default
 * objects, except ResetAllTableSettings, which empties the existing dictionary in place. Property
 * setters store whatever they are given, null included, and nothing runs Init again for that
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Gardavik.Elements.Config
{
    /// <summary>
    /// Each class in the graph carries Serializable because binary serialization rejects any object
    /// whose type lacks the attribute.
    /// </summary>
    [Serializable]
    public class ReportConfiguratorSettings
    {
        public int TreeWidth { get; set; }
    }

    [Serializable]
    public class TableSettings
    {
        /// <summary>
        /// Stored as an opaque byte array; nothing in these classes reads or checks its content.
        /// </summary>
        public byte[] GridLayout { get; set; }
    }

    [Serializable]
    public class TableConfiguratorSettings
    {
        public byte[] GridLayoutAvailableItems { get; set; }
    }

    [Serializable]
    public class ResourceSettings : ListSettingsBase
    {
    }

    [Serializable]
    public class AspectsOperationsSettingsMain : ListSettingsBase
    {
        /// <summary>
        /// Defaults to None, the enum's zero value.
        /// </summary>
        public AspectsOperationsViewState ViewState { get; set; }
    }

    /// <summary>
    /// Shared by the list-style settings; each derived type inherits both members, which start at
    /// zero.
    /// </summary>
    [Serializable]
    public abstract class ListSettingsBase
    {
        public int ListWidth { get; set; }

        public double RelativeNameColumnWidth { get; set; }
    }

    [Serializable]
    public class MainFormSettings
    {
        /// <summary>
        /// Defaults are false, an empty Rectangle and FormWindowState.Normal, which is that enum's
        /// zero value.
        /// </summary>
        public bool ResetRequested { get; set; }
        public Rectangle WindowPosition { get; set; }
        public FormWindowState WindowState { get; set; }
    }

    [Serializable]
    public class AspectsOperationsSettingsCentralLibrary : ListSettingsBase
    {
    }

    /// <summary>
    /// Settings which define the User Interface.
    /// </summary>
    [Serializable]
    public class UISettings
    {
        /// <summary>
        /// Four separate MainFormSettings objects keep each window's position and state apart.
        /// </summary>
        private MainFormSettings _formSettingsMain;
        private MainFormSettings _formSettingsCentralLibrary;
        private MainFormSettings _formSettingsTableConfigurator;
        private MainFormSettings _formSettingsReportConfigurator;
        private AspectsOperationsSettingsMain _aspectsOperationsSettingsMain;
        private AspectsOperationsSettingsCentralLibrary _aspectsOperationsSettingsCentralLibrary;
        private ResourceSettings _resourceSettingsMain;
        private ResourceSettings _resourceSettingsCentralLibrary;
        private TableConfiguratorSettings _tableConfiguratorSettings;
        private ReportConfiguratorSettings _reportConfiguratorSettings;
        /// <summary>
        /// Keyed by Guid; empty until entries are added, and emptied again by
        /// ResetAllTableSettings.
        /// </summary>
        private Dictionary<Guid, TableSettings> _allTablesSettings;
        private Dictionary<string, bool> _navigationGroupsByVisibility;

        public UISettings()
        {
            Init();
        }

        /// <summary>
        /// Binary deserialization does not run the constructor, so this callback repeats Init to
        /// fill members absent from the stream.
        /// </summary>
        [OnDeserialized]
        private void AfterDeserialization(StreamingContext context)
        {
            Init();
        }

        /// <summary>
        /// Only null members are replaced, so values restored from the stream are kept; the private
        /// Reset helpers it calls always create a new object.
        /// </summary>
        private void Init()
        {
            if (_formSettingsMain == null)
            {
                _formSettingsMain = new MainFormSettings();
            }
            if (_formSettingsCentralLibrary == null)
            {
                _formSettingsCentralLibrary = new MainFormSettings();
            }
            if (_formSettingsTableConfigurator == null)
            {
                _formSettingsTableConfigurator = new MainFormSettings();
            }
            if (_formSettingsReportConfigurator == null)
            {
                _formSettingsReportConfigurator = new MainFormSettings();
            }

            if (_aspectsOperationsSettingsMain == null)
            {
                ResetAspectOperationsSettingsMain();
            }
            if (_aspectsOperationsSettingsCentralLibrary == null)
            {
                ResetAspectOperationsSettingsCentralLibrary();
            }

            if (_resourceSettingsMain == null)
            {
                ResetResourceSettingsMain();
            }
            if (_resourceSettingsCentralLibrary == null)
            {
                ResetResourceSettingsCentralLibrary();
            }

            if (_tableConfiguratorSettings == null)
            {
                ResetTableConfiguratorSettings();
            }

            if (_reportConfiguratorSettings == null)
            {
                ResetReportConfiguratorSettings();
            }

            if (_allTablesSettings == null)
            {
                _allTablesSettings = new Dictionary<Guid, TableSettings>();
            }

            if (_navigationGroupsByVisibility == null)
            {
                _navigationGroupsByVisibility = new Dictionary<string, bool>();
            }
        }

        /// <summary>
        /// The setter stores the value as given, null included, and Init never runs again for this
        /// instance to restore a default.
        /// </summary>
        public MainFormSettings FormSettingsMain
        {
            get { return _formSettingsMain; }
            set { _formSettingsMain = value; }
        }

        public MainFormSettings FormSettingsCentralLibrary
        {
            get { return _formSettingsCentralLibrary; }
            set { _formSettingsCentralLibrary = value; }
        }

        public MainFormSettings FormSettingsTableConfigurator
        {
            get { return _formSettingsTableConfigurator; }
            set { _formSettingsTableConfigurator = value; }
        }

        public MainFormSettings FormSettingsReportConfigurator
        {
            get { return _formSettingsReportConfigurator; }
            set { _formSettingsReportConfigurator = value; }
        }

        public AspectsOperationsSettingsMain AspectsOperationsSettingsMain
        {
            get { return _aspectsOperationsSettingsMain; }
            set { _aspectsOperationsSettingsMain = value; }
        }

        private void ResetAspectOperationsSettingsMain()
        {
            _aspectsOperationsSettingsMain = new AspectsOperationsSettingsMain();
        }

        public AspectsOperationsSettingsCentralLibrary AspectsOperationsSettingsCentralLibrary
        {
            get { return _aspectsOperationsSettingsCentralLibrary; }
            set { _aspectsOperationsSettingsCentralLibrary = value; }
        }

        private void ResetAspectOperationsSettingsCentralLibrary()
        {
            _aspectsOperationsSettingsCentralLibrary = new AspectsOperationsSettingsCentralLibrary();
        }

        /// <summary>
        /// Replaces both aspect-operation settings objects; code that kept a reference to the old
        /// ones keeps seeing the old values.
        /// </summary>
        public void ResetAspectsOperationsSettings()
        {
            ResetAspectOperationsSettingsMain();
            ResetAspectOperationsSettingsCentralLibrary();
        }

        public ResourceSettings ResourceSettingsMain
        {
            get { return _resourceSettingsMain; }
            set { _resourceSettingsMain = value; }
        }

        private void ResetResourceSettingsMain()
        {
            _resourceSettingsMain = new ResourceSettings();
        }

        public ResourceSettings ResourceSettingsCentralLibrary
        {
            get { return _resourceSettingsCentralLibrary; }
            set { _resourceSettingsCentralLibrary = value; }
        }

        private void ResetResourceSettingsCentralLibrary()
        {
            _resourceSettingsCentralLibrary = new ResourceSettings();
        }

        public void ResetResourceSettings()
        {
            ResetResourceSettingsMain();
            ResetResourceSettingsCentralLibrary();
        }

        public TableConfiguratorSettings TableConfiguratorSettings
        {
            get { return _tableConfiguratorSettings; }
            set { _tableConfiguratorSettings = value; }
        }

        /// <summary>
        /// Public, unlike the aspect and resource helpers, and likewise creates a new object rather
        /// than clearing the old one.
        /// </summary>
        public void ResetTableConfiguratorSettings() {
          _tableConfiguratorSettings = new TableConfiguratorSettings();
        }

        public ReportConfiguratorSettings ReportConfiguratorSettings
        {
            get { return _reportConfiguratorSettings; }
            set { _reportConfiguratorSettings = value; }
        }

        public void ResetReportConfiguratorSettings()
        {
            _reportConfiguratorSettings = new ReportConfiguratorSettings();
        }

        public Dictionary<Guid, TableSettings> AllTablesSettings
        {
            get { return _allTablesSettings; }
            set { _allTablesSettings = value; }
        }

        /// <summary>
        /// Clears the existing dictionary instead of replacing it, so every holder of that
        /// reference sees it emptied; if null was assigned through AllTablesSettings, this call
        /// throws NullReferenceException.
        /// </summary>
        public void ResetAllTableSettings()
        {
            _allTablesSettings.Clear();
        }

        /// <summary>
        /// The private setter means callers can change visibility entries only through the
        /// dictionary itself, keyed by string.
        /// </summary>
        public Dictionary<string, bool> NavigationGroupsByVisibility
        {
            get { return _navigationGroupsByVisibility; }
            private set { _navigationGroupsByVisibility = value; }
        }
    }
}
