/*
 * Presents the module aspect templates that belong to one aspect definition and turns the grid's
 * New, Copy and Delete requests into undoable changes to the current project version's template
 * list. InitView must run once, and it builds the child grid presenter before hooking that grid
 * view's request events. Each change is wrapped in its own UndoRedoManager transaction.
 * CreateAspect lets callers turn a chosen template into a module aspect. Dispose unhooks the grid
 * events and disposes the child presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ModuleAspectTemplatesPresenter : Presenter<IModuleAspectTemplatesView>
    {
        /// <summary>
        /// Set by the first InitView so that a second call throws instead of creating a second grid
        /// presenter and subscribing the handlers twice.
        /// </summary>
        private bool _isViewInitialized;
        private bool _disposed;

        private readonly IProjectManager _projectManager;
        private readonly AspectTemplateContainer _aspectTemplateContainer;

        /// <summary>
        /// Null until InitView runs, so the disposal path has to check it for null.
        /// </summary>
        private GridListPresenterBase<AspectTemplate> _moduleAspectTemplatesGridListPresenter;

        #region Constructor

        public ModuleAspectTemplatesPresenter(IModuleAspectTemplatesView view, IProjectManager projectManager, AspectTemplateContainer aspectTemplateContainer)
            : base(view)
        {
            _projectManager = projectManager;
            _aspectTemplateContainer = aspectTemplateContainer;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// The guard keeps the disposal idempotent. Handlers are removed from the child's view
        /// before the child itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _moduleAspectTemplatesGridListPresenter?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitView

        /// <summary>
        /// The order matters: SubscribeToExternalEvents dereferences the grid presenter's View, so
        /// the child must exist before the events are hooked.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            InitializeModuleAspectTemplatesGridPresenter();

            SubscribeToExternalEvents();
        }

        private void InitializeModuleAspectTemplatesGridPresenter()
        {
            // The child is created over the grid view that the main view exposes and is
            // initialised before its button properties are set.
            _moduleAspectTemplatesGridListPresenter = CreateChild<GridListPresenterBase<AspectTemplate>>(View.ModuleAspectTemplatesGridView);
            _moduleAspectTemplatesGridListPresenter.InitView();
            _moduleAspectTemplatesGridListPresenter.StandardButtonVisible =
                StandardButton.New | StandardButton.Copy | StandardButton.Delete | StandardButton.Search;
            // New, Copy and Delete are raised as events for this presenter to handle, so they go
            // through the undo-aware methods below; Search stays with the grid.
            _moduleAspectTemplatesGridListPresenter.StandardButtonHandlingExternally = StandardButton.New | StandardButton.Copy | StandardButton.Delete;
            _moduleAspectTemplatesGridListPresenter.SearchColumnKey = "Name";
        }

        private void ModuleAspectTemplateGridViewNewItemRequested(object sender, EventArgs e)
        {
            // The view's current definition decides what kind of template is created. The returned
            // template is not used here, because it appears through the project's template list.
            AddNewTemplate(View.Definition);
        }

        private void ModuleAspectTemplateGridViewCopyItemsRequested(object sender, ObjectsEventArgs e)
        {
            CloneTemplates(e.Objects);
        }

        private void ModuleAspectTemplateGridViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            // Filled by TryDeleteTemplates with every template that could not be removed. The
            // message is shown only when at least one of them remains.
            IList<AspectTemplate> notDeletedTemplates;
            if (!TryDeleteTemplates(e.Objects.Cast<AspectTemplate>(), out notDeletedTemplates))
            {
                View.ShowNotDeletedTemplatesMessage(notDeletedTemplates);
            }
        }

        #endregion

        #region Aspect

        /// <summary>
        /// A null template gives null. A template of another definition throws. A template whose
        /// aspect has no data yet gets fresh data from the view's definition before its Data aspect
        /// is returned.
        /// </summary>
        public ModuleAspect CreateAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate != null)
            {
                // Templates are only valid for the definition they were created from. For example,
                // a template with DefinitionId X is rejected while the view shows definition Y.
                if (aspectTemplate.Data.DefinitionId != View.Definition.TypeId)
                {
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ModuleAspectTemplatesPresenter_CreateAspect_UnexpectedAspectDefinitionId, aspectTemplate));
                }

                if (aspectTemplate.Data.Data == null)
                {
                    // This filling is done lazily and persists on the template, so later calls
                    // return the same data.
                    aspectTemplate.Data.Data = View.Definition.CreateData();
                }
                return aspectTemplate.Data;
            }

            return null;
        }

        #endregion

        #region Templates

        /// <summary>
        /// This is null whenever no project manager was given or no project is current. Every
        /// mutating method checks it and then does nothing.
        /// </summary>
        private ProjectVersion ProjectVersion => _projectManager?.CurrentProjectVersion;

        /// <summary>
        /// Each access looks up the container again by the view's current definition TypeId, so a
        /// different definition yields a different list.
        /// </summary>
        public BindingList<AspectTemplate> Templates => _aspectTemplateContainer.GetAspectTemplates(View.Definition.TypeId);

        /// <summary>
        /// This returns null without changing anything when there is no current project version.
        /// Otherwise it adds one template under a single undo step.
        /// </summary>
        internal AspectTemplate AddNewTemplate(DataDefinitionBase aspectDefinition)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(aspectDefinition));
            }

            AspectTemplate createdAspectTemplate = null;

            if (ProjectVersion != null)
            {
                // Creation and naming happen in one transaction, so a single undo removes the
                // template together with its name.
                using (UndoRedoManager.Instance.Start(Resources.ModuleAspectTemplatesPresenter_AddNewTemplate))
                {
                    var aspectTemplate = new AspectTemplate
                    {
                        Data =
                        {
                            DefinitionId = aspectDefinition.TypeId,
                            Data = aspectDefinition.CreateData()
                        }
                    };
                    createdAspectTemplate = aspectTemplate;

                    ProjectVersion.ModuleAspectTemplates.Add(createdAspectTemplate);
                    // The name is assigned after the Add, so the collection passed in already
                    // contains the new template when the numbered name is chosen from the
                    // definition's caption.
                    createdAspectTemplate.SetNumberedName(aspectDefinition.Caption, ProjectVersion.ModuleAspectTemplates);

                    UndoRedoManager.Instance.Commit();
                }
            }

            return createdAspectTemplate;
        }

        /// <summary>
        /// The objects come from the grid as plain objects. The foreach casts each one to
        /// AspectTemplate, so an item of any other type throws InvalidCastException.
        /// </summary>
        private void CloneTemplates(ReadOnlyCollection<object> aspectTemplates)
        {
            if (aspectTemplates == null)
            {
                throw new ArgumentNullException(nameof(aspectTemplates));
            }

            if (ProjectVersion != null)
            {
                using (UndoRedoManager.Instance.Start(Resources.ModuleAspectTemplatesPresenter_CloneTemplates))
                {
                    // All copies are added inside one transaction, so one undo removes the whole
                    // batch. Unlike AddNewTemplate, no new numbered name is assigned to the copies
                    // here.
                    foreach (AspectTemplate aspectTemplate in aspectTemplates)
                    {
                        var copiedAspectTemplate = (AspectTemplate)aspectTemplate.DomainCopy();

                        ProjectVersion.ModuleAspectTemplates.Add(copiedAspectTemplate);
                    }

                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        /// <summary>
        /// This returns true only when every template was removed. Templates still used by a data
        /// container stay in place and are returned in notDeletedTemplates. When there is no
        /// current project version, none are removed and all of them are reported.
        /// </summary>
        private bool TryDeleteTemplates(IEnumerable<AspectTemplate> aspectTemplates, out IList<AspectTemplate> notDeletedTemplates)
        {
            if (aspectTemplates == null)
            {
                throw new ArgumentNullException(nameof(aspectTemplates));
            }

            var notDeleted = new List<AspectTemplate>();

            using (UndoRedoManager.Instance.Start(Resources.ModuleAspectTemplatesPresenter_DeleteTemplates))
            {
                // Where is lazy, but AddRange enumerates it right away, so every removal happens
                // inside the open transaction before Commit.
                notDeleted.AddRange(aspectTemplates.Where(template => !TryRemoveFromProjectVersionModuleAspectTemplates(template)));
                UndoRedoManager.Instance.Commit();
            }

            notDeletedTemplates = notDeleted;
            return !notDeleted.Any();
        }

        private bool TryRemoveFromProjectVersionModuleAspectTemplates(AspectTemplate template)
        {
            bool removed = false;

            if (ProjectVersion != null)
            {
                // This is the safety check for deletion: a template referenced by any data
                // container stays, and it counts as not deleted.
                if (!ProjectVersion.IsUsedInAnyDataContainer(template))
                {
                    ProjectVersion.ModuleAspectTemplates.Remove(template);
                    removed = true;
                }
            }

            return removed;
        }

        #endregion

        #region External events

        /// <summary>
        /// The handlers are attached to the child presenter's view, not to this presenter's own
        /// view.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _moduleAspectTemplatesGridListPresenter.View.NewItemRequested += ModuleAspectTemplateGridViewNewItemRequested;
            _moduleAspectTemplatesGridListPresenter.View.CopyItemsRequested += ModuleAspectTemplateGridViewCopyItemsRequested;
            _moduleAspectTemplatesGridListPresenter.View.DeleteItemsRequested += ModuleAspectTemplateGridViewDeleteItemsRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // The null check covers a Dispose that comes before InitView, when no grid presenter
            // or view exists yet.
            if (_moduleAspectTemplatesGridListPresenter?.View != null)
            {
                _moduleAspectTemplatesGridListPresenter.View.NewItemRequested -= ModuleAspectTemplateGridViewNewItemRequested;
                _moduleAspectTemplatesGridListPresenter.View.CopyItemsRequested -= ModuleAspectTemplateGridViewCopyItemsRequested;
                _moduleAspectTemplatesGridListPresenter.View.DeleteItemsRequested -= ModuleAspectTemplateGridViewDeleteItemsRequested;
            }
        }

        #endregion
    }
}
