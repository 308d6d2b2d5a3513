/*
 * Holds the directly entered values of a non-layered opaque construction: Rc, thickness, plenum
 * thickness, thermal mass, thermal activity and coverings, each with a static default. ThermalMass
 * comes from a preset per ThermalMassType unless the type is UserValue; in that case the stored
 * value is used and becomes editable. Relevance of each property depends on the owning
 * OpaqueConstructionData's IsLayered flag and construction type, and falls back to the base rules
 * when no owner or ConstructionData is set. GetEquivalentLayeredConstruction turns these values
 * into a LayeredConstruction.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Resources = Gardavik.NuoGui.DomainModel.Properties.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	[Serializable]
	public class StandardConstruction : DomainObject
	{
		/// <summary>
		/// Passed as the initial property values; the Rc of 2.5 lies above the 2.4 threshold used
		/// by OpaqueConstructionData.IsInsulated.
		/// </summary>
		public static readonly HeatResistance DefaultRcValue = 2.5;
		public static readonly ThermalMassType DefaultThermalMassType = ThermalMassType.Medium;
		public static readonly ThermalMass DefaultThermalMass = ThermalMass.MediumThermalMass;
		public static readonly LengthInMilliMeter DefaultThickness = 200;
		public static readonly LengthInMilliMeter DefaultPlenumThickness = 0;
		public static readonly bool DefaultIsThermalActive = false;
		public static readonly CoveringType DefaultCoveringTypeInside = CoveringType.Stony;
		public static readonly CoveringType DefaultCoveringTypeOutside = CoveringType.Stony;

		private readonly DomainProperty<CoveringType> _coveringTypeInside =
			new DomainProperty<CoveringType>("CoveringTypeInside", false, DefaultCoveringTypeInside);

		private readonly DomainProperty<CoveringType> _coveringTypeOutside =
			new DomainProperty<CoveringType>("CoveringTypeOutside", false, DefaultCoveringTypeOutside);

		private readonly DomainProperty<bool> _isThermalActive =
			new DomainProperty<bool>("IsThermalActive", false, DefaultIsThermalActive);

		/// <summary>
		/// Back-reference to the owner, set by the constructor and kept in sync by the owner's
		/// StandardConstruction setter.
		/// </summary>
		private readonly DomainProperty<OpaqueConstructionData> _opaqueConstructionData;

		private readonly DomainProperty<LengthInMilliMeter> _plenumThickness =
			new DomainProperty<LengthInMilliMeter>("PlenumThickness", false, DefaultPlenumThickness);

		private readonly DomainProperty<HeatResistance> _rcValue =
			new DomainProperty<HeatResistance>("RcValue", false, DefaultRcValue);

		private readonly DomainProperty<ThermalMass> _thermalMass =
			new DomainProperty<ThermalMass>("ThermalMass", false, DefaultThermalMass);

		private readonly DomainProperty<ThermalMassType> _thermalMassType =
			new DomainProperty<ThermalMassType>("ThermalMassType", false, DefaultThermalMassType);

		private readonly DomainProperty<LengthInMilliMeter> _thickness =
			new DomainProperty<LengthInMilliMeter>("Thickness", false, DefaultThickness);

		public StandardConstruction()
			: this(null) {}

		public StandardConstruction(OpaqueConstructionData opaqueConstructionData)
		{
			_opaqueConstructionData = new DomainProperty<OpaqueConstructionData>("OpaqueConstructionData", false, opaqueConstructionData);
		}

		public virtual HeatResistance RcValue
		{
			get { return _rcValue.Value; }
			set { _rcValue.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual ThermalMassType ThermalMassType
		{
			get { return _thermalMassType.Value; }
			set { _thermalMassType.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual ThermalMass ThermalMass
		{
			get
			{
				// For a preset type the stored value is ignored, so a value set here only takes
				// effect once ThermalMassType is UserValue.
				if (ThermalMassType != ThermalMassType.UserValue)
				{
					return GetThermalMass(ThermalMassType);
				}
				return _thermalMass.Value;
			}
			set { _thermalMass.Value = value; }
		}

		public virtual LengthInMilliMeter Thickness
		{
			get { return _thickness.Value; }
			set { _thickness.Value = value; }
		}

		public virtual LengthInMilliMeter PlenumThickness
		{
			get { return _plenumThickness.Value; }
			set { _plenumThickness.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.EnergyDemand)]
		public virtual bool IsThermalActive
		{
			get { return _isThermalActive.Value; }
			set { _isThermalActive.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfort)]
		public virtual CoveringType CoveringTypeInside
		{
			get { return _coveringTypeInside.Value; }
			set { _coveringTypeInside.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfort)]
		public virtual CoveringType CoveringTypeOutside
		{
			get { return _coveringTypeOutside.Value; }
			set { _coveringTypeOutside.Value = value; }
		}

		[Persistence(false)]
		public virtual OpaqueConstructionData OpaqueConstructionData
		{
			get { return _opaqueConstructionData.Value; }
			set { _opaqueConstructionData.Value = value; }
		}

		public virtual LengthInMeter ThicknessInMeter
		{
			// Converts millimetres to metres, e.g. the default 200 mm gives 0.2 m.
			get { return (LengthInMeter)(Thickness / 1000d); }
		}

		/// <summary>
		/// Always true, whatever values are stored.
		/// </summary>
		public virtual bool IsValidConstruction
		{
			get { return true; }
		}

		/// <summary>
		/// Maps a preset type to its fixed ThermalMass. UserValue has no preset and raises a
		/// DiagnosticException, and any unlisted enum value raises ArgumentOutOfRangeException.
		/// </summary>
		private ThermalMass GetThermalMass(ThermalMassType thermalMassType)
		{
			ThermalMass thermalMass;
			switch (thermalMassType)
			{
				case ThermalMassType.Heavy:
					thermalMass = ThermalMass.HeavyThermalMass;
					break;
				case ThermalMassType.Light:
					thermalMass = ThermalMass.LightThermalMass;
					break;
				case ThermalMassType.Medium:
					thermalMass = ThermalMass.MediumThermalMass;
					break;
				case ThermalMassType.UserValue:
					throw new DiagnosticException(ErrorKey.ConstructionThermalMassTypeIsUserValueInGetThermalMass, ThisOrProxy);
				default:
					throw new ArgumentOutOfRangeException("thermalMassType", thermalMassType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
			}
			return thermalMass;
		}

		protected override bool IsRelevant(string propertyName)
		{
			// With no owner, or an owner without ConstructionData, the type is Undefined and each
			// listed property defers to the base rule.
			var isLayeredConstructionDataNotSet = (OpaqueConstructionData?.ConstructionData == null);
			var currentConstructionType = isLayeredConstructionDataNotSet ? ConstructionType.Undefined : OpaqueConstructionData.ConstructionData.Type;

			switch (propertyName)
			{
				case "RcValue":
				case "ThermalMassType":
				case "ThermalMass":
				case "Thickness":
					if (isLayeredConstructionDataNotSet)
					{
						return base.IsRelevant(propertyName);
					}
					// Core values apply only in standard mode and never to windows.
					return !OpaqueConstructionData.IsLayered && currentConstructionType != ConstructionType.Window;
				case "PlenumThickness":
					if (isLayeredConstructionDataNotSet)
					{
						return base.IsRelevant(propertyName);
					}
					// A plenum is offered only for flat roofs, sloping roofs and floors in
					// standard mode.
					return !OpaqueConstructionData.IsLayered && (
						currentConstructionType == ConstructionType.FlatRoof
						|| currentConstructionType == ConstructionType.SlopingRoof
						|| currentConstructionType == ConstructionType.Floor);
				case "IsThermalActive":
				case "CoveringTypeInside":
				case "CoveringTypeOutside":
					if (isLayeredConstructionDataNotSet)
					{
						return base.IsRelevant(propertyName);
					}
					// Thermal activity and coverings are hidden for doors, panels and windows, and
					// in layered mode.
					return !OpaqueConstructionData.IsLayered && currentConstructionType != ConstructionType.Door && currentConstructionType != ConstructionType.Panel && currentConstructionType != ConstructionType.Window;
				default:
					return base.IsRelevant(propertyName);
			}
		}

		/// <summary>
		/// ThermalMass is read-only in standard mode while a preset type supplies it, matching the
		/// getter that ignores the stored value then. This requires an owner, since it reads
		/// OpaqueConstructionData.IsLayered.
		/// </summary>
		protected override bool IsReadOnly(string propertyName)
		{
			if (propertyName == "ThermalMass")
			{
				return !OpaqueConstructionData.IsLayered && ThermalMassType != ThermalMassType.UserValue;
			}
			return base.IsReadOnly(propertyName);
		}

		/// <summary>
		/// Builds a LayeredConstruction from RcValue, thickness in metres and the effective
		/// ThermalMass, passing oneLayer through unchanged; e.g. the defaults pass 2.5, 0.2 and the
		/// medium preset.
		/// </summary>
		public virtual LayeredConstruction GetEquivalentLayeredConstruction(bool oneLayer)
		{
			return new LayeredConstruction(oneLayer, RcValue, ThicknessInMeter, ThermalMass);
		}
	}
}
