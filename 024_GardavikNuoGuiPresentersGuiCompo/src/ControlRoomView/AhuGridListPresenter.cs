/*
 * Keeps the project's list of AHU control-room entries in step with the AHU library and answers
 * the view's requests for rooms that can serve as an AHU's control room. InitView subscribes to
 * the view's AhuDependenciesRequested event and hands the view the project's AhuControlRooms
 * collection, after pruning and topping up that collection against the library items that can be
 * linked to a control room. When the view raises the request, the handler fills the event
 * arguments with matching rooms from the RoomEmission module. Dispose removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    /// <inheritdoc />
    public class AhuGridListPresenter : GridListPresenterBase<AhuData>
    {
        /// <summary>
        /// Supplies the AHU library, the current variant used to resolve each room's emission, and
        /// the AhuControlRooms collection that GetAhuControlRooms edits.
        /// </summary>
        private readonly ProjectVersion _projectVersion;
        /// <summary>
        /// Used only to find the licensed and active RoomEmission module whose host rooms are
        /// searched.
        /// </summary>
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;

        private bool _disposed;

        /// <inheritdoc />
        public AhuGridListPresenter(IAhuGridListView view, ProjectVersion projectVersion,
                                    PluginModuleInfoContainer pluginModuleInfoContainer)
            : base(view)
        {
            _projectVersion = projectVersion;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
        }

        private IAhuGridListView View => (IAhuGridListView) base.View;

        /// <summary>
        /// Gets a value indicating whether the library content has a control room AHU.
        /// </summary>
        public bool HasControlRoom => GetAhuLibraryItemsWithControlRoom().Any();

        /// <summary>
        /// Frees resources.
        /// </summary>
        /// <param name="disposing"> True, if Dispose() was called explictly. </param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The handler is detached only on explicit disposal, mirroring the subscription
                // made in InitView.
                if (disposing && View != null)
                {
                    View.AhuDependenciesRequested -= ViewAhuDependenciesRequested;
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc />
        public override void InitView()
        {
            base.InitView();
            View.AhuDependenciesRequested += ViewAhuDependenciesRequested;
            // GetAhuControlRooms edits the project's collection before returning it, so showing
            // the view also changes the project data.
            View.SetDataSource(GetAhuControlRooms());
        }

        private void ViewAhuDependenciesRequested(object sender, AhuDependenciesEventArgs e)
        {
            var module = GetModule(CalculationModuleType.RoomEmission);

            // The chain keeps rooms the module reports as calculated and resolved, unwraps each to
            // its Room, and keeps those whose actual emission in the current variant uses the
            // requested AHU. It then sorts them by name and copies them to an array, so the
            // arguments hold a fixed result. If the AHU cannot be linked to a control room, the
            // second condition is false for every room and the result is empty.
            e.SelectionRoomsQualifyAsControlRoom = module.Host.Rooms
                                                         .Where(x => x.CalculatedResolved(module))
                                                         .Select(GetWrappedDataContainer)
                                                         .Where(x => x.GetActualEmission(_projectVersion.CurrentVariant)
                                                                             .AirHandlingUnit == e.AhuLibraryItem &&
                                                                     e.AhuLibraryItem.Data
                                                                      .CanBeLinkedToControlRoom)
                                                         .OrderBy(room => room.Name)
                                                         .ToArray();
        }

        private ModuleBase GetModule(CalculationModuleType calculationModuleType)
        {
            // The Try result is not checked. SingleOrDefault then returns null when no licensed
            // and active module has the id, and throws when more than one does.
            _pluginModuleInfoContainer.TryGetNativeModuleId(calculationModuleType, out var moduleId);
            return _pluginModuleInfoContainer.LicensedAndActiveModules.SingleOrDefault(x => x.TypeId == moduleId);
        }

        private static Room GetWrappedDataContainer(RoomBase roomBase)
        {
            // Both casts throw InvalidCastException when the room is not a ModuleRoom or its
            // wrapped container is not a Room.
            return (Room) ((ModuleRoom) roomBase).WrappedDataContainer;
        }

        internal IEnumerable<Ahu> GetAhuLibraryItemsWithControlRoom()
        {
            // The query is deferred, so every caller, HasControlRoom included, reads the library
            // as it is at enumeration time.
            return _projectVersion.Libraries.AhuLibrary
                                 .Where(p => p.Data.CanBeLinkedToControlRoom)
                                 .OrderBy(p => p.Name);
        }

        internal IEnumerable<AhuControlRoom> GetAhuControlRooms()
        {
            // The query is materialized once so the removal check and the adding loop both work
            // from the same set of items.
            var ahuLibraryWithControlRoom = GetAhuLibraryItemsWithControlRoom().ToArray();
            var ahuControlRooms = _projectVersion.AhuControlRooms;

            // The loop iterates over a copy because entries are removed from the collection being
            // checked.
            foreach (var ahuControlRoom in ahuControlRooms.ToArray())
            {
                if (!ahuLibraryWithControlRoom.Contains(ahuControlRoom.AirHandlingUnit))
                {
                    ahuControlRooms.Remove(ahuControlRoom);
                }
            }

            // Example: the linkable library items are A and B, and entries exist for B and C. The
            // first loop removes C, and this loop adds an entry for A, leaving B then A.
            foreach (var ahuLibraryItem in ahuLibraryWithControlRoom)
            {
                if (ahuControlRooms.FirstOrDefault(x => x.AirHandlingUnit == ahuLibraryItem) == null)
                {
                    ahuControlRooms.Add(new AhuControlRoom {AirHandlingUnit = ahuLibraryItem});
                }
            }

            // The collection returned is the one read from the project version and just edited.
            return ahuControlRooms;
        }
    }
}
