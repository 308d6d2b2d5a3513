/*
 * Carries one Room to event handlers; it is fixed at construction.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public class RoomEventArgs : EventArgs
    {
        public RoomEventArgs(Room room)
        {
            Room = room;
        }

        public Room Room { get; }
    }
}
