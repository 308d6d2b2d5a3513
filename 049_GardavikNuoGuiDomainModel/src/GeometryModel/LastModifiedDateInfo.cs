/*
 * Keeps one last-modified timestamp per Variant and keeps that list in step with variant events.
 * GetVariantInfo returns the entry for a variant and creates one with the current time if none
 * exists. A copied variant inherits the original's timestamp, and a removed variant loses its
 * entry. Every read and change of the collection runs under a single per-instance lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class LastModifiedDateInfo : DomainObject, IVariantsEventHandler
    {
	    private readonly DomainProperty<IAssociationCollection<VariantLastModifiedDateInfo>> _variantInfoCollection = 
			    new DomainProperty<IAssociationCollection<VariantLastModifiedDateInfo>>("LastModifiedDateCollection", true);

	    private readonly object _lockObject = new object();

	    public virtual IAssociationCollection<VariantLastModifiedDateInfo> LastModifiedDateCollection
	    {
		    get { return _variantInfoCollection.Value; }
		    set { _variantInfoCollection.Value = value; }
	    }

	    public virtual VariantLastModifiedDateInfo GetVariantInfo(Variant variant)
	    {
		    // Getting or creating the entry inside the lock keeps at most one entry per variant.
		    // SingleOrDefault would throw InvalidOperationException if two entries matched.
		    if (variant == null) throw new ArgumentNullException("variant");

		    lock (_lockObject)
		    {
				var variantLastModifiedDateInfo = LastModifiedDateCollection.SingleOrDefault(vci => vci.Variant == variant);
			    if (variantLastModifiedDateInfo == null)
			    {
				    variantLastModifiedDateInfo = new VariantLastModifiedDateInfo(variant);
				    LastModifiedDateCollection.Add(variantLastModifiedDateInfo);
			    }
			    return variantLastModifiedDateInfo;
		    }
	    }

	    #region Implementation of IVariantsEventHandler

	    public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
	    {
			// GetVariantInfo takes the same lock again. C# locks are reentrant on the same thread,
			// so this nested call does not deadlock.
			lock (_lockObject)
			{
				var variantLastModifiedDateInfo = LastModifiedDateCollection.SingleOrDefault(x => x.Variant == originalVariant);
				// If the original has no entry, the copy gets none either. A later GetVariantInfo
				// call would then stamp the copy with the time of that call.
				if (variantLastModifiedDateInfo != null)
				{
					GetVariantInfo(copiedVariant).LastModifiedDate = variantLastModifiedDateInfo.LastModifiedDate;
				}
			}
	    }

	    public virtual void HandleVariantRemoved(Variant variant)
	    {
			lock (_lockObject)
			{
				var variantLastModifiedDateInfo = LastModifiedDateCollection.SingleOrDefault(x => x.Variant == variant);
				if (variantLastModifiedDateInfo != null)
				{
					LastModifiedDateCollection.Remove(variantLastModifiedDateInfo);
				}
			}
	    }

	    /// <summary>
	    /// Left empty, so switching the current variant does not touch any timestamp.
	    /// </summary>
	    public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
	    {
	    }

	    #endregion
    }

    [Serializable]
    public class VariantLastModifiedDateInfo : DomainObject
    {
	    private readonly DomainProperty<Variant> _variant;

	    /// <summary>
	    /// The field initializer runs for both constructors, so every new entry starts at the local
	    /// time it was created.
	    /// </summary>
	    private readonly DomainProperty<DateTime> _lastModifiedDate = 
			    new DomainProperty<DateTime>("LastModifiedDate", false, DateTime.Now);

	    public VariantLastModifiedDateInfo()
	    {
		    _variant = new DomainProperty<Variant>("Variant", false);
	    }

	    public VariantLastModifiedDateInfo(Variant variant)
	    {
		    _variant = new DomainProperty<Variant>("Variant", false, variant);
	    }

	    public virtual Variant Variant
	    {
		    get { return _variant.Value; }
		    set { _variant.Value = value; }
	    }

	    public virtual DateTime LastModifiedDate
	    {
		    get { return _lastModifiedDate.Value; }
		    set { _lastModifiedDate.Value = value; }
	    }
    }
}
