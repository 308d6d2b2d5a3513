/*
 * Wraps the per-orientation construction set for facades and forwards used-construction checks to
 * it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class FacadesExtended : DomainObject
    {
        readonly DomainProperty<ConstructionsPerOrientation> _constructions = new DomainProperty<ConstructionsPerOrientation>("Constructions", true);

        public virtual ConstructionsPerOrientation Constructions
        {
            get { return _constructions.Value; }
            set { _constructions.Value = value; }
        }

        /// <summary>
        /// Null is rejected here before forwarding. Constructions must be set, because it is
        /// dereferenced without a check.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");
            return Constructions.IsUsed(construction);
        }
    }
}
