/*
 * Collects the inputs of a new-project wizard: name, description, reference number, version,
 * library profiles, geometry input mode, and the project settings that list the used plugin
 * modules. The constructor resolves a ModuleInfoContainer from the service locator.
 * SetDefaultValues then creates a fresh ProjectSettings and adds each licensed module from that
 * container as a used module. ProjectSettings and the two module collections depend on
 * SetDefaultValues having run, because _projectSettings is null until then. NewProjectEventArgs
 * hands such data on through an event.
 */
using System;
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Wizards.Library.Properties;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;

namespace Gardavik.NuoGui.Wizards.Library
{ 
    public class NewProjectData : WizardDataObject, INewProjectData
    {
        #region Fields
        private string _name;
        private string _description;
        private string _referencenumber;
        private ProjectSettings _projectSettings;
        private ProjectVersion _projectVersion;
        /// <summary>
        /// Starts as an empty list, so Profiles is not null on a new object.
        /// </summary>
        private List<CentralLibrariesSelection> _profiles = new List<CentralLibrariesSelection>();
        private bool _customSelection;
        private GeometryInput _geometryInput;
        #endregion

        #region Constructors and destructors
        public NewProjectData()
        {
            // The container is resolved once here and reused by every SetDefaultValues call
            // through UseAllModules.
            _moduleInfoContainer = ServiceLocator.Container.Resolve<ModuleInfoContainer>();
        }
        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String equality compares contents, so setting an equal name from another string
                // instance raises no notification.
                if (_name == value) return;
                _name = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description == value) return;
                _description = value;
                OnPropertyChanged();
            }
        }

        public bool CustomSelection
        {
            get
            {
                return _customSelection;
            }
            set
            {
                if (_customSelection == value) return;
                _customSelection = value;
                OnPropertyChanged();
            }
        }

        public string ReferenceNumber
        {
            get
            {
                return _referencenumber;
            }
            set
            {
                if (_referencenumber == value) return;
                _referencenumber = value;
                OnPropertyChanged();
            }
        }

        public ProjectVersion ProjectVersion
        {
            get
            {
                return _projectVersion;
            }
            set
            {
                if (_projectVersion == value) return;
                _projectVersion = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read-only. It is null until SetDefaultValues runs and is replaced by a new instance on
        /// each call, so a caller holding the old instance does not see the later defaults.
        /// </summary>
        public ProjectSettings ProjectSettings
        {
            get
            {
                return _projectSettings;
            }
        }

        /// <summary>
        /// Reads through _projectSettings, so using this property before SetDefaultValues has run
        /// throws NullReferenceException. HighlightedPluginModules below behaves the same way.
        /// </summary>
        public ICollection<UsedPluginModuleInfo> UsedPluginModules
        {
            get
            {
                return _projectSettings.UsedPluginModules;
            }
        }

        public ICollection<HighlightedPluginModuleInfo> HighlightedPluginModules
        {
            get
            {
                return _projectSettings.HighlightedPluginModules;
            }
        }

        /// <summary>
        /// The setter neither compares nor notifies, and it accepts null.
        /// </summary>
        public List<CentralLibrariesSelection> Profiles
        {
            get
            {
                return _profiles;
            }
            set
            {
                _profiles = value;
            }
        }

        public GeometryInput GeometryInput
        {
            get { return _geometryInput; }
            set
            {
                if (_geometryInput == value) return;
                _geometryInput = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Order matters here: _projectSettings has to exist before SetDefaultProjectSettings,
        /// whose UseModule calls add into it. Because each call creates a new ProjectSettings,
        /// calling this twice does not duplicate module entries.
        /// </summary>
        public override void SetDefaultValues()
        {
            NoPropertyChanged = true;
            Name = Resources.NewProjectData_NewProject;
            _projectSettings = new ProjectSettings();

            CustomSelection = false;
            GeometryInput = GeometryInput.None;

            SetDefaultProjectSettings();
            NoPropertyChanged = false;
        }

        readonly ModuleInfoContainer _moduleInfoContainer;

        private void SetDefaultProjectSettings()
        {
            UseAllModules();
        }

        private void UseAllModules()
        {
            // Only licensed modules are added, in the container's order. For example, with three
            // modules of which two are licensed, AddUsedPluginModule is called twice.
            foreach (var moduleInfo in _moduleInfoContainer.Items)
            {
                if (moduleInfo.IsLicensed) UseModule(moduleInfo);
            }
        }

        private void UseModule(CalculationModuleInfo moduleInfo)
        {
            // Passes the module's Id and DisplayName. What happens with a repeated Id is decided
            // by ProjectSettings.
            this._projectSettings.AddUsedPluginModule(moduleInfo.Id, moduleInfo.DisplayName);
        }

        #endregion
    }

    /// <summary>
    /// Event args carrying the new project data.
    /// </summary>
    public class NewProjectEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the new project data.
        /// </summary>
        public INewProjectData NewProjectData { get; }

        /// <summary>
        /// Create new instance of <see cref="NewProjectEventArgs" />.
        /// </summary>
        /// <param name="newProjectData">The new project data.</param>
        public NewProjectEventArgs(INewProjectData newProjectData)
        {
            // Stores the reference as given, so a null argument leaves NewProjectData null.
            NewProjectData = newProjectData;
        }
    }
}
