/*
 * Keeps the catalogue of available modules and tracks which of them are licensed, which are active
 * in the current project and which are highlighted. Host, native and plugin module infos are
 * gathered once in Init, then a license pass sets the licensed set, and handlers follow license
 * changes and project switches. A live module instance exists only for infos that are both
 * licensed and active; it is created when the second condition is met and destroyed when either is
 * lost. Changes made through the public methods are written back to the project settings inside an
 * undo step, while changes that come from the settings are applied without writing back.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.Host;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using ModuleInfo = Gardavik.Plugin.Host.ModuleInfo;
using Gardavik.Elements.Diagnostics;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using Gardavik.NuoGui.DomainModel.Library.Modules;

#endregion

namespace Gardavik.Elements.PluginHost
{
    public class PluginModuleInfoContainer : IModuleInfoContainer, IDisposable
    {
        /// <summary>
        /// Every discovered module info, in discovery order: host modules first, then native, then
        /// plugin files; filled only during Init.
        /// </summary>
        private readonly IList<ModuleInfo> _items;
        private readonly ReadOnlyCollection<ModuleInfo> _readOnlyItems;

        /// <summary>
        /// Module infos that currently hold a license; kept in step with the license provider by
        /// SetModuleLicenses.
        /// </summary>
        private readonly ObservableCollection<ModuleInfo> _licensedModules;
        private readonly ObservableCollection<ModuleInfo> _activeModules;
        /// <summary>
        /// One created module instance per info that is in both the licensed and active sets,
        /// matched by instance TypeId equal to info Id; RevokeModuleLicense and DeactivateModule
        /// rely on exactly one match.
        /// </summary>
        private readonly ObservableCollection<ModuleBase> _licensedAndActiveModules;
        /// <summary>
        /// Highlighting is tracked apart from licensing and activation, so a module can be
        /// highlighted without being licensed or active.
        /// </summary>
        private readonly ObservableCollection<ModuleInfo> _highlightedModules;

        private readonly ProjectChangedEvent _projectChangedEvent;
        private readonly LicenseProvider _licenseProvider;
        private readonly UndoRedoArea _undoRedoArea;

        /// <summary>
        /// Settings of the current project, or null when no project is loaded; its two module lists
        /// are observed while set.
        /// </summary>
        private ProjectSettings _projectSettings;
        /// <summary>
        /// When false, activation and highlighting changes are only mirrored locally and not
        /// written back to the project, which keeps changes that come from the settings from being
        /// written back into them.
        /// </summary>
        private bool _updateProject;

        private bool _disposed;
        private bool _isInitialized;

        /// <summary>
        /// Definitions exposed by all live module instances; each new instance sees the read-only
        /// view, so it can use definitions of modules created before it.
        /// </summary>
        private readonly ObservableCollection<DefinitionBase> _hostDefinitions;
        private readonly ReadOnlyObservableCollection<DefinitionBase> _readOnlyHostDefinitions;

        private string _pluginDirectory;


        /// <summary>
        /// Leaves all fields at their defaults, so none of the collections or services exist on an
        /// instance built this way.
        /// </summary>
        protected PluginModuleInfoContainer()
        {

        }


        /// <summary>
        /// Only sets up empty collections and stores the services; no modules are known until Init
        /// runs.
        /// </summary>
        public PluginModuleInfoContainer(ProjectChangedEvent projectChangedEvent, LicenseProvider licenseProvider, UndoRedoArea undoRedoArea)
        {
            _projectChangedEvent = projectChangedEvent;
            _licenseProvider = licenseProvider;
            _undoRedoArea = undoRedoArea;

            // Starts in write-back mode so public calls update the project settings.
            _updateProject = true;

            _items = new List<ModuleInfo>();
            _readOnlyItems = new ReadOnlyCollection<ModuleInfo>(_items);

            _licensedModules = new ObservableCollection<ModuleInfo>();
            LicensedModules = new ReadOnlyObservableCollection<ModuleInfo>(_licensedModules);

            _activeModules = new ObservableCollection<ModuleInfo>();
            ActiveModules = new ReadOnlyObservableCollection<ModuleInfo>(_activeModules);

            _licensedAndActiveModules = new ObservableCollection<ModuleBase>();
            LicensedAndActiveModules = new ReadOnlyObservableCollection<ModuleBase>(_licensedAndActiveModules);

            _highlightedModules = new ObservableCollection<ModuleInfo>();
            HighlightedModules = new ReadOnlyObservableCollection<ModuleInfo>(_highlightedModules);

            _hostDefinitions = new ObservableCollection<DefinitionBase>();
            _readOnlyHostDefinitions = new ReadOnlyObservableCollection<DefinitionBase>(_hostDefinitions);
        }


        /// <summary>
        /// Must be called once; a second call throws. Modules are gathered first so the license
        /// pass has something to evaluate, then the license event is hooked and the initial
        /// licenses are set, and the project change subscription comes last.
        /// </summary>
        public void Init(IHostModuleInfoProvider hostModuleInfoProvider, INativeModuleInfoProvider nativeModuleInfoProvider, PluginInfoProvider pluginInfoProvider)
        {
            // PRECONDITION
            if (_isInitialized)
            {
                throw new InvalidOperationException(Resources.ObjectInitializedException);
            }
            // END PRECONDITION

            AddAvailableModules(hostModuleInfoProvider);
            // A null module list from a provider is skipped, so a provider with nothing to offer
            // adds nothing.
            AddAvailableModules(nativeModuleInfoProvider);
            AddAvailableModules(pluginInfoProvider);

            // Hooked before the initial pass so later license changes keep the licensed set
            // current.
            _licenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;
            SetModuleLicenses();

            _projectChangedEvent.Subscribe(HandleProjectChangeEvent);
            _isInitialized = true;
        }


        /// <summary>
        /// Appends the host provider's modules to the catalogue; no check for duplicate ids is
        /// made.
        /// </summary>
        private void AddAvailableModules(IHostModuleInfoProvider hostModuleInfoProvider)
        {
            var moduleInfos = hostModuleInfoProvider.GetModules();
            if (moduleInfos != null)
            {
                foreach (var moduleInfo in moduleInfos)
                {
                    _items.Add(moduleInfo);
                }
            }
        }


        private void AddAvailableModules(INativeModuleInfoProvider nativeModuleInfoProvider)
        {
            var moduleInfos = nativeModuleInfoProvider.GetModules();
            if (moduleInfos != null)
            {
                foreach (var moduleInfo in moduleInfos)
                {
                    _items.Add(moduleInfo);
                }
            }
        }


        /// <summary>
        /// Scans the plugin directory for plugin files and appends every module found in each file,
        /// file by file.
        /// </summary>
        private void AddAvailableModules(PluginInfoProvider pluginInfoProvider)
        {
            var moduleInfos = pluginInfoProvider.FindPluginFiles(PluginDirectory).SelectMany(pf => pluginInfoProvider.FindModules(pf.FilePath));
            foreach (var moduleInfo in moduleInfos)
            {
                _items.Add(moduleInfo);
            }
        }


        /// <summary>
        /// Compares each module's current license state with the licensed set and only acts on
        /// differences: newly licensed modules are added, modules that lost their license are
        /// revoked, and unchanged ones are left alone.
        /// </summary>
        private void SetModuleLicenses()
        {
            foreach (var moduleInfo in Items)
            {
                bool isLicensed = IsLicensed(moduleInfo);

                if (isLicensed && _licensedModules.Contains(moduleInfo) == false)
                {
                    // module becomes licensed
                    LicenseModule(moduleInfo);
                }
                else if (isLicensed == false && _licensedModules.Contains(moduleInfo))
                {
                    // module looses license
                    RevokeModuleLicense(moduleInfo.Id);
                }
            }
        }

        /// <summary>
        /// The demo exclusion is checked first, so under a demo license the listed modules stay
        /// unlicensed even if they would otherwise count as always licensed.
        /// </summary>
        private bool IsLicensed(ModuleInfo moduleInfo)
        {
            if (_licenseProvider.LicenseType == LicenseType.Demo && ExcludeFromDemo.Contains(moduleInfo.Id))
            {
                return false;
            }

            // Example: a host module with IsAlwaysLicensed set is licensed without asking the
            // provider; any other module needs a Full or Trial license from the provider.
            return IsAlwaysLicensed(moduleInfo) || IsLicensedAccordingToLicenseProvider(moduleInfo.Id);
        }

        private bool IsAlwaysLicensed(ModuleInfo moduleInfo)
        {
            return IsAlwaysLicensedPluginModule(moduleInfo) || IsAlwaysLicensedHostModule(moduleInfo);
        }

        /// <summary>
        /// When the license allows all plugin modules, every non-native module counts as licensed,
        /// host modules included.
        /// </summary>
        private bool IsAlwaysLicensedPluginModule(ModuleInfo moduleInfo)
        {
            return _licenseProvider.CheckActivityAllowance(ProjectActivity.AllowAllPluginModules) && !(moduleInfo is NativeModuleInfo);
        }

        private static bool IsAlwaysLicensedHostModule(ModuleInfo moduleInfo)
        {
            var hostModuleInfo = moduleInfo as HostModuleInfo;
            return hostModuleInfo != null && hostModuleInfo.IsAlwaysLicensed;
        }

        /// <summary>
        /// Full and Trial both count as licensed; None does not, and any other value throws so a
        /// new license type cannot pass unnoticed.
        /// </summary>
        private bool IsLicensedAccordingToLicenseProvider(Guid moduleId)
        {
            var moduleLicenseType = _licenseProvider.GetModuleLicenseType(moduleId);
            switch (moduleLicenseType)
            {
                case ModuleLicenseType.Full:
                case ModuleLicenseType.Trial:
                    return true;
                case ModuleLicenseType.None:
                    return false;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, moduleLicenseType));
            }
        }

        /// <summary>
        /// Module ids denied under a demo license, whatever their other license state.
        /// </summary>
        private static readonly Guid[] ExcludeFromDemo = new[]
            {
                new Guid("7D7528D5-DF96-46AF-B51B-D88FA4F539A7"),
                new Guid("914848CA-E41F-45B7-A31D-0DD6FFE748A8")
            };

        #region IDisposable Member
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Disposes every live module instance that implements IDisposable, then detaches from the
        /// license provider, the project change event and the settings lists so no handler runs
        /// after disposal. Repeated calls do nothing, and all other public operations check the
        /// disposed flag and become no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    foreach (var disposableModule in _licensedAndActiveModules.OfType<IDisposable>())
                    {
                        disposableModule.Dispose();
                    }

                    if (_licenseProvider != null)
                    {
                        _licenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;
                    }
                    if (_projectChangedEvent != null)
                    {
                        _projectChangedEvent.Unsubscribe(HandleProjectChangeEvent);
                    }
                    if (_projectSettings != null)
                    {
                        _projectSettings.UsedPluginModules.ListChanged -= UsedPluginModulesListChanged;
                        _projectSettings.HighlightedPluginModules.ListChanged -= HighlightedPluginModulesListChanged;
                    }
                }
                _disposed = true;
            }
        }
        #endregion


        #region IModuleInfoContainer Members

        /// <summary>
        /// Read-only view over the catalogue; callers cannot add or remove modules.
        /// </summary>
        public virtual ICollection<ModuleInfo> Items
        {
            get { return _readOnlyItems; }
        }

        /// <summary>
        /// Visible only inside this assembly; outside code queries licenses through the native
        /// license methods.
        /// </summary>
        internal virtual ReadOnlyObservableCollection<ModuleInfo> LicensedModules { get; }

        public virtual ReadOnlyObservableCollection<ModuleInfo> ActiveModules { get; }

        public virtual ReadOnlyObservableCollection<ModuleBase> LicensedAndActiveModules { get; }

        public virtual ReadOnlyObservableCollection<ModuleInfo> HighlightedModules { get; }


        /// <summary>
        /// Re-runs the license pass whenever the provider reports a change.
        /// </summary>
        private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
        {
            SetModuleLicenses();
        }


        /// <summary>
        /// Switches tracking to a new project. Write-back is off so clearing and reapplying state
        /// does not edit either project. The old lists are unhooked first, all activation and
        /// highlighting is cleared, and the new settings are applied before their lists are hooked,
        /// so the initial apply does not also arrive through the list handlers. With no new project
        /// the settings become null and everything stays cleared.
        /// </summary>
        private void HandleProjectChangeEvent(ProjectChange projectChange)
        {
            _updateProject = false;
            try
            {
                if (_projectSettings != null)
                {
                    _projectSettings.UsedPluginModules.ListChanged -= UsedPluginModulesListChanged;
                    _projectSettings.HighlightedPluginModules.ListChanged -= HighlightedPluginModulesListChanged;
                }
                DeactivateAllModules();
                DehighlightAllModules();
                _projectSettings = projectChange.NewProject?.CurrentProjectVersion.Settings;
                if (_projectSettings != null)
                {
                    ActivateModules(_projectSettings.UsedPluginModules.Select(pm => pm.ModuleId));
                    HighlightModules(_projectSettings.HighlightedPluginModules.Select(pm => pm.ModuleId));
                    _projectSettings.UsedPluginModules.ListChanged += UsedPluginModulesListChanged;
                    _projectSettings.HighlightedPluginModules.ListChanged += HighlightedPluginModulesListChanged;
                }
            }
            finally
            {
                // Restored in finally so an exception during the switch does not leave write-back
                // disabled.
                _updateProject = true;
            }
        }


        /// <summary>
        /// Mirrors edits of the project's used-module list into the active set; write-back is off
        /// because the list already holds the change.
        /// </summary>
        private void UsedPluginModulesListChanged(object sender, ListChangedEventArgs e)
        {
            var pluginModuleInfoCollection = (IAssociationCollection<UsedPluginModuleInfo>) sender;

            _updateProject = false;
            try
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded:
                    {
                        // The added entry is read at the reported index of the sending collection.
                        var pluginModule = pluginModuleInfoCollection[e.NewIndex];
                        ActivateModule(pluginModule.ModuleId);
                        break;
                    }
                    case ListChangedType.ItemDeleted:
                    {
                        // Deletion events carry no removed item, so the removed module is found as
                        // the one active module whose id no longer appears in the list; more than
                        // one such module makes SingleOrDefault throw.
                        var moduleInfo = ActiveModules.SingleOrDefault(m => pluginModuleInfoCollection.All(mi => mi.ModuleId != m.Id));
                        if (moduleInfo != null)
                        {
                            DeactivateModule(moduleInfo.Id);
                        }
                        break;
                    }
                    case ListChangedType.Reset:
                    {
                        ResetActiveModules(pluginModuleInfoCollection);
                        break;
                    }
                    // In-place item changes do not affect which modules are active; other change
                    // types such as moves are rejected.
                    case ListChangedType.ItemChanged:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ListChanged_ListChangeTypeNotSupported, e.ListChangedType));
                }
            }
            finally
            {
                _updateProject = true;
            }
        }


        /// <summary>
        /// Makes the active set match the list with the fewest changes. Example: active {A, B},
        /// list {B, C} deactivates A and activates C while B's instance is kept.
        /// </summary>
        private void ResetActiveModules(IEnumerable<UsedPluginModuleInfo> pluginModuleInfoCollection)
        {
            // Both id sets are copied to arrays first, so deactivating modules does not alter the
            // sets being compared.
            Guid[] alreadyActiveModules = _activeModules.Select(x => x.Id).ToArray();
            Guid[] desiredModules = pluginModuleInfoCollection.Select(x => x.ModuleId).ToArray();

            var modulesToDeactivate = alreadyActiveModules.Except(desiredModules);
            var modulesToActivate = desiredModules.Except(alreadyActiveModules).ToList();

            DeactivateModules(modulesToDeactivate);
            ActivateModules(modulesToActivate);
        }

        private void DeactivateModules(IEnumerable<Guid> moduleIds)
        {
            foreach (var moduleId in moduleIds)
            {
                DeactivateModule(moduleId);
            }
        }


        /// <summary>
        /// Same scheme as the used-module handler, applied to the highlighted set; a reset here
        /// simply clears all highlights and reapplies the list.
        /// </summary>
        private void HighlightedPluginModulesListChanged(object sender, ListChangedEventArgs e)
        {
            var pluginModuleInfoCollection = (IAssociationCollection<HighlightedPluginModuleInfo>) sender;

            _updateProject = false;
            try
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded:
                    {
                        var pluginModule = pluginModuleInfoCollection[e.NewIndex];
                        HighlightModule(pluginModule.ModuleId);
                        break;
                    }
                    case ListChangedType.ItemDeleted:
                    {
                        var moduleInfo = HighlightedModules.SingleOrDefault(m => pluginModuleInfoCollection.All(mi => mi.ModuleId != m.Id));
                        if (moduleInfo != null)
                        {
                            DehighlightModule(moduleInfo.Id);
                        }
                        break;
                    }
                    case ListChangedType.Reset:
                    {
                        DehighlightAllModules();
                        HighlightModules(pluginModuleInfoCollection.Select(m => m.ModuleId));
                        break;
                    }
                    case ListChangedType.ItemChanged:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.ListChanged_ListChangeTypeNotSupported, e.ListChangedType));
                }
            }
            finally
            {
                _updateProject = true;
            }
        }


        /// <summary>
        /// Resolved from the application settings on first use and cached as an absolute path, so
        /// later changes to the setting are not seen.
        /// </summary>
        private string PluginDirectory
        {
            get { return _pluginDirectory ?? (_pluginDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().PluginFolder)); }
        }


        /// <summary>
        /// Walks the catalogue, not the given ids, so unknown ids are ignored and modules are
        /// activated in catalogue order.
        /// </summary>
        private void ActivateModules(IEnumerable<Guid> moduleIds)
        {
            foreach (var moduleInfo in Items.Where(x => moduleIds.Contains(x.Id)).Select(x => x.Id))
            {
                ActivateModule(moduleInfo);
            }
        }

        /// <summary>
        /// Iterates a copy because DeactivateModule removes from the collection being walked.
        /// </summary>
        private void DeactivateAllModules()
        {
            foreach (var moduleInfo in _activeModules.ToArray())
            {
                DeactivateModule(moduleInfo.Id);
            }
        }


        /// <summary>
        /// Unknown ids are ignored by HighlightModule; ids are processed in the given order.
        /// </summary>
        private void HighlightModules(IEnumerable<Guid> moduleIds)
        {
            foreach (var moduleId in moduleIds)
            {
                HighlightModule(moduleId);
            }
        }


        /// <summary>
        /// Iterates a copy because DehighlightModule removes from the collection being walked.
        /// </summary>
        private void DehighlightAllModules()
        {
            foreach (var moduleInfo in _highlightedModules.ToArray())
            {
                DehighlightModule(moduleInfo.Id);
            }
        }


        /// <summary>
        /// An instance is created only if the module is already active, so licensing an inactive
        /// module just records the license; activation creates the instance later.
        /// </summary>
        private void LicenseModule(ModuleInfo moduleInfo)
        {
            if (!(_disposed || _licensedModules.Contains(moduleInfo)))
            {
                if (_activeModules.Contains(moduleInfo))
                {
                    // create module instance
                    var pluginModule = CreateModule(moduleInfo);

                    // add it to the host
                    _licensedAndActiveModules.Add(pluginModule);
                }

                // set the license
                _licensedModules.Add(moduleInfo);
            }
        }


        /// <summary>
        /// Creates the module from its type, lets it see the shared host definitions, adds its own
        /// exposed definitions and then validates it. Any failure in these steps is rethrown as an
        /// invalid-plugin diagnostic carrying the module's display name and the original exception.
        /// </summary>
        private ModuleBase CreateModule(ModuleInfo moduleInfo)
        {
            try
            {
                var module = (ModuleBase)Activator.CreateInstance(moduleInfo.ModuleType);
                module.Init(_readOnlyHostDefinitions);
                AddHostDefinitions(module);

                module.Validate();
                return module;
            }
            catch (Exception ex)
            {
                throw new DiagnosticException(ErrorKey.InvalidPlugin, new[] { moduleInfo.DisplayName }, moduleInfo, ex);
            }
        }


        /// <summary>
        /// A null definition list adds nothing.
        /// </summary>
        private void AddHostDefinitions(ModuleBase module)
        {
            var definitions = module.GetExposedDefinitions();
            if (definitions != null)
            {
                foreach (DefinitionBase definition in definitions)
                {
                    _hostDefinitions.Add(definition);
                }
            }
        }


        /// <summary>
        /// Removes the same definitions the module exposed when it was created, as reported by
        /// GetExposedDefinitions at this point.
        /// </summary>
        private void RemoveHostDefinitions(ModuleBase module)
        {
            var definitions = module.GetExposedDefinitions();
            if (definitions != null)
            {
                foreach (DefinitionBase definition in definitions)
                {
                    _hostDefinitions.Remove(definition);
                }
            }
        }

        /// <summary>
        /// Removes the license and, if the module is active, tears down its instance; the module
        /// stays active so a later license restores it through LicenseModule.
        /// </summary>
        private void RevokeModuleLicense(Guid moduleId)
        {
            if (!_disposed)
            {
                ModuleInfo obsoleteModuleInfo = _licensedModules.SingleOrDefault(module => module.Id == moduleId);
                if (obsoleteModuleInfo != null)
                {
                    _licensedModules.Remove(obsoleteModuleInfo);
                    
                    if (_activeModules.Contains(obsoleteModuleInfo))
                    {
                        // get the module
                        ModuleBase pluginModule = _licensedAndActiveModules.Single(x => x.TypeId == obsoleteModuleInfo.Id);
                        
                        // remove it from list and host
                        DestroyModule(pluginModule);
                        _licensedAndActiveModules.Remove(pluginModule);
                    }
                }
            }
        }

        /// <summary>
        /// Definitions are removed before disposal so other modules stop seeing them first.
        /// </summary>
        private void DestroyModule(ModuleBase module)
        {
            RemoveHostDefinitions(module);

            (module as IDisposable)?.Dispose();
        }


        /// <summary>
        /// Unknown ids and already active modules are ignored. The instance is created only when
        /// the module is licensed, otherwise just the activation is recorded. In write-back mode
        /// the module is added to the project's used list inside one undo step; with no project
        /// loaded nothing is written but the undo step is still committed.
        /// </summary>
        public virtual void ActivateModule(Guid moduleId)
        {
            if (!_disposed)
            {
                var moduleInfo = Items.FirstOrDefault(mi => mi.Id == moduleId);

                if (moduleInfo != null && _activeModules.All(m => m.Id != moduleId))
                {
                    if (_licensedModules.Contains(moduleInfo))
                    {
                        // add module instance to host
                        var pluginModule = CreateModule(moduleInfo);
                        // If CreateModule throws, the module is not marked active and the project
                        // is not changed.
                        _licensedAndActiveModules.Add(pluginModule);
                    }

                    // add the module info
                    _activeModules.Add(moduleInfo);

                    if (_updateProject)
                    {
                        using (_undoRedoArea.Start(Resources.ModuleInfoContainer_SetModuleActivationInModel_ActivatePluginModule))
                        {
                            _projectSettings?.AddUsedPluginModule(moduleId, moduleInfo.DisplayName);
                            _undoRedoArea.Commit();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing for modules that are not active. The activation is removed first, then a
        /// licensed module's instance is destroyed, and in write-back mode the module is removed
        /// from the project's used list inside an undo step.
        /// </summary>
        public virtual void DeactivateModule(Guid moduleId)
        {
            if (!_disposed)
            {
                var obsoleteModuleInfo = _activeModules.SingleOrDefault(module => module.Id == moduleId);
                if (obsoleteModuleInfo != null)
                {
                    // remove the module info
                    _activeModules.Remove(obsoleteModuleInfo);

                    if (_licensedModules.Contains(obsoleteModuleInfo))
                    {
                        // get the module
                        var pluginModule = _licensedAndActiveModules.Single(x => x.TypeId == obsoleteModuleInfo.Id);

                        // remove it from list and host
                        DestroyModule(pluginModule);
                        _licensedAndActiveModules.Remove(pluginModule);
                    }

                    if (_updateProject)
                    {
                        using (_undoRedoArea.Start(Resources.ModuleInfoContainer_SetModuleActivationInModel_DeactivatePluginModule))
                        {
                            _projectSettings?.RemoveUsedPluginModule(moduleId);
                            _undoRedoArea.Commit();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Unknown ids and already highlighted modules are ignored; in write-back mode the
        /// highlight is recorded in the project inside an undo step.
        /// </summary>
        public virtual void HighlightModule(Guid moduleId)
        {
            if (!_disposed)
            {
                var moduleInfo = Items.FirstOrDefault(mi => mi.Id == moduleId);

                if (moduleInfo != null && _highlightedModules.All(m => m.Id != moduleId))
                {
                    _highlightedModules.Add(moduleInfo);
                    if (_updateProject)
                    {
                        using (_undoRedoArea.Start(Resources.ModuleInfoContainer_SetModuleHighlightingInModel_HighlightPluginModule))
                        {
                            _projectSettings?.AddHighlightedPluginModule(moduleId, moduleInfo.DisplayName);
                            _undoRedoArea.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for modules that are not highlighted; in write-back mode the project entry
        /// is removed inside an undo step.
        /// </summary>
        public virtual void DehighlightModule(Guid moduleId)
        {
            if (!_disposed)
            {
                var obsoleteModuleInfo = _highlightedModules.SingleOrDefault(module => module.Id == moduleId);

                if (obsoleteModuleInfo != null)
                {
                    _highlightedModules.Remove(obsoleteModuleInfo);
                    if (_updateProject)
                    {
                        using (_undoRedoArea.Start(Resources.ModuleInfoContainer_SetModuleHighlightingInModel_DehighlightPluginModule))
                        {
                            _projectSettings?.RemoveHighlightedPluginModule(moduleId);
                            _undoRedoArea.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each module's license code to its display name, leaving out host modules that are
        /// always licensed; two modules with the same code make ToDictionary throw.
        /// </summary>
        public Dictionary<string,string> InstalledModulesForLicenseCheck
        {
            get
            {
                return Items
                    .Where(x => !IsAlwaysLicensedHostModule(x))
                    .ToDictionary(GetModuleLicenseCode, mi => mi.DisplayName);
            }
        }

        /// <summary>
        /// Native modules use their own license code; all others use the id in default Guid text
        /// form, for example "7d7528d5-df96-46af-b51b-d88fa4f539a7".
        /// </summary>
        private string GetModuleLicenseCode(ModuleInfo moduleInfo)
        {
            var nativeModuleInfo = moduleInfo as NativeModuleInfo;
            return nativeModuleInfo != null 
                ? nativeModuleInfo.ModuleLicenseCode 
                : moduleInfo.Id.ToString();
        }

        /// <summary>
        /// The code comparison ignores case, so an upper-case id string matches too. When nothing
        /// matches, the id is set to Guid.Empty and false is returned.
        /// </summary>
        public virtual bool TryGetModuleId(string moduleLicenseCode, out Guid moduleId)
        {
            var module = Items.FirstOrDefault(mi => moduleLicenseCode.Equals(GetModuleLicenseCode(mi), StringComparison.OrdinalIgnoreCase));
            bool found = module != null;
            moduleId = found ? module.Id : new Guid();
            return found;
        }

        /// <summary>
        /// Native means the instance's TypeId belongs to a native module info in the catalogue.
        /// </summary>
        public virtual bool ModuleIsNative(ModuleBase pluginModule)
        {
            // PRECONDITION
            if (pluginModule == null)
            {
                throw new ArgumentNullException("pluginModule");
            }
            // END PRECONDITION

            return ModuleIsNative(pluginModule.TypeId);
        }

        private bool ModuleIsNative(Guid moduleId)
        {
            return Items.OfType<NativeModuleInfo>().Any(mi => mi.Id == moduleId);
        }

        /// <summary>
        /// Returns the first native module with the given type; when none exists the id is
        /// Guid.Empty.
        /// </summary>
        public virtual bool TryGetNativeModuleId(CalculationModuleType nativeModuleType, out Guid moduleId)
        {
            var module = Items.OfType<NativeModuleInfo>().FirstOrDefault(mi => mi.NativeModuleType == nativeModuleType);
            bool found = module != null;
            moduleId = found ? module.Id : new Guid();
            return found;
        }

        /// <summary>
        /// ORs the native types of all licensed native modules, starting from Basic, so Basic is
        /// always part of the result even with nothing licensed.
        /// </summary>
        private CalculationModuleType NativeLicensedModules
        {
            get
            {
                return Items.OfType<NativeModuleInfo>().Join(LicensedModules, mi => mi.Id, m => m.Id, (mi, m) => mi.NativeModuleType).Aggregate(CalculationModuleType.Basic, (current, next) => current | next);
            }
        }

        public virtual CalculationModuleType NativeLicensedAndActiveModules
        {
            get
            {
                // Same fold over native modules that have a live instance, matched by TypeId;
                // Basic is again always included.
                return Items.OfType<NativeModuleInfo>().Join(LicensedAndActiveModules, mi => mi.Id, m => m.TypeId, (mi, m) => mi.NativeModuleType).Aggregate(CalculationModuleType.Basic, (current, next) => current | next);
            }
        }

        public virtual CalculationModuleType NativeLicensedAndActiveAndHighlightedModules
        {
            get
            {
                // Native modules must be highlighted and also have a live instance; this fold
                // starts from None, so Basic appears only when such a module carries it.
                return Items.OfType<NativeModuleInfo>().Join(HighlightedModules, mi => mi.Id, m => m.Id, (mi, m) => mi)
                    .Join(LicensedAndActiveModules, mi => mi.Id, m => m.TypeId, (mi, m) => mi.NativeModuleType).Aggregate(CalculationModuleType.None, (current, next) => current | next);
            }
        }

        /// <summary>
        /// Every requested flag must be present. Example: licensed A|B, asking for A gives true,
        /// asking for A|C gives false; asking for None always gives true.
        /// </summary>
        public virtual bool NativeModuleIsLicensed(CalculationModuleType nativeModuleType)
        {
            return (NativeLicensedModules & nativeModuleType) == nativeModuleType;
        }

        public virtual bool NativeModuleIsLicensedAndActive(CalculationModuleType nativeModuleType)
        {
            return (NativeLicensedAndActiveModules & nativeModuleType) == nativeModuleType;
        }

        public virtual bool NativeModuleIsLicensedAndActiveAndHighlighted(CalculationModuleType nativeModuleType)
        {
            return (NativeLicensedAndActiveAndHighlightedModules & nativeModuleType) == nativeModuleType;
        }

        #endregion
    }
}
