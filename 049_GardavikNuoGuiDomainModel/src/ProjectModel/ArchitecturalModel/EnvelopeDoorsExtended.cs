/*
 * Describes envelope doors whose construction depends on orientation, holding a
 * ConstructionsPerOrientation and passing usage checks on to it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeDoorsExtended : DomainObject
    {
        #region Private fields

        private readonly DomainProperty<ConstructionsPerOrientation> _constructions  = new DomainProperty<ConstructionsPerOrientation>("Constructions", true);

        #endregion
        #region Properties

        public virtual ConstructionsPerOrientation Constructions
        {
            get { return _constructions.Value; }
            set { _constructions.Value = value; }
        }

        #endregion

        /// <summary>
        /// Null is rejected here before delegating. Constructions itself must be set, since it is
        /// dereferenced without a check.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }
            return Constructions.IsUsed(construction);
        }
    }
}
