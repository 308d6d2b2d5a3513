using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
	/// <summary>
	/// This class contains the area information for a certain <see cref="BuildingPart"/>.
	/// This class contains a list of the area data for every variant, since these 
	/// can diverge.
	/// </summary>
	[Serializable]
	public class AreaInfo : DomainObject, IVariantsEventHandler
	{
		/// <summary>
		/// Gets or sets the <see cref="VariantAreaInfo"/> for all extisting <see cref="Variant"/>s.
		/// </summary>
		public virtual IAssociationCollection<VariantAreaInfo> VariantAreaInfoCollection
		{
			get { return _variantAreaInfoCollection.Value; }
			set { _variantAreaInfoCollection.Value = value; }
		}
		private readonly DomainProperty<IAssociationCollection<VariantAreaInfo>> _variantAreaInfoCollection =
			new DomainProperty<IAssociationCollection<VariantAreaInfo>>("VariantAreaInfoCollection", true);

		public virtual VariantAreaInfo GetVariantAreaInfo(Variant variant)
		{
			if (variant == null)
			{
				throw new ArgumentNullException("variant");
			}

			// SingleOrDefault throws if two entries share a variant, so at most one entry per
			// variant must ever be added to the collection.
			VariantAreaInfo result = VariantAreaInfoCollection.SingleOrDefault(x => x.Variant == variant);
			// Lazily creates and stores an entry the first time a variant is asked for, so a call
			// to this getter can change the collection.
			if (result == null)
			{
				result = new VariantAreaInfo(variant);
				VariantAreaInfoCollection.Add(result);
			}

			return result;
		}

		/// <summary>
		/// For all possible <see cref="Variant"/>s, the priority and secondary area are swapped.
		/// </summary>
		public virtual void ReverseAreas()
		{
			// Only affects variants that already have an entry; variants that were never read
			// through the getter get nothing swapped.
			foreach (VariantAreaInfo vai in VariantAreaInfoCollection)
			{
				vai.ReverseAreas();
			}
		}

		#region IVariantsEventHandler implementations

		/// <summary>
		/// Handles the variant copied event.
		/// </summary>
		/// <param name="originalVariant">The original variant.</param>
		/// <param name="copiedVariant">The copied variant.</param>
		public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
		{
			// do nothing
		}

		/// <summary>
		/// Handles the variant removed event.
		/// </summary>
		/// <param name="variant">The variant.</param>
		public virtual void HandleVariantRemoved(Variant variant)
		{
			// Removes the entry when its variant is removed so no entry refers to a variant that
			// no longer exists; an unknown variant is simply ignored.
			VariantAreaInfo variantInfo = VariantAreaInfoCollection.SingleOrDefault(x => x.Variant == variant);
			if (variantInfo != null)
			{
				VariantAreaInfoCollection.Remove(variantInfo);
			}
		}

		/// <summary>
		/// Handles the event when the current variant is changed.
		/// </summary>
		/// <param name="newVariant">The new current variant.</param>
		/// <param name="isUndoRedoChange">Indicates whether the changed variant is caused by an undo redo event.</param>
		public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
		{
			// do nothing
		}

		#endregion
	}

	/// <summary>
	/// This class contains the perimeter information for a certain <see cref="BuildingPart"/>.
	/// This class contains a list of the perimeter data for every variant, since these
	/// can diverge.
	/// </summary>
	[Serializable]
	public class PerimeterInfo : DomainObject, IVariantsEventHandler
	{
		/// <summary>
		/// Gets or sets the <see cref="VariantPerimeterInfo"/> for all extisting <see cref="Variant"/>s.
		/// </summary>
		public virtual IAssociationCollection<VariantPerimeterInfo> VariantPerimeterInfoCollection
		{
			get { return _variantPerimeterInfoCollection.Value; }
			set { _variantPerimeterInfoCollection.Value = value; }
		}
		private readonly DomainProperty<IAssociationCollection<VariantPerimeterInfo>> _variantPerimeterInfoCollection =
			new DomainProperty<IAssociationCollection<VariantPerimeterInfo>>("VariantPerimeterInfoCollection", true);

		public virtual VariantPerimeterInfo GetVariantPerimeterInfo(Variant variant)
		{
			if (variant == null)
			{
				throw new ArgumentNullException("variant");
			}

			// The same one-entry-per-variant rule applies here; a duplicate would make
			// SingleOrDefault throw.
			VariantPerimeterInfo result = VariantPerimeterInfoCollection.SingleOrDefault(x => x.Variant == variant);
			if (result == null)
			{
				// Creating the entry on first read means reading can change the collection.
				result = new VariantPerimeterInfo(variant);
				VariantPerimeterInfoCollection.Add(result);
			}

			return result;
		}

		#region IVariantsEventHandler implementations

		/// <summary>
		/// Handles the variant copied event.
		/// </summary>
		/// <param name="originalVariant">The original variant.</param>
		/// <param name="copiedVariant">The copied variant.</param>
		public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
		{
			// do nothing
		}

		/// <summary>
		/// Handles the variant removed event.
		/// </summary>
		/// <param name="variant">The variant.</param>
		public virtual void HandleVariantRemoved(Variant variant)
		{
			// Drops the entry of a removed variant; a variant without an entry is a no-op.
			VariantPerimeterInfo variantInfo = VariantPerimeterInfoCollection.SingleOrDefault(x => x.Variant == variant);
			if (variantInfo != null)
			{
				VariantPerimeterInfoCollection.Remove(variantInfo);
			}
		}

		/// <summary>
		/// Handles the event when the current variant is changed.
		/// </summary>
		/// <param name="newVariant">The new current variant.</param>
		/// <param name="isUndoRedoChange">Indicates whether the changed variant is caused by an undo redo event.</param>
		public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
		{
			// do nothing
		}

		#endregion
	}

	/// <summary>
	/// Represtents the perimeter information for a <see cref="Variant"/> that is contained by <see cref="PerimeterInfo"/>.
	/// </summary>
	[Serializable]
	public class VariantPerimeterInfo : DomainObject
	{
		/// <summary>
		/// Readonly and set in each constructor, so it is created with the variant when one is
		/// given, and without a value when the parameterless constructor is used.
		/// </summary>
		private readonly DomainProperty<Variant> _variant;

		private readonly DomainProperty<IAssociationCollection<TypedPerimeterData>> _perimeters =
			new DomainProperty<IAssociationCollection<TypedPerimeterData>>("TypedPerimeters", true);

		#region Constructors and finalizers

		/// <summary>
		/// Initializes a new instance of the <see cref="VariantPerimeterInfo"/> class.
		/// </summary>
		public VariantPerimeterInfo()
		{
			_variant = new DomainProperty<Variant>("Variant", false);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VariantPerimeterInfo"/> class.
		/// </summary>
		/// <param name="variant">The variant.</param>
		public VariantPerimeterInfo(Variant variant)
		{
			_variant = new DomainProperty<Variant>("Variant", false, variant);
		}

		#endregion

		#region AreaInfo

		/// <summary>
		/// Gets or sets the variant.
		/// </summary>
		/// <value>The variant.</value>
		public virtual Variant Variant
		{
			get { return _variant.Value; }
			set { _variant.Value = value; }
		}

		/// <summary>
		/// Gets or sets the types perimeters.
		/// </summary>
		/// <value>The typed perimeters.</value>
		public virtual IAssociationCollection<TypedPerimeterData> TypedPerimeters
		{
			get { return _perimeters.Value; }
			set { _perimeters.Value = value; }
		}

		/// <summary>
		/// Gets the <see cref="TypedPerimeters"/>  for the specified <paramref name="perimeterType"/>.
		/// If the combination doesn't exist, the value will be initialized to 0.
		/// </summary>
		/// <param name="perimeterType">The perimeter type.</param>
		/// <returns></returns>
		public virtual TypedPerimeterData GetTypedData(PerimeterType perimeterType)
		{
			// At most one entry per perimeter type is allowed; a second one for the same type
			// would make SingleOrDefault throw.
			TypedPerimeterData result = TypedPerimeters.SingleOrDefault(v => v.Type == perimeterType);

			if (result == null)
			{
				// A missing type is added with both lengths at zero, so callers always get an
				// entry and never a null.
				result = new TypedPerimeterData
				         	{
				         		Type = perimeterType,
				         		PerimeterPriority = (LengthInMeter) 0.0,
				         		PerimeterSecondary = (LengthInMeter) 0.0
				         	};
				TypedPerimeters.Add(result);
			}

			return result;
		}
		#endregion
	}

	/// <summary>
	/// Represents a perimeter with a certain <see cref="PerimeterType"/>. The perimeter has two length values, a priority
	/// and a secondary one.
	/// </summary>
	[Serializable]
	public class TypedPerimeterData : DomainObject
	{
		/// <summary>
		/// New entries default to centre-to-centre dimensions until a type is set.
		/// </summary>
		private readonly DomainProperty<PerimeterType> _type =
			new DomainProperty<PerimeterType>("Type", false, PerimeterType.CentreToCentreDimensions);

		private readonly DomainProperty<LengthInMeter> _priority =
			new DomainProperty<LengthInMeter>("PerimeterPriority", false);

		private readonly DomainProperty<LengthInMeter> _secondary =
			new DomainProperty<LengthInMeter>("PerimeterSecondary", false);

		#region PerimeterTypedData

		/// <summary>
		/// Gets or sets the <see cref="Type"/>.
		/// </summary>
		/// <value>The perimeter type.</value>
		public virtual PerimeterType Type
		{
			get { return _type.Value; }
			set { _type.Value = value; }
		}

		/// <summary>
		/// Gets or sets the priority <see cref="PerimeterPriority"/>.
		/// </summary>
		/// <value>The Perimeter priority.</value>
		public virtual LengthInMeter PerimeterPriority
		{
			get { return _priority.Value; }
			set { _priority.Value = value; }
		}

		/// <summary>
		/// Gets or sets the secondary <see cref="PerimeterSecondary"/>.
		/// </summary>
		/// <value>The Perimeter secondary.</value>
		public virtual LengthInMeter PerimeterSecondary
		{
			get { return _secondary.Value; }
			set { _secondary.Value = value; }
		}

		/// <summary>
		/// Copies the perimeter values from the source <see cref="TypedPerimeterData"/>. Only the values are copied, not the type.
		/// </summary>
		/// <param name="source">The source.</param>
		public virtual void CopyData(TypedPerimeterData source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			// The type is left alone, so data can be copied between entries of different perimeter
			// types.
			PerimeterPriority = source.PerimeterPriority;
			PerimeterSecondary = source.PerimeterSecondary;
		}

		#endregion
	}

	/// <summary>
	/// Represents an area with a certain <see cref="AreaType"/>. The area has two <see cref="Area"/> values, a priority
	/// and a secondary one.
	/// </summary>
	[Serializable]
	public class TypedAreaData : DomainObject
	{
		private readonly DomainProperty<AreaType> _type =
			new DomainProperty<AreaType>("Type", false, AreaType.CentreToCentreDimensions);

		private readonly DomainProperty<Area> _areaPriority =
			new DomainProperty<Area>("AreaPriority", false);

		private readonly DomainProperty<Area> _areaSecondary =
			new DomainProperty<Area>("AreaSecondary", false);

		#region AreaTypedData

		/// <summary>
		/// Gets or sets the <see cref="Type"/>.
		/// </summary>
		/// <value>The area type.</value>
		public virtual AreaType Type
		{
			get { return _type.Value; }
			set { _type.Value = value; }
		}

		/// <summary>
		/// Gets or sets the priority <see cref="AreaPriority"/> .
		/// </summary>
		/// <value>The Area priority.</value>
		public virtual Area AreaPriority
		{
			get { return _areaPriority.Value; }
			set
			{
				// ForceSetValue is on only for this one assignment and is reset right after; if
				// the assignment throws, the flag stays set.
				_areaPriority.ForceSetValue = true;
				_areaPriority.Value = value;
				_areaPriority.ForceSetValue = false;
			}
		}

		/// <summary>
		/// Gets or sets the secondary <see cref="AreaSecondary"/>.
		/// </summary>
		/// <value>The Area secondary.</value>
		public virtual Area AreaSecondary
		{
			get { return _areaSecondary.Value; }
			set
			{
				_areaSecondary.ForceSetValue = true;
				_areaSecondary.Value = value;
				_areaSecondary.ForceSetValue = false;
			}
		}

		/// <summary>
		/// Swaps the priority and secondary area values.
		/// </summary>
		public virtual void Reverse()
		{
			// Both values are read before either is written; writing first would overwrite one
			// side and lose it.
			Area secondary = AreaSecondary;
			Area priority = AreaPriority;

			// Each setter forces its write, so the swap is stored even when both sides are equal.
			AreaPriority = secondary;
			AreaSecondary = priority;
		}

		#endregion
	}

	/// <summary>
	/// Represents the <see cref="AreaInfo"/> for a certain <see cref="Variant"/>.
	/// </summary>
	[Serializable]
	public class VariantAreaInfo : DomainObject
	{
		private readonly DomainProperty<Variant> _variant;

		private readonly DomainProperty<IAssociationCollection<TypedAreaData>> _areas =
			new DomainProperty<IAssociationCollection<TypedAreaData>>("TypedAreas", true);

		#region Constructors and finalizers

		/// <summary>
		/// Initializes a new instance of the <see cref="VariantAreaInfo"/> class.
		/// </summary>
		public VariantAreaInfo()
		{
			_variant = new DomainProperty<Variant>("Variant", false);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VariantAreaInfo"/> class.
		/// </summary>
		/// <param name="variant">The variant.</param>
		public VariantAreaInfo(Variant variant)
		{
			_variant = new DomainProperty<Variant>("Variant", false, variant);
		}

		#endregion

		#region AreaInfo

		/// <summary>
		/// Gets or sets the <see cref="Variant"/>.
		/// </summary>
		/// <value>The variant.</value>
		public virtual Variant Variant
		{
			get { return _variant.Value; }
			set { _variant.Value = value; }
		}

		/// <summary>
		/// Gets or sets the typed areas.
		/// </summary>
		/// <value>The typed areas.</value>
		public virtual IAssociationCollection<TypedAreaData> TypedAreas
		{
			get { return _areas.Value; }
			set { _areas.Value = value; }
		}

		/// <summary>
		/// Gets the <see cref="TypedAreaData"/>  for the specified <paramref name="areaType"/>.
		/// If the combination doesn't exist, the value will be initialized to 0.
		/// </summary>
		/// <param name="areaType">The area type.</param>
		/// <returns></returns>
		public virtual TypedAreaData GetTypedAreaData(AreaType areaType)
		{
			// At most one entry per area type is allowed; a duplicate makes SingleOrDefault throw.
			TypedAreaData result = TypedAreas.SingleOrDefault(v => v.Type == areaType);

			if (result == null)
			{
				// A missing area type is created with both areas at zero and added, so this getter
				// can change the collection.
				result = new TypedAreaData
				         	{
				         		Type = areaType,
				         		AreaPriority = (Area) 0.0,
				         		AreaSecondary = (Area) 0.0
				         	};
				TypedAreas.Add(result);
			}

			return result;
		}

		/// <summary>
		/// Reverses the priority and secondary values of all typed areas.
		/// </summary>
		public virtual void ReverseAreas()
		{
			// Swaps priority and secondary in every typed area of this variant only.
			foreach (var tad in TypedAreas)
			{
				tad.Reverse();
			}
		}

		#endregion
	}
}
