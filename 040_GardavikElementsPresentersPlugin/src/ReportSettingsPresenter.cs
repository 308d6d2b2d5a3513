/*
 * Drives a report settings dialog. It builds a tree child presenter, adds one settings view per
 * settings-providing definition in the report's cluster tree, and writes the user's edits back as
 * a single undoable step. InitView must run before AddReportSettings because it creates the tree
 * presenter that AddReportSettings uses. Settings are edited on clones held in _viewSettingsList.
 * StoreSettingsChanges compares these clones, along with the tree's shown flags and position
 * numbers, against the persisted values and writes only the differences.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ReportSettingsPresenter : Presenter<IReportSettingsView>
    {
        private readonly ReportTreeProcessor _reportTreeProcessor;
        private readonly ProjectVersionReportPartStateFacade _reportPartStateFacade;
        private readonly ProjectVersionSettingsFacade _settingsFacade;
        private readonly UndoRedoArea _undoRedoArea;
        /// <summary>
        /// One entry per visited definition. The settings definition and the clone stay null for
        /// definitions that do not provide settings, but the entry is still kept so that their
        /// shown flag and position are stored.
        /// </summary>
        private readonly List<(DefinitionBase ViewDefinition, SettingsDefinitionBase SettingsDefinition, ICloneable ViewSettings)> _viewSettingsList = new List<(DefinitionBase ViewDefinition, SettingsDefinitionBase SettingsDefinition, ICloneable ViewSettings)>();
        private ReportSettingsTreePresenter _reportSettingsTreePresenter;
        private bool _disposed;

        public ReportSettingsPresenter(IReportSettingsView view, ReportTreeProcessor reportTreeProcessor, ProjectVersionReportPartStateFacade reportPartStateFacade, ProjectVersionSettingsFacade settingsFacade, UndoRedoArea undoRedoArea) : base(view)
        {
            _reportTreeProcessor = reportTreeProcessor;
            _reportPartStateFacade = reportPartStateFacade;
            _settingsFacade = settingsFacade;
            _undoRedoArea = undoRedoArea;
        }

        public override void InitView()
        {
            _reportSettingsTreePresenter = CreateChild<ReportSettingsTreePresenter>(View.ReportSettingsTreeView, this, _reportTreeProcessor, _reportPartStateFacade);
            _reportSettingsTreePresenter.InitView();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _reportSettingsTreePresenter?.Dispose();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public virtual void AddReportSettings([NotNull] FormattedReportDefinitionBase reportDefinition)
        {
            if (reportDefinition == null)
            {
                throw new ArgumentNullException(nameof(reportDefinition));
            }

            _reportSettingsTreePresenter.SetReportSettings(reportDefinition);
            // Passing a null position function leaves every definition unpositioned, so the
            // traversal keeps the cluster's own child order.
            _reportTreeProcessor.ProcessDefinitionTree(reportDefinition.ClusterDefinition, GetNoPositionNumber, AddSettingsView);
        }

        internal static decimal? GetNoPositionNumber(DefinitionBase definition) => null;

        internal void AddSettingsView(DefinitionBase definition)
        {
            // Definitions without settings are still recorded, so that StoreSettingsChanges checks
            // their shown state and position number.
            ICloneable clone = null;
            SettingsDefinitionBase settingsDefinition = null;
            if (definition is ISettingsProvider settingsProvider)
            {
                settingsDefinition = settingsProvider.SettingsDefinition;
                var settingsView = View.AddSettingsView(settingsDefinition);
                // The view edits a clone, so persisted settings stay untouched until
                // StoreSettingsChanges compares and writes them.
                clone = (ICloneable)_settingsFacade.GetSettings(settingsDefinition).Clone();
                settingsView.DataItem = clone;
            }

            _viewSettingsList.Add((definition, settingsDefinition, clone));
        }

        /// <summary>
        /// Shows the dialog and lets the user configure the report if ok is clicked.
        /// </summary>
        /// <returns>True if the user clicked ok, false otherwise.</returns>
        public virtual bool ConfigureReport()
        {
            return View.ShowDialog();
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "The return value might change upon successive calls")]
        public virtual bool StoreSettingsChanges()
        {
            // All writes share one undo scope, and it is committed only when at least one value
            // differs. Otherwise nothing is committed.
            using (_undoRedoArea.Start(Properties.Resources.ChangeFormattedReportSettings))
            {
                var settingsChanged = false;
                foreach (var (viewDefinition, oldSettingsDefinition, viewSettings) in _viewSettingsList)
                {
                    var viewDefinitionIsShown = _reportSettingsTreePresenter.GetIsShown(viewDefinition.TypeId);
                    var persistedDefinitionIsShown = _reportPartStateFacade.GetIsShown(viewDefinition);

                    if (viewDefinitionIsShown != persistedDefinitionIsShown)
                    {
                        _reportPartStateFacade.SetIsShown(viewDefinition, viewDefinitionIsShown);
                        settingsChanged = true;
                    }

                    var viewDefinitionPositionNumber = _reportSettingsTreePresenter.GetPositionNumber(viewDefinition.TypeId);
                    var persistedDefinitionPositionNumber = _reportPartStateFacade.GetPositionNumber(viewDefinition);

                    if (viewDefinitionPositionNumber != persistedDefinitionPositionNumber)
                    {
                        _reportPartStateFacade.SetPositionNumber(viewDefinition, viewDefinitionPositionNumber);
                        settingsChanged = true;
                    }

                    // Settings are compared with the static Equals, which relies on the settings
                    // type's own Equals. An unequal clone replaces the persisted settings.
                    if (oldSettingsDefinition != null && !Equals(viewSettings, _settingsFacade.GetSettings(oldSettingsDefinition)))
                    {
                        _settingsFacade.SetSettings(oldSettingsDefinition, viewSettings);
                        settingsChanged = true;
                    }
                }

                if (settingsChanged)
                {
                    _undoRedoArea.Commit();
                }

                return settingsChanged;
            }
        }

        public virtual void ShowSettings(Guid settingsDefinitionId, bool isVisible)
        {
            View.ShowSettingsView(settingsDefinitionId, isVisible);
        }

        public virtual void HideSettings()
        {
            View.HideSettings();
        }
    }
}
