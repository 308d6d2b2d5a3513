/*
 * Holds the one facade construction that Facades returns for every orientation when it is not
 * extended.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class FacadesSimple : DomainObject
    {
        readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        /// <summary>
        /// Rejects null, then reports true only when the argument equals the stored construction
        /// under ==.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");
            return Construction == construction;
        }
    }
}
