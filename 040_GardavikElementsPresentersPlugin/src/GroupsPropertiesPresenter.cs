/*
 * Shows the groups of one selected group definition in a child grid and turns the grid's New, Copy
 * and Delete requests into undoable changes to the current project version's group collection.
 * InitView may run only once: it creates and initializes the grid presenter, and only then hooks
 * its view events. Assigning Definition refills the grid from the group slot container. It also
 * decides whether the edit column is shown, based on coupled aspect definitions, the licensed
 * modules and the project's heat loss calculation method.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class GroupsPropertiesPresenter : Presenter<IGroupsPropertiesView>
    {
        #region Fields

        /// <summary>
        /// Set on the first InitView; a second call throws.
        /// </summary>
        private bool _isViewInitialized;
        private bool _disposed;
        private readonly GroupSlotContainer _groupSlotContainer;
        private readonly IProjectManager _projectManager;
        private readonly GroupFactory _groupFactory;
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;
        private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;

        private GroupDefinitionBase _definition;
        /// <summary>
        /// Null until InitView creates it; disposed together with this presenter.
        /// </summary>
        private GridListPresenterBase<Group> _groupsGridListPresenter;

        #endregion

        #region Construction and disposal

        public GroupsPropertiesPresenter(IGroupsPropertiesView view,
                                         GroupSlotContainer groupSlotContainer,
                                         IProjectManager projectManager,
                                         GroupFactory groupFactory,
                                         PluginModuleInfoContainer pluginModuleInfoContainer,
                                         ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
            : base(view)
        {
            _groupSlotContainer = groupSlotContainer;
            _projectManager = projectManager;
            _groupFactory = groupFactory;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
            _aspectDefinitions = aspectDefinitions;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Handlers are removed before the grid presenter is disposed, while its view
                    // can still be reached.
                    UnsubscribeFromExternalEvents();
                    _groupsGridListPresenter?.Dispose();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <inheritdoc/>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;
            // Must precede SubscribeToExternalEvents, which reads the grid presenter's view.
            InitializeGroupsPresenter();
            SubscribeToExternalEvents();
        }

        #endregion

        #region Properties

        public GroupDefinitionBase Definition
        {
            get { return _definition; }
            set
            {
                // Assigning the same definition again refreshes nothing.
                if (value != _definition)
                {
                    _definition = value;
                    SetGroupsInView();
                    // Runs after the grid is refilled and reads the coupled aspects of the new
                    // definition.
                    ShowEditColumn();
                }
            }
        }
        #endregion
        #region Internal properties

        internal GroupSlotContainer GroupSlotContainer => _groupSlotContainer;
        internal IProjectManager ProjectManager => _projectManager;
        #endregion

        private void InitializeGroupsPresenter()
        {
            _groupsGridListPresenter = CreateChild<GridListPresenterBase<Group>>(View.GroupsView);
            _groupsGridListPresenter.InitView();

            // New, Copy and Delete are visible and also handled externally, so those requests
            // come back here as view events; Search and ExportToExcel stay with the grid presenter.
            _groupsGridListPresenter.StandardButtonVisible = StandardButton.New
                                                             | StandardButton.Copy
                                                             | StandardButton.Delete
                                                             | StandardButton.Search
                                                             | StandardButton.ExportToExcel;
            _groupsGridListPresenter.StandardButtonHandlingExternally =
                StandardButton.New | StandardButton.Copy | StandardButton.Delete;
        }

        private void GroupGridViewNewItemRequested(object sender, EventArgs e)
        {
            AddNewGroup();
        }

        private void GroupGridViewCopyItemsRequested(object sender, ObjectsEventArgs e)
        {
            CloneGroups(e.Objects);
        }

        private void GroupGridViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            DeleteGroups(e.Objects);
        }

        private void SetGroupsInView()
        {
            if (_groupSlotContainer != null)
            {
                // Groups are read from the slot that the container holds for this definition.
                var groups = _definition != null
                    ? _groupSlotContainer.GetSlot(_definition).Groups
                    : null;

                // Without a definition the grid is cleared and no caption is shown.
                View.SetGroups(groups, _definition?.Caption, _definition?.CalculatedIsRelevant ?? false);
            }
        }

        private void ShowEditColumn()
        {
            // Example: a definition with at least one coupled aspect definition that does not
            // implement IEditableAspects shows the column. If it does implement it, the column
            // also needs editable aspects for the current modules and method.
            bool showEditColumn = HasAnyAspects() && HasEditableAspectsIfRelevant();
            View.SetEditColumnIsVisible(showEditColumn);
        }

        private bool HasAnyAspects()
        {
            // Aspect definitions count as coupled when their coupling specification equals the one
            // built from the current definition.
            CouplingSpecification couplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(_definition);
            return _aspectDefinitions.Any(x => x.CouplingSpecification == couplingSpecification);
        }

        private bool HasEditableAspectsIfRelevant()
        {
            // The module set and the project's calculation method are what IEditableAspects judges
            // editability by.
            CalculationModuleType moduleType = _pluginModuleInfoContainer.NativeLicensedAndActiveModules;
            HeatLossCalculationMethod heatLossCalculationMethod =
                _projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
            var editableAspects = _definition as IEditableAspects;
            // Definitions that do not implement IEditableAspects pass this check.
            return editableAspects == null || editableAspects.HasEditableAspects(moduleType, heatLossCalculationMethod);
        }

        #region New

        void AddNewGroup()
        {
            // Nothing is created without a project manager, a current project version and a
            // selected definition.
            ProjectVersion projectVersion = _projectManager?.CurrentProjectVersion;
            if (_definition != null && projectVersion != null)
            {
                // The new group is added inside one undo step.
                using (UndoRedoManager.Instance.Start(Resources.GroupsPropertiesPresenter_AddNewGroup))
                {
                    CreateGroup(projectVersion, _definition);
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        private void CreateGroup(ProjectVersion projectVersion, GroupDefinitionBase groupDefinition)
        {
            Group newGroup = _groupFactory.CreateGroup(groupDefinition);
            // Named from the definition caption, with the existing groups passed in; the group is
            // added only afterwards, so it is not among them.
            newGroup.SetNumberedName(groupDefinition.Caption, projectVersion.Groups);
            projectVersion.Groups.Add(newGroup);
        }

        #endregion

        #region Clone

        private void CloneGroups(ReadOnlyCollection<object> groups)
        {
            // Null is rejected before any undo step is opened.
            if (groups == null)
            {
                throw new ArgumentNullException("groups");
            }

            // Without a project manager or current project version, the request is dropped without
            // error.
            ProjectVersion projectVersion = _projectManager?.CurrentProjectVersion;
            if (projectVersion != null)
            {
                using (UndoRedoManager.Instance.Start(Resources.GroupsPropertiesPresenter_CloneGroups))
                {
                    // Each selected object is cast to Group, so any other type throws
                    // InvalidCastException.
                    foreach (Group group in groups)
                    {
                        // Copies are added to the same project version under the single undo step
                        // above and are not renamed here.
                        var clonedGroup = (Group)group.DomainCopy();
                        projectVersion.Groups.Add(clonedGroup);
                    }
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        #endregion

        #region Delete

        private void DeleteGroups(ReadOnlyCollection<object> groups)
        {
            if (groups == null)
            {
                throw new ArgumentNullException("groups");
            }

            ProjectVersion projectVersion = _projectManager?.CurrentProjectVersion;
            if (projectVersion != null)
            {
                // All chosen groups are deleted in one undo step.
                using (UndoRedoManager.Instance.Start(Resources.GroupsPropertiesPresenter_DeleteGroups))
                {
                    CreateObjectWithContainersDeleter(projectVersion.Groups)
                        .DeleteObjects(groups.Cast<Group>());
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        /// <summary>
        /// Built anew for each delete. The deleter gets the view's ChooseAlternative as its
        /// callback, a filter matching the current definition's type id, and captions for display.
        /// Being internal virtual, a derived class can supply another deleter.
        /// </summary>
        internal virtual ObjectWithContainersDeleter<Group, IPartOfGroups> CreateObjectWithContainersDeleter(IAssociationCollection<Group> groups)
        {
            // Definition is read again each time the filter runs, while its caption and display
            // name are read once, here.
            return new ObjectWithContainersDeleter<Group, IPartOfGroups>(View.ChooseAlternative,
                                                                         groups,
                                                                         x => x.DefinitionId == Definition.TypeId,
                                                                         Definition.Caption,
                                                                         Definition.DataContainerCouplingSpecification.GetDisplayName());
        }

        #endregion

        #region External event handling

        private void SubscribeToExternalEvents()
        {
            // Only the externally handled buttons raise these requests; the handlers route them to
            // AddNewGroup, CloneGroups and DeleteGroups.
            _groupsGridListPresenter.View.NewItemRequested += GroupGridViewNewItemRequested;
            _groupsGridListPresenter.View.CopyItemsRequested += GroupGridViewCopyItemsRequested;
            _groupsGridListPresenter.View.DeleteItemsRequested += GroupGridViewDeleteItemsRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // The null checks let disposal run when InitView never created the grid presenter.
            if (_groupsGridListPresenter?.View != null)
            {
                _groupsGridListPresenter.View.NewItemRequested -= GroupGridViewNewItemRequested;
                _groupsGridListPresenter.View.CopyItemsRequested -= GroupGridViewCopyItemsRequested;
                _groupsGridListPresenter.View.DeleteItemsRequested -= GroupGridViewDeleteItemsRequested;
            }
        }

        #endregion
    }
}
