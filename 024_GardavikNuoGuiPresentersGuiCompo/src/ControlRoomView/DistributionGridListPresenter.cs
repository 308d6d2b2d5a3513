/*
 * Shows the distribution nets controlled by a room thermostat and keeps the project's list of
 * net-to-control-room entries in step with the library. InitView subscribes to the view's
 * dependency request and gives the view that synchronized list as its data source. Building the
 * list changes the project's own collection in place: entries whose net no longer qualifies are
 * removed, and each qualifying net without an entry gets a new one. When the view asks about one
 * net, the handler answers with the rooms that control it thermostatically in the current variant.
 * Dispose removes the subscription once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    public class DistributionGridListPresenter : GridListPresenterBase<DistributionNetData>
    {
        private readonly ProjectVersion _projectVersion;
        private bool _disposed;

        public DistributionGridListPresenter([NotNull] IDistributionGridListView view, [NotNull] ProjectVersion projectVersion)
            : base(view)
        {
            _projectVersion = projectVersion;
        }

        private IDistributionGridListView View => (IDistributionGridListView)base.View;

        /// <summary>
        /// This is re-evaluated against the library on every read, so it reflects the library's
        /// current state rather than the grid's rows.
        /// </summary>
        public bool HasRoomThermostat => GetDistributionNetLibraryItemsWithRoomThermostat().Any();

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // The view is checked for null before detaching, so Dispose does not dereference a
                // missing view.
                if (disposing && View != null)
                {
                    View.DistributionNetDependenciesRequested -= ViewDistributionNetDependenciesRequested;
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public override void InitView()
        {
            base.InitView();
            View.DistributionNetDependenciesRequested += ViewDistributionNetDependenciesRequested;
            // The list is synchronized with the library before the view receives it.
            View.SetDataSource(GetDistributionNetControlRooms());
        }

        private void ViewDistributionNetDependenciesRequested(object sender, DistributionNetDependenciesEventArgs e)
        {
            // For example, if rooms named "B" and "A" both report the requested net among their
            // thermostatically controlled nets for the current variant, the result is [A, B].
            // Rooms that do not report it are left out.
            e.SelectionRoomsQualifyForThermostat = _projectVersion.Rooms
                .Where(room => room.GetDistributionNetsWithThermostaticControl(_projectVersion.CurrentVariant).Contains(e.DistributionNetLibraryItem))
                .OrderBy(room => room.Name)
                .ToArray();
        }

        internal IEnumerable<DistributionNet> GetDistributionNetLibraryItemsWithRoomThermostat()
        {
            // A net qualifies only if it is a heating net and its control mode is RoomThermostat.
            // Sorting by name sets the order in which missing entries are appended later.
            return _projectVersion.Libraries.DistributionNetLibrary
                .Where(p => p.Data.IsHeatingNet && p.Data.ControlMode == ControlMode.RoomThermostat)
                .OrderBy(p => p.Name);
        }

        internal IEnumerable<DistributionNetControlRoom> GetDistributionNetControlRooms()
        {
            // The query is materialized once so that both loops and every Contains check use the
            // same snapshot instead of re-running it.
            var distributionNetsWithControlTermostat = GetDistributionNetLibraryItemsWithRoomThermostat().ToArray();
            var distributionNetControlRooms = _projectVersion.DistributionNetControlRooms;
            // The loop walks a copy, so removing from the project's collection does not change the
            // sequence being enumerated.
            foreach (var distributionNetControlRoom in distributionNetControlRooms.ToArray())
            {
                // For example, if the library holds A as a room-thermostat heating net and B is
                // not one, the entry for B is dropped and the entry for A stays unchanged.
                if (!distributionNetsWithControlTermostat.Contains(distributionNetControlRoom.DistributionNet))
                {
                    distributionNetControlRooms.Remove(distributionNetControlRoom);
                }
            }
            foreach (var distributionNetLibraryItem in distributionNetsWithControlTermostat)
            {
                if (distributionNetControlRooms.FirstOrDefault(x => x.DistributionNet == distributionNetLibraryItem) == null)
                {
                    // The new entry has only its net set. Everything else keeps its default until
                    // it is edited.
                    distributionNetControlRooms.Add(new DistributionNetControlRoom { DistributionNet = distributionNetLibraryItem });
                }
            }
            // The return value is the project's collection itself, not a copy. Surviving entries
            // keep their order, and new ones follow in name order.
            return distributionNetControlRooms;
        }
    }
}
