/*
 * Tracks one calculation definition id and a collection of per-variant VariantCalculationInfo
 * records that share it. Setting CalculationDefinitionId pushes the new id into every record
 * already present. GetVariantCalculationInfo finds the record for a variant, or creates one
 * stamped with the current id. As an IVariantsEventHandler it drops a variant's record when that
 * variant is removed, and ignores copies and changes of the current variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class CalculationInfo : DomainObject, IVariantsEventHandler
    {
        #region Constructor
        /// <summary>
        /// The readonly id field is built in the constructors rather than at its declaration, so
        /// the second overload can pass in its starting value.
        /// </summary>
        public CalculationInfo() : base()
        {
            _calculationDefinitionId = new DomainProperty<Guid>("CalculationDefinitionId", false);
        }
        public CalculationInfo(Guid calculationDefinitionId) : base()
        {
            _calculationDefinitionId = new DomainProperty<Guid>("CalculationDefinitionId", false, calculationDefinitionId);
        }
        #endregion Constructor

        public virtual Guid CalculationDefinitionId
        {
            get { return _calculationDefinitionId.Value; }

            set
            {
                _calculationDefinitionId.Value = value;

                // Keeps existing records in step with this object's id; records created later by
                // GetVariantCalculationInfo pick up the id at the moment they are created.
                foreach (var variantCalculationInfo in VariantCalculationInfoCollection)
                {
                    variantCalculationInfo.CalculationDefinitionId = value;
                }
            }
        }

        public virtual IAssociationCollection<VariantCalculationInfo> VariantCalculationInfoCollection
        {
            get { return _variantCalculationInfoCollection.Value; }
            set { _variantCalculationInfoCollection.Value = value; }
        }

        public virtual VariantCalculationInfo GetVariantCalculationInfo(Variant variant)
        {
            if (variant == null)
            {
                throw new ArgumentNullException("variant");
            }

            // Variants are matched with ==, and SingleOrDefault throws InvalidOperationException
            // if two records match, so the collection must hold at most one record per variant,
            // which this get-or-create path preserves.
            var variantCalculationInfo = VariantCalculationInfoCollection.SingleOrDefault(vci => vci.Variant == variant);
            if (variantCalculationInfo == null)
            {
                variantCalculationInfo = new VariantCalculationInfo(CalculationDefinitionId, variant);
                // The new record is added to the collection, so a second call with the same
                // variant returns this same instance.
                VariantCalculationInfoCollection.Add(variantCalculationInfo);
            }
            return variantCalculationInfo;
        }

        #region PrivateFields

        private readonly DomainProperty<System.Guid> _calculationDefinitionId;
        private readonly DomainProperty<IAssociationCollection<VariantCalculationInfo>> _variantCalculationInfoCollection = new DomainProperty<IAssociationCollection<VariantCalculationInfo>>("VariantCalculationInfoCollection", true);

        #endregion PrivateFields
        #region IVariantsEventHandler
        public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
        {
            //Do nothing; Calculations are per variant and there is no need to copy the VariantCalculationInfo
        }
        public virtual void HandleVariantRemoved(Variant variant)
        {
            //Remove the associated VariantCalculationInfo (if any)
            var variantCalculationInfo = VariantCalculationInfoCollection.SingleOrDefault(x => x.Variant == variant);
            if (variantCalculationInfo != null)
            {
                VariantCalculationInfoCollection.Remove(variantCalculationInfo);
            }
        }
        public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
        {
            //Do nothing; Calculations are per variant and we don't want to do anything if the current variant is changed
        }
        #endregion IVariantsEventHandler
    }
}
