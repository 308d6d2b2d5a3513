/*
 * A named domain object that holds a set of building groups in the domain property
 * "BuildingGroups"; the PropertyNames constant repeats that name for matching change
 * notifications.
 */
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    public class BuildingGroupingType : NamedDomainObject
    {
        public class PropertyNames : NamedDomainObject.PropertyNames
        {
            public const string BuildingGroups = "BuildingGroups";
        }

        #region Properties

        #region BuildingGroups

        /// <summary>
        /// Created with true as the second argument, unlike the Buildings collection inside each
        /// group, which passes false.
        /// </summary>
        protected readonly DomainProperty<IAssociationCollection<BuildingGroup>> _BuildingGroups =
            new DomainProperty<IAssociationCollection<BuildingGroup>>("BuildingGroups", true);
        public virtual IAssociationCollection<BuildingGroup> BuildingGroups
        {
            get { return _BuildingGroups.Value; }
            set { _BuildingGroups.Value = value; }
        }

        #endregion

        #endregion
    }
}
