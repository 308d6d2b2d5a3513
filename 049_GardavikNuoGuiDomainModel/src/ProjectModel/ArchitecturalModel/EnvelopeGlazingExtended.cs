/*
 * Holds an envelope glazing's per-orientation constructions in one domain property. It answers
 * whether a construction is used by passing the question to that collection, and rejects a null
 * construction with ArgumentNullException before the collection is read.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeGlazingExtended : DomainObject
    {
        readonly DomainProperty<ConstructionsPerOrientation> _constructions = new DomainProperty<ConstructionsPerOrientation>("Constructions", true);

        public virtual ConstructionsPerOrientation Constructions
        {
            get { return _constructions.Value; }
            set { _constructions.Value = value; }
        }

        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException(nameof(construction));
            }
            return Constructions.IsUsed(construction);
        }
    }
}
