/*
 * Event data that carries the EpgSpace an event refers to.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    public class EpgSpaceEventArgs : EventArgs
    {
        public EpgSpace EpgSpace { get; set; }

        public EpgSpaceEventArgs(EpgSpace epgSpace)
        {
            EpgSpace = epgSpace;
        }
    }
}
