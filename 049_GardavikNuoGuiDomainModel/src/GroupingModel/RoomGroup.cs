/*
 * A named domain object that groups rooms through an association collection stored in the domain
 * property "Rooms". RoomGroupByBuilding extends it, and the nested PropertyNames keeps that name
 * for change notifications.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    public class RoomGroup : NamedDomainObject
    {
        public class PropertyNames : NamedDomainObject.PropertyNames
        {
            public const string Rooms = "Rooms";
        }

        #region Properties

        #region Rooms

        /// <summary>
        /// Declared protected readonly so subclasses can reach the same property object.
        /// </summary>
        protected readonly DomainProperty<IAssociationCollection<Room>> _Rooms =
            new DomainProperty<IAssociationCollection<Room>>("Rooms", false);
        public virtual IAssociationCollection<Room> Rooms
        {
            get { return _Rooms.Value; }
            set { _Rooms.Value = value; }
        }

        #endregion

        #endregion
    }
}
