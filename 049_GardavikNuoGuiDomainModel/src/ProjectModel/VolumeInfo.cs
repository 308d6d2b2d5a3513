/*
 * Keeps a per-variant VariantVolumeInfo in an association collection and reacts to variant events
 * as an IVariantsEventHandler. An entry is created on its first lookup and dropped when its
 * variant is removed.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    [Serializable]
	public class VolumeInfo : DomainObject, IVariantsEventHandler
	{
        private readonly DomainProperty<IAssociationCollection<VariantVolumeInfo>> _variantVolumeInfoCollection = new DomainProperty<IAssociationCollection<VariantVolumeInfo>>("VariantVolumeInfoCollection", true);
        public virtual IAssociationCollection<VariantVolumeInfo> VariantVolumeInfoCollection
		{
			get { return _variantVolumeInfoCollection.Value; }
			set { _variantVolumeInfoCollection.Value = value; }
		}

		#region IVariantEventHandler

		public virtual VariantVolumeInfo GetVariantVolumeInfo(Variant variant)
		{
			if (variant == null)
			{
				throw new ArgumentNullException("variant");
			}

			// SingleOrDefault throws if two entries share a variant, so the collection must hold
			// at most one per variant; the add below keeps that rule.
			var variantVolumeInfo = VariantVolumeInfoCollection.SingleOrDefault(x => x.Variant == variant);

			if (variantVolumeInfo == null)
			{
				// A lookup can therefore change the collection.
				variantVolumeInfo = new VariantVolumeInfo(variant);
				VariantVolumeInfoCollection.Add(variantVolumeInfo);
			}

			return variantVolumeInfo;
		}

		/// <summary>
		/// Nothing is copied, so the copied variant gets a fresh entry on its first lookup.
		/// </summary>
		public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
		{
		}

		public virtual void HandleVariantRemoved(Variant variant)
		{
			var variantVolumeInfo = VariantVolumeInfoCollection.SingleOrDefault(x => x.Variant == variant);

			// Removing an unknown variant does nothing.
			if (variantVolumeInfo != null)
			{
				VariantVolumeInfoCollection.Remove(variantVolumeInfo);
			}
		}

		public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
		{
		}

		#endregion
	}
}
