/*
 * Queries behind a room-thermostat grid, always run against the current project version of an
 * IProjectManager resolved on demand. They list distribution nets controlled by room thermostat,
 * the rooms that can use a given net, and how many emission devices use it. They also check
 * whether any emission data on that net has mechanical air supply. The two properties return
 * deferred LINQ queries that re-run on each enumeration. GetPossibleRoomsWithThermostat returns a
 * materialised list.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.List;

namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomThermostatView
{
    public class RoomThermostatGridListPresenter : GridListPresenter
    {
        public IEnumerable<LibraryItem<DistributionNetData>> DistributionNetLibraryWithRoomThermostat
        {
            // Only nets whose ControlMode is RoomThermostat are kept, sorted by name.
            get { return ProjectManager.CurrentProjectVersion.Libraries.DistributionNetLibrary.Where(p => p.Data.ControlMode == ControlMode.RoomThermostat).OrderBy(p => p.Name); }
        }

        public IEnumerable<EmissionData> UsedEmissionDataByRooms
        {
            // Distinct drops repeats, so emission data shared by several rooms is listed only
            // once.
            get { return ProjectManager.CurrentProjectVersion.Rooms.Select(room => room.ActualEmission).Distinct(); }
        }

        public RoomThermostatGridListPresenter(IGridListView view) : base(view) {}

        /// <summary>
        /// Resolved again on each access, so every query sees whichever project version is current
        /// at that moment.
        /// </summary>
        private IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

        public virtual IEnumerable<Room> GetPossibleRoomsWithThermostat(LibraryItem<DistributionNetData> distributionNet)
        {
            // The rooms' thermostatic nets are evaluated for the current variant. The result is
            // sorted by room name and copied into a list.
            return ProjectManager.CurrentProjectVersion.Rooms.Where(room => room.GetDistributionNetsWithThermostaticControl(ProjectManager.CurrentProjectVersion.CurrentVariant).Contains(distributionNet)).OrderBy(room => room.Name).ToList();
        }

        public virtual int NumberOfDevicesUsedByDistributionNet(LibraryItem<DistributionNetData> distributionNet)
        {
            var emissionDevices = new AssociationCollection<EmissionDevice>();
            // A device matches if either of its two net slots holds the given net. The anonymous
            // pair is projected back to the device alone before it is added.
            foreach (var emissionDevice in UsedEmissionDataByRooms.SelectMany(emissionData => emissionData.EmissionDevices, (emissionData, emissionDevice) => new {emissionData, emissionDevice}).Where(e => e.emissionDevice.DistributionNet1 == distributionNet || e.emissionDevice.DistributionNet2 == distributionNet).Select(e => e.emissionDevice))
            {
                emissionDevices.Add(emissionDevice);
            }

            return emissionDevices.Count;
        }

        public virtual bool DistributionNetHasAirHandling(LibraryItem<DistributionNetData> distributionNet)
        {
            var usedEmissionDataByRooms = UsedEmissionDataByRooms;
            // Returns false when no used emission data has a device on this net. Otherwise it is
            // true as soon as one owning emission data has mechanical air supply.
            return (from e in usedEmissionDataByRooms.SelectMany(
                emissionData => emissionData.EmissionDevices,
                (emissionData, emissionDevice) => new {emissionData, emissionDevice})
                where e.emissionDevice.DistributionNet1 == distributionNet || e.emissionDevice.DistributionNet2 == distributionNet
                select e.emissionData).Any(emissionData => emissionData.HasMechanicalAirSupply);
        }
    }
}
