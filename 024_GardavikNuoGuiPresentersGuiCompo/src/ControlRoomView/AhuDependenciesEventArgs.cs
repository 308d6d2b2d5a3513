using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
    /// <summary>
    /// Event arguments.
    /// </summary>
    public class AhuDependenciesEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new <see cref="AhuDependenciesEventArgs"/> instance.
        /// </summary>
        /// <param name="ahuLibraryItem">The AHU library item for which the needed data are requested.</param>
        public AhuDependenciesEventArgs(Ahu ahuLibraryItem)
        {
            // A handler fills SelectionRoomsQualifyAsControlRoom and the raiser then reads it from
            // this same instance.
            AhuLibraryItem = ahuLibraryItem;
        }

        /// <summary>
        /// Gets the AHU library item for which the needed data are returned.
        /// </summary>
        public Ahu AhuLibraryItem { get; }

        /// <summary>
        /// Gets/sets the rooms qualify as control room.
        /// </summary>
        public IEnumerable<Room> SelectionRoomsQualifyAsControlRoom { get; set; }
    }
}
