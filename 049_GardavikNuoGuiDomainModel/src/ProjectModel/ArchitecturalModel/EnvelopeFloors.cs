/*
 * Holds the one construction for envelope floors, with no orientation variants.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeFloors : EnvelopeElements
    {
        readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        /// <summary>
        /// Returns the stored construction unchanged; Envelope calls this without passing an
        /// orientation.
        /// </summary>
        public virtual Construction GetConstruction()
        {
            return Construction;
        }

        /// <summary>
        /// The argument must be non-null, and the result is true only when it equals the stored
        /// construction under ==.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");

            return Construction == construction;
        }
    }
}
