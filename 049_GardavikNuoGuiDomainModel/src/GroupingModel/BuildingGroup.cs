/*
 * A named domain object that groups buildings through an association collection stored in the
 * domain property named "Buildings". The nested PropertyNames constant carries the same string so
 * change notifications can be matched by name.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    public class BuildingGroup : NamedDomainObject
    {
        public class PropertyNames : NamedDomainObject.PropertyNames
        {
            public const string Buildings = "Buildings";
        }

        #region Properties

        #region Buildings

        /// <summary>
        /// Created with false as the second argument, unlike the group collections in the grouping
        /// types, which pass true.
        /// </summary>
        protected readonly DomainProperty<IAssociationCollection<Building>> _Buildings =
            new DomainProperty<IAssociationCollection<Building>>("Buildings", false);
        public virtual IAssociationCollection<Building> Buildings
        {
            get { return _Buildings.Value; }
            set { _Buildings.Value = value; }
        }

        #endregion

        #endregion
    }
}
