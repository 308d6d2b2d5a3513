using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    /// <summary>
    /// Event arguments.
    /// </summary>
    public class DistributionNetDependenciesEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new <see cref="DistributionNetDependenciesEventArgs"/> instance.
        /// </summary>
        /// <param name="distributionNetLibraryItem">The DistributionNet library item for which the needed data are requested.</param>
        public DistributionNetDependenciesEventArgs(DistributionNet distributionNetLibraryItem)
        {
            // A handler fills SelectionRoomsQualifyForThermostat and the raiser reads it back.
            DistributionNetLibraryItem = distributionNetLibraryItem;
        }

        /// <summary>
        /// Gets the DistributionNet library item for which the needed data are returned.
        /// </summary>
        public DistributionNet DistributionNetLibraryItem { get; }

        /// <summary>
        /// Gets/sets the rooms qualify for thermostat.
        /// </summary>
        public IEnumerable<Room> SelectionRoomsQualifyForThermostat { get; set; }
    }
}
