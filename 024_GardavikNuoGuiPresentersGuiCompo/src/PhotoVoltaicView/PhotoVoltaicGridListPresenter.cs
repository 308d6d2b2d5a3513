/*
 * Drives the grid of photovoltaic panels. It fills the view's library and modify-value lists,
 * removes the selected panels on request, and holds back row updates while an undo/redo command
 * runs. InitView subscribes to the view and, when one was given, to the undo/redo area; Dispose
 * unsubscribes once. Removal goes through the project geometry as one command, and the end of a
 * tracked command reinitialises the rows inside an invisible command of its own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    internal class PhotoVoltaicGridListPresenter : GridListPresenterBase<PvPanel>
    {
        private readonly ProjectVersion _projectVersion;
        private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;
        /// <summary>
        /// Set from a command's start event until its done event, so only the first start blocks
        /// row updates and only the matching done unblocks them.
        /// </summary>
        private bool _undoRedoRecursionProtection;

        private IPhotoVoltaicGridListView View => (IPhotoVoltaicGridListView)base.View;

        public PhotoVoltaicGridListPresenter(IPhotoVoltaicGridListView view, ProjectVersion projectVersion, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _projectVersion = projectVersion;
            _undoRedoArea = undoRedoArea;
        }

        public override void InitView()
        {
            base.InitView();

            SubscribeToExternalEvents();

            View.SetPhotoVoltaicLibraryDataSource(_projectVersion.Libraries.PhotoVoltaicLibrary);
            View.SetModifySelectionTypes();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void SubscribeToExternalEvents()
        {
            View.ModifyTypeSelected += ViewOnModifyTypeSelected;
            View.RequestRemoveSelected += ViewOnRequestRemoveSelected;

            if (_undoRedoArea != null)
            {
                _undoRedoArea.CommandStart += HandleUndoRedoStartEvent;
                _undoRedoArea.CommandDone += HandleUndoRedoDoneEvent;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View != null)
            {
                View.ModifyTypeSelected -= ViewOnModifyTypeSelected;
                View.RequestRemoveSelected -= ViewOnRequestRemoveSelected;
            }

            if (_undoRedoArea != null)
            {
                _undoRedoArea.CommandStart -= HandleUndoRedoStartEvent;
                _undoRedoArea.CommandDone -= HandleUndoRedoDoneEvent;
            }
        }

        private void ViewOnModifyTypeSelected(object sender, TypeEventArgs typeKey)
        {
            UpdateModifyValueList(typeKey.TypeKey);
        }

        /// <summary>
        /// Builds the value choices for the chosen modify type. The Name key and any unrecognised
        /// key give an empty map. Building maps each building object to its name as display text,
        /// and Dictionary.Add throws if the same building object is listed twice.
        /// </summary>
        private void UpdateModifyValueList(string typeKey)
        {
            var pairList = new Dictionary<object, string>();
            switch (typeKey)
            {
                case PhotoVoltaicListKeys.NameKey:
                    break;
                case PhotoVoltaicListKeys.BuildingKey:
                    {
                        foreach (var building in _projectVersion.Buildings)
                        {
                            pairList.Add(building, building.Name);
                        }
                        break;
                    }
            }

            View.SetModifySelectionValues(pairList);
        }

        /// <summary>
        /// Removes every selected panel as one undo/redo step whose title carries the count, so
        /// three panels fill the format with 3. The selection is first copied into a list, so the
        /// count and the loop use a fixed set. An empty selection starts no command.
        /// </summary>
        private void ViewOnRequestRemoveSelected(object sender, EventArgs e)
        {
            var list = View.GetSelectedItems().ToList();
            if (list.Any())
            {
                var title = String.Format(CultureInfo.CurrentCulture, PhotoVoltaicGridListPresenterResources.RemovePvPanelsFormat, list.Count);
                using (_undoRedoArea.Start(title))
                {
                    foreach (var pvPanel in list)
                    {
                        _projectVersion.Geometry.RemovePvPanel(pvPanel);
                    }
                    _undoRedoArea.Commit();
                }
            }
        }

        /// <summary>
        /// A start that arrives while a command is already tracked is ignored until the done event
        /// clears the flag.
        /// </summary>
        private void HandleUndoRedoStartEvent(object sender, CommandStartEventArgs e)
        {
            if (!_undoRedoRecursionProtection)
            {
                _undoRedoRecursionProtection = true;
                View.BlockRowUpdates(true);
            }
        }

        /// <summary>
        /// Runs only after a tracked start. It unblocks rows first, then reinitialises them inside
        /// a separate invisible command.
        /// </summary>
        private void HandleUndoRedoDoneEvent(object sender, CommandDoneEventArgs e)
        {
            if (_undoRedoRecursionProtection)
            {
                View.BlockRowUpdates(false);

                // The flag is still set when this command starts, so a start event raised here is
                // ignored. It is cleared before Commit, so a done event from this commit is
                // ignored as well.
                using (_undoRedoArea.StartInvisible("_updates_from_complex_geometry_properties_"))
                {
                    _undoRedoRecursionProtection = false;
                    View.ReInitializeRows();
                    _undoRedoArea.Commit();
                }
            }
        }
    }

    /// <summary>
    /// String keys shared with the view; this presenter reads only NameKey and BuildingKey, in
    /// UpdateModifyValueList.
    /// </summary>
    public class PhotoVoltaicListKeys
    {
        public const string NameKey = "Name";
        public const string BuildingKey = "Building";
        public const string ModifyTypeKey = "ModifyType";
        public const string ModifyValueKey = "ModifyValue";
        public const string ModifyApplyKey = "ModifyApply";
        public const string AutoNameKey = "ModifyAutoName";
    }
}
