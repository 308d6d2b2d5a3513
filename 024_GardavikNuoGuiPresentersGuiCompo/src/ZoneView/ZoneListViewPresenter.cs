/*
 * Lists the zones, which are the EpgSpace collection of the project version that is current at
 * construction. The view is bound to that collection once, and new, copied and deleted zones
 * change the same collection. Each change runs inside its own undo/redo area and is committed only
 * if the change succeeds. While the presenter is between Init and DeInit, requests to show the
 * geometry support view are forwarded to the view.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ZoneView
{
    using System.Collections.Generic;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.DomainModel.Components;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Presenters.Gui.MdiParentView;

    public class ZoneListViewPresenter : PresenterBase
    {
        private readonly IZoneListView _view;
        private readonly EventAggregator _eventAggregator;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly ProjectVersion _projectVersion;
        private readonly IAssociationCollection<EpgSpace> _epgSpaces;

        public ZoneListViewPresenter(IZoneListView view, IProjectManager projectManager, EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, UndoRedoArea undoRedoArea)
            : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
            this._view = view;
            this._eventAggregator = eventAggregator;
            this._undoRedoArea = undoRedoArea;
            // The project version is captured once, so every operation here acts on that version's
            // collection.
            this._projectVersion = this.ProjectManager.CurrentProjectVersion;
            this._epgSpaces = this._projectVersion.EpgSpaces;
            this._view.SetSource(this._epgSpaces);
        }

        public override void Init()
        {
            base.Init();
            this.SubscribeToExternalEvents();
        }

        public override void DeInit()
        {
            this.UnsubscribeFromOnExternalEvents();
            base.DeInit();
        }

        private void SubscribeToExternalEvents()
        {
            this._eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Subscribe(this.HandleShowGeometrySupportViewRequestEvent);
        }

        private void UnsubscribeFromOnExternalEvents()
        {
            this._eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Unsubscribe(this.HandleShowGeometrySupportViewRequestEvent);
        }

        /// <summary>
        /// The event payload is not used. Every request simply shows the geometry support view.
        /// </summary>
        private void HandleShowGeometrySupportViewRequestEvent(object obj)
        {
            ((IZoneListView)this.View).ShowGeometrySupportView();
        }

        public void NewZone()
        {
            // If creating the zone throws, Commit is skipped and the using block leaves the
            // undo/redo area without committing.
            using (this._undoRedoArea.Start(Resources.AddNewZone))
            {
                this.CreateEpgSpace();
                this._undoRedoArea.Commit();
            }
        }

        private void CreateEpgSpace()
        {
            var epgSpace = new EpgSpace();

            // The numbered name is chosen before the new zone is added, so it is computed against
            // the zones already present.
            epgSpace.SetNumberedName(this._projectVersion.EpgSpaces);
            this._projectVersion.EpgSpaces.Add(epgSpace);
        }

        public EpgSpace CopyZone(EpgSpace epgSpace)
        {
            EpgSpace clone;
            using (this._undoRedoArea.Start(Resources.CloneZone))
            {
                // The clone is returned as a base type and cast back to EpgSpace. It is then added
                // to the same collection within the undo/redo area.
                clone = (EpgSpace)epgSpace.CloneWithNameSuffix();
                this._epgSpaces.Add(clone);
                this._undoRedoArea.Commit();
            }

            return clone;
        }

        public void DeleteZones(List<EpgSpace> selectedZones)
        {
            using (this._undoRedoArea.Start(Resources.DeleteZones))
            {
                // The deleter is built through a virtual factory method so the deletion can be
                // replaced. It deletes the selected zones and is committed as one undoable step.
                var deleter = this.CreateObjectWithContainersDeleter(this._epgSpaces);

                deleter.DeleteObjects(selectedZones);
                this._undoRedoArea.Commit();
            }
        }

        /// <summary>
        /// The deleter receives the view's ChooseAlternative callback, a predicate that accepts
        /// every zone, and the type names of zones and rooms.
        /// </summary>
        internal virtual ObjectWithContainersDeleter<EpgSpace, Room> CreateObjectWithContainersDeleter(IAssociationCollection<EpgSpace> zones)
        {
            return new ObjectWithContainersDeleter<EpgSpace, Room>(
                this._view.ChooseAlternative,
                zones,
                x => true,
                NamedDomainObject.GetTypeName(typeof(EpgSpace)),
                NamedDomainObject.GetTypeName(typeof(Room)));
        }

        public int NumberOfZones()
        {
            // This reads the same collection as _epgSpaces, through the captured project version.
            return this._projectVersion.EpgSpaces.Count;
        }
    }
}
