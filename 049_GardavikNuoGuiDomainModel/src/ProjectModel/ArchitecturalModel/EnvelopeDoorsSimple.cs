/*
 * Describes envelope doors that use one construction whatever their orientation, and reports
 * whether a given construction is that one.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeDoorsSimple : DomainObject
    {
        #region Private fields

        private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);

        #endregion

        #region Properties

        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        #endregion

        /// <summary>
        /// A null argument throws before the comparison with the single slot.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }
            return Construction == construction;
        }
    }
}
