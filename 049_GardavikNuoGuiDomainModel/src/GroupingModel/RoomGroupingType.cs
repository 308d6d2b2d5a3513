/*
 * A named domain object that holds a set of room groups, possibly RoomGroupByBuilding instances,
 * in the domain property "RoomGroups"; the PropertyNames constant repeats that name for matching
 * change notifications.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    public class RoomGroupingType : NamedDomainObject
    {
        public class PropertyNames : NamedDomainObject.PropertyNames
        {
            public const string RoomGroups = "RoomGroups";
        }

        #region Properties

        #region RoomGroups

        protected readonly DomainProperty<IAssociationCollection<RoomGroup>> _RoomGroups =
            new DomainProperty<IAssociationCollection<RoomGroup>>("RoomGroups", true);
        public virtual IAssociationCollection<RoomGroup> RoomGroups
        {
            get { return _RoomGroups.Value; }
            set { _RoomGroups.Value = value; }
        }

        #endregion

        #endregion
    }
}
