/*
 * Holds the door construction in one of two forms: a single construction (Simple) or one per
 * orientation (Extended). IsExtended picks the form that GetConstruction reads and the property
 * that IsRelevant reports as relevant. Both forms are stored side by side, and nothing in this
 * class clears the inactive one.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeDoors : EnvelopeElements
    {
        readonly DomainProperty<bool> _isExtended = new DomainProperty<bool>("IsExtended", false);
        readonly DomainProperty<EnvelopeDoorsSimple> _simple = new DomainProperty<EnvelopeDoorsSimple>("Simple", true);
        readonly DomainProperty<EnvelopeDoorsExtended> _extended = new DomainProperty<EnvelopeDoorsExtended>("Extended", true);

        public virtual bool IsExtended
        {
            get { return _isExtended.Value; }
            set { _isExtended.Value = value; }
        }

        public virtual EnvelopeDoorsSimple Simple
        {
            get { return _simple.Value; }
            set { _simple.Value = value; }
        }

        public virtual EnvelopeDoorsExtended Extended
        {
            get { return _extended.Value; }
            set { _extended.Value = value; }
        }

        /// <summary>
        /// With IsExtended false, the orientation is ignored and the simple construction is
        /// returned. Otherwise the lookup goes to the per-orientation set.
        /// </summary>
        public virtual Construction GetConstruction(OrientationAngle orientation)
        {
            if (!IsExtended)
                return Simple.Construction;
            return Extended.Constructions.GetConstruction(orientation);
        }

        /// <summary>
        /// Only one of Simple and Extended counts as relevant at a time, following IsExtended.
        /// Every other name, including IsExtended itself, falls to the base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "Simple":
                    return IsExtended == false;
                case "Extended":
                    return IsExtended == true;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");
            // Checks both forms regardless of IsExtended. A construction referenced only by the
            // inactive form therefore still counts as used.
            return
                Simple.IsUsed(construction) ||
                Extended.IsUsed(construction);
        }
    }
}
