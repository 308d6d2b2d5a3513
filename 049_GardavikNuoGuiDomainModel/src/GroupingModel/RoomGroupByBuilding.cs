/*
 * A room group tied to a single Building. The nested PropertyNames is declared new, which hides
 * the inherited class while extending it, so both Rooms and Building are available by name.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    public class RoomGroupByBuilding : RoomGroup
    {
        public new class PropertyNames : RoomGroup.PropertyNames
        {
            public const string Building = "Building";
        }

        #region Properties

        #region Building

        protected readonly DomainProperty<Building> _Building =
            new DomainProperty<Building>("Building", false);
        public virtual Building Building
        {
            get { return _Building.Value; }
            set { _Building.Value = value; }
        }

        #endregion

        #endregion
    }
}
