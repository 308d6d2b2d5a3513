/*
 * Describes an opaque construction either as a StandardConstruction of entered values or as a
 * LayeredConstruction of layers, chosen by IsLayered, plus inside and outside finishes. Each child
 * keeps a back-reference to its owner: the constructor passes this instance to all four children,
 * the property setters keep the link two-way, and DoDomainCopy re-points it on deep copies. Rc, U,
 * ThermalMass, thickness and validity read from whichever child IsLayered selects. IsRelevant
 * hides properties that do not apply to transparent constructions or to the inactive mode.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class OpaqueConstructionData : DomainObject
	{
		private readonly DomainProperty<ConstructionData> _constructionData;
		private readonly DomainProperty<Finish> _finishInside;
		private readonly DomainProperty<Finish> _finishOutside;
		private readonly DomainProperty<LayeredConstruction> _layeredConstruction;
		private readonly DomainProperty<StandardConstruction> _standardConstruction;

		/// <summary>
		/// Chains to the main constructor with no ConstructionData; IsRelevant reads
		/// ConstructionData.IsTransparent, so one must be assigned before relevance is queried.
		/// </summary>
		public OpaqueConstructionData()
			: this(null) {}

		#region Default Values

		public static readonly bool DefaultIsLayered = true;

		public static readonly bool DefaultHasReflectingFoil = false;

		#endregion

		private readonly DomainProperty<bool> _hasReflectingFoil = new DomainProperty<bool>("HasReflectingFoil", false, DefaultHasReflectingFoil);

		private readonly DomainProperty<bool> _hasIncreasedConvectionAtCeiling = new DomainProperty<bool>("HasIncreasedConvectionAtCeiling", false, false);

		private readonly DomainProperty<bool> _isLayered = new DomainProperty<bool>("IsLayered", false, DefaultIsLayered);

		/// <summary>
		/// The bool field initialisers run before this body; each child built here receives this
		/// instance as its owner argument.
		/// </summary>
		public OpaqueConstructionData(ConstructionData constructionData)
		{
			_constructionData = new DomainProperty<ConstructionData>("ConstructionData", false, constructionData);
			_standardConstruction = new DomainProperty<StandardConstruction>("StandardConstruction", true, new StandardConstruction(this));
			_layeredConstruction = new DomainProperty<LayeredConstruction>("LayeredConstruction", true, new LayeredConstruction(this));
			_finishInside = new DomainProperty<Finish>("FinishInside", true, new Finish(this));
			_finishOutside = new DomainProperty<Finish>("FinishOutside", true, new Finish(this));
		}

		public virtual bool IsLayered
		{
			get { return _isLayered.Value; }
			set { _isLayered.Value = value; }
		}

		public virtual LayeredConstruction LayeredConstruction
		{
			get { return _layeredConstruction.Value; }
			set
			{
				// Keeps the owner link two-way: the replaced child is detached first, the new one
				// is stored, and then it is pointed at ThisOrProxy unless it already refers to
				// this instance. Assigning the same object does nothing; the other three child
				// setters follow the same sequence.
				var oldValue = _layeredConstruction.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.OpaqueConstructionData = null;
					}
					_layeredConstruction.Value = value;
					if (value != null && value.OpaqueConstructionData != this)
					{
						value.OpaqueConstructionData = (OpaqueConstructionData)ThisOrProxy;
					}
				}
			}
		}

		public virtual StandardConstruction StandardConstruction
		{
			get { return _standardConstruction.Value; }
			set
			{
				var oldValue = _standardConstruction.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.OpaqueConstructionData = null;
					}
					_standardConstruction.Value = value;
					if (value != null && value.OpaqueConstructionData != this)
					{
						value.OpaqueConstructionData = (OpaqueConstructionData)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual Finish FinishOutside
		{
			get { return _finishOutside.Value; }
			set
			{
				var oldValue = _finishOutside.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.OpaqueConstructionData = null;
					}
					_finishOutside.Value = value;
					if (value != null && value.OpaqueConstructionData != this)
					{
						value.OpaqueConstructionData = (OpaqueConstructionData)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual Finish FinishInside
		{
			get { return _finishInside.Value; }
			set
			{
				var oldValue = _finishInside.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.OpaqueConstructionData = null;
					}
					_finishInside.Value = value;
					if (value != null && value.OpaqueConstructionData != this)
					{
						value.OpaqueConstructionData = (OpaqueConstructionData)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.EnergyDemand)]
		public virtual bool HasReflectingFoil
		{
			get { return _hasReflectingFoil.Value; }
			set { _hasReflectingFoil.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.RadiativeHeatingCooling)]
		public virtual bool HasIncreasedConvectionAtCeiling
		{
			// Returns false whenever the flag is not relevant, so a stored true is ignored after
			// the construction type or layers change; the setter stores the raw value regardless.
			get { return HasIncreasedConvectionAtCeilingIsRelevant() && _hasIncreasedConvectionAtCeiling.Value; }
			set { _hasIncreasedConvectionAtCeiling.Value = value; }
		}

		/// <summary>
		/// Excluded from persistence, so the owning ConstructionData has to come through the
		/// constructor or this setter.
		/// </summary>
		[Persistence(false)]
		public virtual ConstructionData ConstructionData
		{
			get { return _constructionData.Value; }
			set { _constructionData.Value = value; }
		}

		/// <summary>
		/// Non-layered uses the entered RcValue. Layered sums layer HeatResistance starting at 0
		/// and skips layers without Material; e.g. layers of 0.1 and 2.0 plus one with no material
		/// give 2.1.
		/// </summary>
		public virtual HeatResistance Rc
		{
			get
			{
				if (!IsLayered)
				{
					return StandardConstruction.RcValue;
				}
				else
				{
					return LayeredConstruction.Layers.Where(layer => layer.Material != null)
										.Aggregate<ConstructionLayer, HeatResistance>(0,
										(current, layer) => current + layer.HeatResistance);
				} 
			}
		}

		public virtual HeatConduction U
		{
			// Derived from Rc through ConstructionEx.DeriveUValue, so it follows the same layered
			// or standard source.
			get { return (HeatConduction)ConstructionEx.DeriveUValue(Rc); }
		}

		public virtual ThermalMass ThermalMass
		{
			get
			{
				if (!IsLayered)
				{
					return StandardConstruction.ThermalMass;
				}
				else
				{
					return LayeredConstruction.ThermalMass;
				}
			}
		}

		public virtual bool IsThermalActive
		{
			get
			{
				if (!IsLayered)
				{
					return StandardConstruction.IsThermalActive;
				}
				else
				{
					return LayeredConstruction.IsThermalActive;
				}
			}
		}

		public virtual bool IsInsulated
		{
			// Strict threshold: the standard default Rc of 2.5 counts as insulated, while exactly
			// 2.4 does not.
			get { return Rc > 2.4; }
		}

		public virtual bool IsValidConstruction
		{
			get
			{
				if (!IsLayered)
				{
					return StandardConstruction.IsValidConstruction;
				}
				else
				{
					return LayeredConstruction.IsValidConstruction;
				}
			}
		}

		public override string ToString()
		{
			return string.Format("[Id={0} IsLayered={1}]", ID, IsLayered);
		}

		/// <summary>
		/// Unlike Rc, the layered sum includes every layer, with or without material; e.g. layers
		/// of 20, 150 and 10 mm give 180 mm.
		/// </summary>
		public virtual LengthInMilliMeter GetThickness()
		{
			if (!IsLayered)
			{
				return StandardConstruction.Thickness;
			}
			else
			{
				return LayeredConstruction.Layers
											.Aggregate((LengthInMilliMeter)0,
														(current, constructionLayer) => current + constructionLayer.Thickness);
			}
		}

		public virtual LengthInMilliMeter GetPlenumThickness()
		{
			LengthInMilliMeter thickness;
			if (!IsLayered)
			{
				thickness = StandardConstruction.PlenumThickness;

			}
			else
			{
				// Sums, via double, only the layers flagged IsPartOfPlenum; an empty list or no
				// plenum layers gives 0.
				thickness = (LengthInMilliMeter)LayeredConstruction.Layers.Where(layer => layer.IsPartOfPlenum).Sum(layer => (double)layer.Thickness);
			}
			return thickness;
		}

		/// <summary>
		/// Properties tied to an opaque build-up become irrelevant for transparent constructions.
		/// LayeredConstruction and StandardConstruction are further split by IsLayered, so only the
		/// active mode shows. Reads _constructionData.Value directly, which must be set.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case "IsLayered":
				case "HasReflectingFoil":
					return !_constructionData.Value.IsTransparent;
				case "LayeredConstruction":
					return IsLayered && !_constructionData.Value.IsTransparent;
				case "FinishInside":
				case "FinishOutside":
					return !_constructionData.Value.IsTransparent;
				case "StandardConstruction":
					return !_constructionData.Value.IsTransparent && !IsLayered;
				case "HasIncreasedConvectionAtCeiling":
					return HasIncreasedConvectionAtCeilingIsRelevant();
				default:
					return base.IsRelevant(propertyName);
			}
		}

		/// <summary>
		/// True only for floor, flat roof or panel types that are layered and contain at least one
		/// layer whose material is a phase-change material; a standard construction yields false.
		/// </summary>
		private bool HasIncreasedConvectionAtCeilingIsRelevant()
		{
			if (ConstructionData.Type == ConstructionType.Floor || ConstructionData.Type == ConstructionType.FlatRoof || ConstructionData.Type == ConstructionType.Panel)
			{
				if (IsLayered)
				{
					return LayeredConstruction.Layers.Select(x => x.Material)
							.Any(x => x != null && x.Data.MaterialType == ConstructionMaterialType.PhaseChangeMaterial);
				}
			}
			return false;
		}

		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			// On a deep copy, each non-null child of the copy is pointed back at the copy so the
			// links refer to the new owner rather than the source. A shallow copy is returned as
			// the base produced it.
			var tempCopy = (OpaqueConstructionData)base.DoDomainCopy(container, deepCopy);

			if (deepCopy)
			{
				if (tempCopy.LayeredConstruction != null)
				{
					tempCopy.LayeredConstruction.OpaqueConstructionData = tempCopy;
				}
				if (tempCopy.StandardConstruction != null)
				{
					tempCopy.StandardConstruction.OpaqueConstructionData = tempCopy;
				}
				if (tempCopy.FinishInside != null)
				{
					tempCopy.FinishInside.OpaqueConstructionData = tempCopy;
				}
				if (tempCopy.FinishOutside != null)
				{
					tempCopy.FinishOutside.OpaqueConstructionData = tempCopy;
				}
			}
			return tempCopy;
		}
	}
}
