/*
 * Holds a project's Libraries and Templates plus a collection of CentralLibrariesSelection
 * entries, and answers container lookups from the first two.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    /// <summary>
    /// Represents an element with all defaults for the project: an architecutal element etc
    /// </summary>
    [Serializable]
    public class CentralLibrary : DomainObject, IDomainObjectContainer
    {
        #region properties
        public virtual Libraries Libraries
        {
            get { return _libraries.Value; }
            set { _libraries.Value = value; }
        }
        public virtual Templates Templates
        {
            get { return _templates.Value; }
            set { _templates.Value = value; }
        }
        public virtual IAssociationCollection<CentralLibrariesSelection> CentralLibrariesSelections
        {
            get { return _centralLibrariesSelections.Value; }
            // The setter is protected, so outside code can add to or remove from the collection
            // but cannot replace it.
            protected set { _centralLibrariesSelections.Value = value; }
        }
        #endregion

        /// <summary>
        /// The children load their composition relations before the base class does its own, so
        /// Libraries and Templates must already be set when this runs.
        /// </summary>
        public override void LoadPropertiesWithCompositionRelation()
        {
            Libraries.LoadPropertiesWithCompositionRelation();
            Templates.LoadPropertiesWithCompositionRelation();

            base.LoadPropertiesWithCompositionRelation();
        }

        public virtual IContainerOfObjectsWithHashCode GetContainerByType(Type type)
        {
            // Libraries is searched first and Templates is asked only when Libraries returns null;
            // the result is null if neither has a container for the type.
            return Libraries.GetContainerByType(type) ?? Templates.GetContainerByType(type);
        }

        #region fields

        private readonly DomainProperty<Libraries> _libraries = new DomainProperty<Libraries>("Libraries", true);
        private readonly DomainProperty<Templates> _templates = new DomainProperty<Templates>("Templates", true);
        private readonly DomainProperty<IAssociationCollection<CentralLibrariesSelection>> _centralLibrariesSelections = new DomainProperty<IAssociationCollection<CentralLibrariesSelection>>("CentralLibrariesSelections", true);

        #endregion
    }
}
