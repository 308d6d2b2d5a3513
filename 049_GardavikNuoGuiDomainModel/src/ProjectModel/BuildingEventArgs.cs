using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    /// <summary>
    ///  Holds the arguments from the building view model
    /// </summary>
    public class BuildingEventArgs : EventArgs
    {
        /// <summary>
        /// The building is stored as given; a null building is not rejected here.
        /// </summary>
        public BuildingEventArgs(Building building)
        {
            Building = building;
        }

        public Building Building { get; set; }
    }
}
