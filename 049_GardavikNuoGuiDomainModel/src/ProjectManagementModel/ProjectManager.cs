/*
 * Keeps the one open project and the user's license state, and answers whether activities, modules
 * and projects are allowed under that license. Assigning CurrentProject first publishes a closing
 * event for the old project and moves the ModelChanged subscription to the new one. It then raises
 * CurrentProjectChanged locally and publishes a ProjectChangedEvent through the event aggregator.
 * License state (overall license type plus fully licensed and trial module flags) is pulled from
 * the Loader, either by LoadLicensedModules or whenever the loader raises LicensesChanged, and
 * LicensedModulesChanged fires only when one of those three values really changes. Allowance
 * questions turn activities and license kinds into row and column indices of three static boolean
 * tables.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.ModelChange;
    using Gardavik.NuoGui.DomainModel.Library.Modules;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    
    /// <summary>
    /// Must be disposed to detach from the loader's LicensesChanged event; disposing also closes
    /// the current project, so project events fire during Dispose.
    /// </summary>
    public class ProjectManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// The aggregator is not disposed here, and it may be null, in which case both Publish
        /// methods silently skip publishing.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Usage", 
            "CA2213:DisposableFieldsShouldBeDisposed", 
            Justification = "Is shared and resides when creating application during application initialization (Composition Root)")]
        private readonly EventAggregator _eventAggregator;
        /// <summary>
        /// Written only through the CurrentProject setter, so the ModelChanged subscription always
        /// follows whichever project is current.
        /// </summary>
        private Project _currentProject;

        /// <summary>
        /// Rows are indexed by GetProjectActivityAsInt (0 to 5, in the order of the row labels);
        /// columns by Loader.GetLicenseTypeAsInt of the user's overall license, seven columns.
        /// Column 0 denies every activity and column 1 allows every one. Example: SaveProject maps
        /// to row 2, so a license whose index is 2 gives false.
        /// </summary>
        private static readonly bool[,] ActivityAllowance = new[,]
            {
                /* Create New          */    { false,      true,       true,           true,              true,       true, false },
                /* Open               */    { false,      true,       true,           true,              true,       true, true  },
                /* Save               */    { false,      true,       false,          true,              true,       true, false },
                /* All Modules Visible */    { false,      true,       true,           false,             false,      false, false },
                /* Calculate          */    { false,      true,       false,          true,              true,       true, true  },
                /* Export             */    { false,      true,       false,          true,              true,       true, false }
            };

        /// <summary>
        /// Same rows as ActivityAllowance; the three columns come from
        /// Loader.GetModuleLicenseTypeAsInt of the module's own license kind. Column 0 denies
        /// everything, column 1 allows everything, and column 2 allows everything except Export
        /// (row 5).
        /// </summary>
        private static readonly bool[,] ActivityModuleAllowance = new[,]
            {
                /* Create New                  */          { false,      true,       true  },
                /* Open                        */          { false,      true,        true  },
                /* Save                        */          { false,      true,        true  },
                /* All Modules Visible         */          { false,      true,        true  },
                /* Calculate                   */          { false,      true,        true  },
                /* Export                      */          { false,      true,        false  }
            };
        
        /// <summary>
        /// Row is the user's license index and column the project's license index, both from
        /// Loader.GetLicenseTypeAsInt. Row 0 can open nothing and row 1 can open projects of every
        /// license type; row 6 only opens projects whose license index is 3.
        /// </summary>
        private static readonly bool[,] OpenProjectAllowance = new[,]
            {
                { false,       false,       false,      false,                   false,               false,             false   },
                { true,        true,        true,       true,                    true,                true,              true    },
                { false,       true,        true,       true,                    true,                true,              false   },
                { false,       true,        false,      true,                    false,               false,             false   },
                { false,       true,        false,      false,                   true,                true,              false   },
                { false,       true,        false,      false,                   true,                true,              false   },
                { false,       false,       false,      true,                    false,               false,             false   }
            };

        /// <summary>
        /// Makes a second Dispose call a no-op, so the project is not closed twice and the loader
        /// handler is not removed twice.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this instance has current project.
        /// </summary>
        public bool HasCurrentProject
        {
            get
            {
                return CurrentProject != null;
            }
        }
        
        /// <summary>
        /// Gets or sets the current project.
        /// When the current project changes the <see cref="CurrentProjectChanged"/> event is fired.
        /// </summary>
        /// <value>The current project.</value>
        public Project CurrentProject
        {
            get
            {
                return _currentProject;
            }

            set
            {
                // Reassigning the project already current does nothing and raises no events.
                if (_currentProject != value)
                {
                    if (_currentProject != null)
                    {
                        // Publish ProjectClosingEvent: the moment this event is published we can still reach
                        // the Project as we did so far and do our thing.
                        PublishProjectClosingEvent(_currentProject);

                        // Unsubscribing only after the closing event means model changes made by
                        // closing handlers are still forwarded through ModelChanged.
                        _currentProject.ModelChanged -= CurrentProjectModelChanged;
                    }

                    // Kept so both change notifications can report the project being replaced; it
                    // is null when no project was open.
                    var oldProject = _currentProject;
                    _currentProject = value;

                    if (_currentProject != null)
                    {
                        // From here on, the new project's model changes are re-raised by
                        // CurrentProjectModelChanged with this manager as sender.
                        _currentProject.ModelChanged += CurrentProjectModelChanged;
                    }

                    // Fire the events for the changed project
                    OnCurrentProjectChanged(new ProjectChangeEventArgs(oldProject, _currentProject));
                    // The local event is raised before the aggregator event; in both, old or new
                    // project may be null (opening the first project, or clearing with null).
                    PublishProjectChangedEvent(oldProject, _currentProject);
                }
            }
        }

        public virtual ProjectVersion CurrentProjectVersion
        {
            get
            {
                // Null when no project is open, so callers of UsedAndLicensedModules and similar
                // members see an empty result rather than an exception.
                return CurrentProject == null ? null : CurrentProject.CurrentProjectVersion;
            }
        }
        
        public CentralLibrary CentralLibrary { get; set; }

        public LicenseType LicenseType { get; private set; }

        public CalculationModuleType FullyLicensedModules { get; private set; }

        public CalculationModuleType TrialModules { get; private set; }

        public virtual CalculationModuleType LicensedModules
        {
            // A module counts as licensed when its flag is in either the full or the trial set.
            get { return FullyLicensedModules | TrialModules; }
        }

        public CalculationModuleType UsedAndLicensedModules
        {
            get
            {
                // Starts empty; with no current project version the result stays empty. Each of
                // the five modules is added only when the project settings use it and its flag is
                // present in LicensedModules. Example: the project uses HeatLoss and Financial
                // while licensed modules are HeatLoss and CoolingNeed, so only HeatLoss is
                // returned.
                CalculationModuleType result = 0;
                if (CurrentProjectVersion != null)
                {
                    ProjectSettings settings = CurrentProjectVersion.Settings;
                    CalculationModuleType licensedModules = LicensedModules;
                    // Convert.ToBoolean turns the masked flag value into true when any bit
                    // survives the AND, i.e. when the module is licensed.
                    if (settings.ProjectUsesHeatLossCalculation && Convert.ToBoolean(licensedModules & CalculationModuleType.HeatLoss))
                    {
                        result |= CalculationModuleType.HeatLoss;
                    }

                    if (settings.ProjectUsesCoolingNeedCalculation && Convert.ToBoolean(licensedModules & CalculationModuleType.CoolingNeed))
                    {
                        result |= CalculationModuleType.CoolingNeed;
                    }

                    if (settings.ProjectUsesBuildingSimulation && Convert.ToBoolean(licensedModules & CalculationModuleType.BuildingSimulation))
                    {
                        result |= CalculationModuleType.BuildingSimulation;
                    }

                    if (settings.ProjectUsesEpgCalculation && Convert.ToBoolean(licensedModules & CalculationModuleType.EnergyPerformance))
                    {
                        result |= CalculationModuleType.EnergyPerformance;
                    }

                    if (settings.ProjectUsesFinancialModule && Convert.ToBoolean(licensedModules & CalculationModuleType.Financial))
                    {
                        result |= CalculationModuleType.Financial;
                    }
                }

                return result;
            }
        }

        public CalculationModuleType HighlightedAndLicensedModules
        {
            get
            {
                CalculationModuleType result = 0;
                CalculationModuleType licensedModules = LicensedModules;
                // Unlike UsedAndLicensedModules, a module here also needs its
                // ProjectHighLightsModule setting before it is included.
                if (CurrentProject != null)
                {
                    var settings = CurrentProject.CurrentProjectVersion.Settings;
                    if (settings.ProjectUsesHeatLossCalculation)
                    {
                        // Highlighted implies used
                        if (settings.HeatLossCalculationSettings.ProjectHighLightsModule && Convert.ToBoolean(licensedModules & CalculationModuleType.HeatLoss))
                        {
                            result |= CalculationModuleType.HeatLoss;
                        }
                    }

                    if (settings.ProjectUsesCoolingNeedCalculation)
                    {
                        // Highlighted implies used
                        if (settings.CoolingNeedCalculationSettings.ProjectHighLightsModule && Convert.ToBoolean(licensedModules & CalculationModuleType.CoolingNeed))
                        {
                            result |= CalculationModuleType.CoolingNeed;
                        }
                    }

                    if (settings.ProjectUsesBuildingSimulation)
                    {
                        // Highlighted implies used
                        if (settings.BuildingSimulationSettings.ProjectHighLightsModule && Convert.ToBoolean(licensedModules & CalculationModuleType.BuildingSimulation))
                        {
                            result |= CalculationModuleType.BuildingSimulation;
                        }
                    }

                    if (settings.ProjectUsesEpgCalculation)
                    {
                        // Highlighted implies used
                        if (settings.EpgCalculationSettings.ProjectHighLightsModule && Convert.ToBoolean(licensedModules & CalculationModuleType.EnergyPerformance))
                        {
                            result |= CalculationModuleType.EnergyPerformance;
                        }
                    }

                    if (settings.ProjectUsesFinancialModule)
                    {
                        // Highlighted implies used
                        if (settings.FinancialCalculationSettings.ProjectHighLightsModule && Convert.ToBoolean(licensedModules & CalculationModuleType.Financial))
                        {
                            result |= CalculationModuleType.Financial;
                        }
                    }
                }
                else
                {
                    // With no project open every module is reported as highlighted, whatever the
                    // license says.
                    result |= CalculationModuleType.All;
                }

                return result;
            }
        }

        public bool HasLicense(ModuleLicenseType moduleLicenseType)
        {
            // With NoLicense the switch is skipped and false is returned for every argument, so
            // even ModuleLicenseType.None does not throw in that case.
            bool result = !(LicenseType == LicenseType.NoLicense);
            if (result)
            {
                switch (moduleLicenseType)
                {
                    case ModuleLicenseType.FullLicense:
                        result = !(FullyLicensedModules == CalculationModuleType.None);
                        break;
                    case ModuleLicenseType.TrialLicense:
                        result = !(TrialModules == CalculationModuleType.None);
                        break;
                    case ModuleLicenseType.AllLicenses:
                        // True when at least one of the two module sets is non-empty.
                        result = !(FullyLicensedModules == CalculationModuleType.None && TrialModules == CalculationModuleType.None);
                        break;
                    case ModuleLicenseType.None:
                        // None is rejected with a resource message only when the user has some
                        // license; values outside the listed cases throw without a message.
                        throw new ArgumentOutOfRangeException("moduleLicenseType", moduleLicenseType, Resources.ProjectManager_HasLicense_ValueNotAllowed);
                    default:
                        throw new ArgumentOutOfRangeException("moduleLicenseType");
                }
            }

            return result;
        }

        /// <summary>
        /// The single source of license data; created in the constructor and never replaced.
        /// </summary>
        public Loader ModuleLoader { get; private set; }

        #endregion

        #region Construction and Destruction

        public ProjectManager(EventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

            ModuleLoader = new Loader();
            // Any license change reported by the loader, including after SaveLicensedModules,
            // re-reads the three license values.
            ModuleLoader.LicensesChanged += ModuleLoaderLicensesSaved;

            // Starts as unlicensed with no modules until LoadLicensedModules runs or the loader
            // reports a change; the event fires here only if these differ from the properties'
            // default values.
            SetLicensedModules(LicenseType.NoLicense, CalculationModuleType.None, CalculationModuleType.None);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);

            // Standard dispose pattern; there is no finalizer in this class, so suppression only
            // matters for derived types that add one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; 
        /// <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Goes through the setter, so the closing event, CurrentProjectChanged and the
                    // aggregator change event all fire with a null new project.
                    CurrentProject = null;

                    if (ModuleLoader != null)
                    {
                        ModuleLoader.LicensesChanged -= ModuleLoaderLicensesSaved;
                    }
                }

                _disposed = true;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after the current project reference has been swapped, with old and new project in
        /// the arguments.
        /// </summary>
        public event EventHandler<ProjectChangeEventArgs> CurrentProjectChanged;

        /// <summary>
        /// Raised from SetLicensedModules only when a license value changed, or whenever someone
        /// calls InvokeLicensedModulesChanged.
        /// </summary>
        public virtual event EventHandler LicensedModulesChanged;

        /// <summary>
        /// Relays ModelChanged of whichever project is current, so listeners need not resubscribe
        /// when the project changes.
        /// </summary>
        public event EventHandler<ModelChangedEventArgs> ModelChanged;

        #endregion

        #region Event invokers / Event handlers

        protected virtual void OnCurrentProjectChanged(ProjectChangeEventArgs eventArgs)
        {
            // Copying the delegate to a local keeps the call from failing if the last handler
            // unsubscribes between the null check and the call.
            var handler = CurrentProjectChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        private void PublishProjectClosingEvent(Project project)
        {
            if (_eventAggregator != null)
            {
                var projectClosingEvent = _eventAggregator.GetEvent<ProjectClosingEvent>();
                // Published while the project is still current and still wired to ModelChanged, so
                // subscribers can use it fully.
                projectClosingEvent.Publish(project);
            }
        }

        private void PublishProjectChangedEvent(Project oldProject, Project newProject)
        {
            if (_eventAggregator != null)
            {
                var projectChangedEvent = _eventAggregator.GetEvent<ProjectChangedEvent>();
                // The old and new project are wrapped in one payload object, mirroring
                // ProjectChangeEventArgs for the local event.
                var projectChange = new ProjectChange(oldProject, newProject);
                projectChangedEvent.Publish(projectChange);                
            }
        }

        /// <summary>
        /// Public, so callers can force listeners to refresh even when no license value changed.
        /// </summary>
        public void InvokeLicensedModulesChanged()
        {
            var handler = LicensedModulesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void CurrentProjectModelChanged(object sender, ModelChangedEventArgs e)
        {
            var modelChanged = ModelChanged;
            if (modelChanged != null)
            {
                // Sender becomes the manager; the original event arguments are passed through
                // untouched.
                modelChanged(this, e);
            }
        }

        #endregion

        #region Methods

        public ProjectVersion CreateProject(INewProjectData newProjectData)
        {
            // The new version is labelled "1.0", has an empty description, is stamped with local
            // DateTime.Now, and copies the used and highlighted module selections from the input.
            var version = new ProjectVersion
                              {
                                  ProjectVersionData = new ProjectVersionData
                                                           {   
                                                               Version = "1.0",
                                                               Description = string.Empty,
                                                               CreationDate = DateTime.Now
                                                           },
                                  Settings = new ProjectSettings
                                                 {
                                                     UsedModules = newProjectData.UsedModules,
                                                     HighLightedModules = newProjectData.HighLightedModules
                                                 }
                              };

            var project = new Project
                              {
                                  Name = newProjectData.Name,
                                  Description = newProjectData.Description,
                                  ProjectData = new ProjectData
                                                    {
                                                        ReferenceNumber = newProjectData.ReferenceNumber
                                                    }
                              };

            // The version is first attached to the project and then made its current version, so
            // CurrentProjectVersion and the settings it exposes are available before the project
            // becomes current.
            project.AssociateProjectVersion(version);
            project.CurrentProjectVersion = version;

            // Replaces any open project, which fires the closing and change events for the
            // previous one before this method returns.
            CurrentProject = project;

            // Returns the version, not the project; the project itself is reachable through
            // CurrentProject.
            return version;
        }

        #region Licensing of modules

        public void LoadLicensedModules()
        {
            // If loading makes the loader raise LicensesChanged, the values are already pulled;
            // the explicit pull that follows then finds no difference and fires no second event.
            ModuleLoader.LoadLicenses();
            
            SetLicensedModules();
        }

        public void SaveLicensedModules()
        {   
            // The properties are not refreshed here; they change only if the loader raises
            // LicensesChanged.
            ModuleLoader.SaveLicenses();
        }

        private void SetLicensedModules(
            LicenseType licenseType, 
            CalculationModuleType fullyLicensedModules, 
            CalculationModuleType trialModules)
        {
            // Each of the three values is compared and assigned independently, so the event fires
            // at most once per call. Example: going from (NoLicense, None, None) to (FullLicense,
            // HeatLoss, None) changes two values and raises a single LicensedModulesChanged.
            bool needsUpdateEvent = false;
            if (LicenseType != licenseType)
            {
                needsUpdateEvent = true;
                LicenseType = licenseType;
            }

            if (FullyLicensedModules != fullyLicensedModules)
            {
                needsUpdateEvent = true;
                FullyLicensedModules = fullyLicensedModules;
            }

            if (TrialModules != trialModules)
            {
                needsUpdateEvent = true;
                TrialModules = trialModules;
            }

            if (needsUpdateEvent)
            {   
                InvokeLicensedModulesChanged();
            }
        }

        private void SetLicensedModules()
        {
            // Pulls the overall license type plus the active full and trial module sets from the
            // loader and applies them through the change-detecting overload.
            SetLicensedModules(
                ModuleLoader.LicenseType,
                ModuleLoader.GetActiveCalculationModules(ModuleLicenseType.FullLicense),
                ModuleLoader.GetActiveCalculationModules(ModuleLicenseType.TrialLicense));
        }

        private void ModuleLoaderLicensesSaved(object sender, EventArgs e)
        {
            SetLicensedModules();
        }
        
        public ModuleLicenseType GetModuleLicenseType(CalculationModuleType moduleType)
        {   
            ModuleLicenseType result = ModuleLicenseType.None;
            // Every bit of moduleType must be covered by one set alone. Example: asking for
            // HeatLoss together with CoolingNeed, where HeatLoss is full and CoolingNeed is trial,
            // gives None because neither set holds both. A value with no bits always yields
            // FullLicense.
            if ((FullyLicensedModules & moduleType) == moduleType)
            {
                result = ModuleLicenseType.FullLicense;
            }
            else if ((TrialModules & moduleType) == moduleType)
            {
                result = ModuleLicenseType.TrialLicense;
            }

            return result;
        }

        #endregion

        #region Allowances per activity

        public bool CheckActivityAllowance(ProjectActivity projectActivity)
        {
            // Considers only the user's overall license type, not individual modules.
            return CheckActivityAllowance(projectActivity, LicenseType);
        }

        public bool CheckActivityAllowance(ProjectActivity projectActivity, CalculationModuleType moduleType)
        {
            // The overall-license check runs first, so an unknown activity throws before
            // moduleType is validated.
            var result = CheckActivityAllowance(projectActivity, LicenseType);
            ModuleLicenseType moduleLicenseType;
            switch (moduleType)
            {
                case CalculationModuleType.HeatLoss:
                case CalculationModuleType.CoolingNeed:
                case CalculationModuleType.BuildingSimulation:
                case CalculationModuleType.Financial:
                case CalculationModuleType.EnergyPerformance:
                    // A module the user has no license for maps to ModuleLicenseType.None, and the
                    // ActivityModuleAllowance column for that kind then decides; the result is the
                    // AND of both tables.
                    moduleLicenseType = GetModuleLicenseType(moduleType);
                    result &= CheckActivityAllowance(projectActivity, moduleLicenseType);
                    break;
                default:
                    // Only the five single calculation modules are accepted; combined flags or any
                    // other value throw.
                    throw new ArgumentOutOfRangeException("moduleType");
            }
            
            return result;
        }

        private static bool CheckActivityAllowance(ProjectActivity projectActivity, LicenseType licenseType)
        {
            var projectActivityAsInt = GetProjectActivityAsInt(projectActivity);
            var licenseTypeAsInt = Loader.GetLicenseTypeAsInt(licenseType);
            // Plain table lookup; the row comes from the activity, the column from the loader's
            // mapping of the license type.
            return ActivityAllowance[projectActivityAsInt, licenseTypeAsInt];
        }

        private static bool CheckActivityAllowance(ProjectActivity projectActivity, ModuleLicenseType moduleLicenseType)
        {
            var projectActivityAsInt = GetProjectActivityAsInt(projectActivity);
            var moduleLicenseTypeAsInt = Loader.GetModuleLicenseTypeAsInt(moduleLicenseType);
            // Same row as the overall check, with the column taken from the module's license kind
            // instead.
            return ActivityModuleAllowance[projectActivityAsInt, moduleLicenseTypeAsInt];
        }

        private static int GetProjectActivityAsInt(ProjectActivity projectActivity)
        {
            int projectActivityAsInt;
            switch (projectActivity)
            {
                case ProjectActivity.CreateNewProject:
                    // These indices must match the row order of both activity tables; adding an
                    // activity needs a new case here and a new row in each table.
                    projectActivityAsInt = 0;
                    break;
                case ProjectActivity.OpenProject:
                    projectActivityAsInt = 1;
                    break;
                case ProjectActivity.SaveProject:
                    projectActivityAsInt = 2;
                    break;
                case ProjectActivity.AllModulesVisible:
                    projectActivityAsInt = 3;
                    break;
                case ProjectActivity.Calculate:
                    projectActivityAsInt = 4;
                    break;
                case ProjectActivity.Export:
                    projectActivityAsInt = 5;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("projectActivity");
            }

            return projectActivityAsInt;
        }

        #endregion

        #region Saving projects 

        public static LicenseType LicenseTypeForProjectSaving(LicenseType licenseType)
        {
            LicenseType result;
            switch (licenseType)
            {
                // Full, trial and connected-building administrator licenses are stored as they
                // are.
                case LicenseType.FullLicense:
                case LicenseType.TrialLicense:
                case LicenseType.ConnectedBuildingWorkgroupAdministrator:
                    result = licenseType;
                    break;
                case LicenseType.FullBimLicenseWorkgroupAdministrator:
                    // A full BIM workgroup administrator saves projects under the
                    // connected-building administrator license type.
                    result = LicenseType.ConnectedBuildingWorkgroupAdministrator;
                    break;
                default:
                    // NoLicense, PartnerLicense, WorkgroupSupervisor and any other value cannot be
                    // used for saving and throw.
                    throw new ArgumentOutOfRangeException("licenseType");
            }

            return result;
        }

        public LicenseType LicenseTypeForSaving
        {
            get
            {
                // Throws for the same license types as LicenseTypeForProjectSaving, so read it
                // only when the current license is one of the four accepted ones.
                return LicenseTypeForProjectSaving(LicenseType);
            }
        }

        public static CalculationModuleType GetLicensedModulesForProjectSaving(ModuleLicenseType moduleLicenseType, CalculationModuleType licensedModules)
        {
            CalculationModuleType result;
            switch (moduleLicenseType)
            {
                case ModuleLicenseType.FullLicense:
                case ModuleLicenseType.TrialLicense:
                    // Full and trial module sets are saved unchanged.
                    result = licensedModules;
                    break;
                case ModuleLicenseType.None:
                    // None is reported as unsupported, while AllLicenses or other values fall
                    // through to ArgumentOutOfRangeException.
                    throw new NotSupportedException();
                default:
                    throw new ArgumentOutOfRangeException("moduleLicenseType");
            }

            return result;
        }

        public CalculationModuleType GetLicensedModulesForSaving(ModuleLicenseType moduleLicenseType)
        {
            CalculationModuleType result;
            switch (moduleLicenseType)
            {
                case ModuleLicenseType.FullLicense:
                    
                    // Full selects the fully licensed set and Trial the trial set; AllLicenses and
                    // None throw here.
                    result = GetLicensedModulesForProjectSaving(ModuleLicenseType.FullLicense, FullyLicensedModules);

                    break;
                case ModuleLicenseType.TrialLicense:

                    result = GetLicensedModulesForProjectSaving(ModuleLicenseType.TrialLicense, TrialModules);

                    break;
                default:
                    throw new ArgumentOutOfRangeException("moduleLicenseType");
            }

            return result;
        }

        #endregion

        #region Opening projects 

        /// <summary>
        /// Checks which licenses are needed to open a project.
        /// </summary>
        /// <param name="projectLicenseType">Type of the project license.</param>
        /// <param name="trialProjectModules">The required trial project modules.</param>
        /// <param name="isBimProject">Indicates if the BIM submodule is set in hte project.</param>
        public void CheckProjectLicensesForOpening(LicenseType projectLicenseType, CalculationModuleType trialProjectModules, bool isBimProject)
        {
            // All three checks are evaluated before deciding, so the exception reports every
            // failing part at once.
            bool overallLicenseIsOk = CheckProjectOverallLicenseForOpening(projectLicenseType);
            bool trialModuleIsOk = CheckProjectModuleLicensesForOpening(trialProjectModules);
            bool bimIsOk = CheckProjectBimLicenseForOpening(isBimProject);
            if (!overallLicenseIsOk || !trialModuleIsOk || !bimIsOk)
            {
                // The exception flags only overall and BIM failures; when only the module check
                // failed, both flags are false.
                throw new LicenseTypeException(LicenseType, projectLicenseType, !overallLicenseIsOk, !bimIsOk);
            }
        }

        /// <summary>
        /// Check that the overall license (No/Trial/Full) is sufficient to open the project.
        /// </summary>
        /// <param name="projectLicenseType">Type of the project license.</param>
        /// <returns>
        /// <see langword="True"/> if the license is sufficient, otherwise <see langword="false"/>.
        /// </returns>
        private bool CheckProjectOverallLicenseForOpening(LicenseType projectLicenseType)
        {
            var licenseType = Loader.GetLicenseTypeAsInt(LicenseType);
            var projectLicenseTypeAsInt = Loader.GetLicenseTypeAsInt(projectLicenseType);
            // Row is the user's license and column the project's license. Example: a user whose
            // license index is 0 can open nothing, while one at index 1 can open projects of every
            // license type.
            return OpenProjectAllowance[licenseType, projectLicenseTypeAsInt];
        }

        /// <summary>
        /// Check that the user owns the module licenses needed to open the project.
        /// </summary>
        /// <param name="trialProjectModules">The required trial project modules.</param>
        /// <returns>
        /// <see langword="True"/> if the required module licenses are owned, otherwise <see langword="false"/>.
        /// </returns>
        private bool CheckProjectModuleLicensesForOpening(CalculationModuleType trialProjectModules)
        {
            bool moduleIsOk;
            switch (LicenseType)
            {
                case LicenseType.NoLicense:
                    // Without a license no project passes this check, even one with no trial
                    // modules.
                    moduleIsOk = false;
                    break;

                case LicenseType.PartnerLicense:
                case LicenseType.FullLicense:
                    moduleIsOk = true;
                    break;

                case LicenseType.TrialLicense:
                    // Succeeds only when every trial module of the project is also in the user's
                    // trial set. Example: project needs HeatLoss and CoolingNeed, user's trial set
                    // holds only HeatLoss, so the CoolingNeed bit survives the mask and the result
                    // is false.
                    moduleIsOk = ((int)trialProjectModules & ~(int)TrialModules) == 0;
                    break;

                case LicenseType.ConnectedBuildingWorkgroupAdministrator:
                case LicenseType.FullBimLicenseWorkgroupAdministrator:
                case LicenseType.WorkgroupSupervisor:
                    // The workgroup license types can only open projects that require no trial
                    // modules.
                    moduleIsOk = (trialProjectModules == CalculationModuleType.None);
                    break;

                default:
                    string message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, LicenseType);
                    // A license type not listed above is reported with an invariant-culture
                    // message naming the value.
                    throw new InvalidOperationException(message);
            }

            return moduleIsOk;
        }

        /// <summary>
        /// Check that the user either does not have a connected bim project, or has the proper license..
        /// </summary>
        /// <param name="isBimProject">Indicates if the BIM submodule is set in hte project.</param>
        /// <returns>
        /// <see langword="True"/> if this is <i>not</i> a BIM project or the user has the BIM module; otherwise <see langword="false"/>.
        /// </returns>
        private bool CheckProjectBimLicenseForOpening(bool isBimProject)
        {
            // The user has BIM when its flag is in the full or the trial set.
            bool userHasBim = (CalculationModuleType.BuildingInformationModel & LicensedModules) == CalculationModuleType.BuildingInformationModel;
            // A project without the BIM submodule always passes; only BIM projects depend on the
            // user's modules.
            bool bimIsOk = !isBimProject || userHasBim;
            if (!bimIsOk)
            {
                switch (LicenseType)
                {
                    case LicenseType.NoLicense:
                    case LicenseType.FullLicense:
                    case LicenseType.TrialLicense:
                    case LicenseType.ConnectedBuildingWorkgroupAdministrator:
                    case LicenseType.FullBimLicenseWorkgroupAdministrator:
                    case LicenseType.WorkgroupSupervisor:
                        // These license types keep the failed result; the switch only runs when
                        // the BIM check has already failed.
                        break;

                    case LicenseType.PartnerLicense:
                        // A partner license may open BIM projects without owning the BIM module.
                        bimIsOk = true;
                        break;

                    default:
                        string message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, LicenseType);
                        // Unknown license types throw only when the BIM check failed, so a non-BIM
                        // project never reaches this.
                        throw new InvalidOperationException(message);
                }
            }

            return bimIsOk;
        }

        #endregion

        public string GetLicenseAsString(CalculationModuleType calculationModule)
        {
            // Derives the module's license kind from the current module sets before formatting, so
            // a module in neither set is passed on as ModuleLicenseType.None.
            return GetLicenseAsString(LicenseType, GetModuleLicenseType(calculationModule));
        }

        public static string GetLicenseAsString(LicenseType licenseType, ModuleLicenseType moduleLicenseType)
        {
            bool isPositiveLicenseForModule;
            switch (moduleLicenseType)
            {
                case ModuleLicenseType.None:
                case ModuleLicenseType.FullLicense:
                    // None and FullLicense count as a positive module license, while TrialLicense
                    // and AllLicenses do not; any other value throws without a parameter name.
                    isPositiveLicenseForModule = true;
                    break;
                case ModuleLicenseType.TrialLicense:
                case ModuleLicenseType.AllLicenses:
                    isPositiveLicenseForModule = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The text itself comes from the loader, based on the overall license type and this
            // positive flag.
            var result = Loader.GetLicenseAsString(licenseType, isPositiveLicenseForModule);
            return result;
        }

        #endregion
    }
}
