/*
 * Holds the domestic hot water settings of a generator: an individual and a collective subtype, a
 * comfort class, a biomass rating and eight owned child data objects, each wrapped in a
 * DomainProperty. The owning generator's GenerationData.SystemUse decides which subtype counts.
 * IsRelevant and the Has flags turn the chosen subtype into the set of children that matter, and
 * GetEnergyCarrier and the typed Equals dispatch on the same choice. Each child setter keeps a
 * two-way link by unlinking the old child and pointing the new one back at this object, and
 * DoDomainCopy re-points the children of a deep copy at the copy. The two heat exchanger
 * collective subtypes are reported invalid and throw a diagnostic when an energy carrier is asked
 * for.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	public class DomesticHotWaterGeneratorData : GeneratorDataBase
	{
		/// <summary>
		/// The four enum settings start from fixed defaults: annex O biomass rating, comfort class
		/// CW1, and gas boiler for both subtypes. The first constructor argument is the same string
		/// that IsRelevant uses as the property name.
		/// </summary>
		private readonly DomainProperty<BiomassRating> _biomassRating = new DomainProperty<BiomassRating>("BiomassRating", false, BiomassRating.AccordingToMinimumQualityAnnexO);

		private readonly DomainProperty<DhwComfortClass> _comfortClass = new DomainProperty<DhwComfortClass>("ComfortClass", false, DhwComfortClass.CW1);

		private readonly DomainProperty<DomesticHotWaterGeneratorTypeCollective> _subtypeCollective = new DomainProperty<DomesticHotWaterGeneratorTypeCollective>("SubtypeCollective", false, DomesticHotWaterGeneratorTypeCollective.GasBoiler);

		private readonly DomainProperty<DomesticHotWaterGeneratorTypeIndividual> _subtypeIndividual = new DomainProperty<DomesticHotWaterGeneratorTypeIndividual>("SubtypeIndividual", false, DomesticHotWaterGeneratorTypeIndividual.GasBoiler);

		/// <summary>
		/// The child wrappers are only declared here and filled in the constructor, because each
		/// default child is built with this as its owner and a field initializer cannot refer to
		/// this.
		/// </summary>
		private readonly DomainProperty<SolarBoilerData> _solarEnergySystemData;

		private readonly DomainProperty<IndirectCollectiveDhwSystem> _indirectCollectiveDhwSystem;

		private readonly DomainProperty<HeatPumpData> _heatPumpData;

		private readonly DomainProperty<StorageTankBiomass> _storageTankBiomass;

		private readonly DomainProperty<ChpData> _chpData;

		private readonly DomainProperty<DhwGasBoilerCollectiveDirectData> _dhwGasBoilerCollectiveDirectData;

		private readonly DomainProperty<BoilerData> _boilerData;

		private readonly DomainProperty<DhwGasBoilerData> _dhwGasBoilerData;

		/// <summary>
		/// Passes null as the generator to the other constructor, which still creates every default
		/// child.
		/// </summary>
		public DomesticHotWaterGeneratorData()
			: this(null)
		{
		}

		public DomesticHotWaterGeneratorData(Generator generator)
			: base(generator)
		{
			// Each of the eight children starts as a new instance owned by this object, so every
			// child property holds data before any setter runs.
			_solarEnergySystemData = new DomainProperty<SolarBoilerData>("SolarEnergySystemData", true, new SolarBoilerData(this));
			_indirectCollectiveDhwSystem = new DomainProperty<IndirectCollectiveDhwSystem>("IndirectCollectiveDhwSystem", true, new IndirectCollectiveDhwSystem(this));
			_heatPumpData = new DomainProperty<HeatPumpData>("HeatPumpData", true, new HeatPumpData(this));
			_storageTankBiomass = new DomainProperty<StorageTankBiomass>("StorageTankBiomass", true, new StorageTankBiomass(this));
			_chpData = new DomainProperty<ChpData>("ChpData", true, new ChpData(this));
			_dhwGasBoilerCollectiveDirectData = new DomainProperty<DhwGasBoilerCollectiveDirectData>("DhwGasBoilerCollectiveDirectData", true, new DhwGasBoilerCollectiveDirectData(this));
			_boilerData = new DomainProperty<BoilerData>("BoilerData", true, new BoilerData(this));
			_dhwGasBoilerData = new DomainProperty<DhwGasBoilerData>("DhwGasBoilerData", true, new DhwGasBoilerData(this));
		}

		/// <summary>
		/// Counts only while SystemUse is Individual (see IsRelevant). The stored value is kept
		/// while the collective subtype is in use, so switching SystemUse back brings it back.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual DomesticHotWaterGeneratorTypeIndividual SubtypeIndividual
		{
			get
			{
				return _subtypeIndividual.Value;
			}
			set
			{
				_subtypeIndividual.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual DomesticHotWaterGeneratorTypeCollective SubtypeCollective
		{
			get
			{
				return _subtypeCollective.Value;
			}
			set
			{
				_subtypeCollective.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual DhwComfortClass ComfortClass
		{
			get
			{
				return _comfortClass.Value;
			}
			set
			{
				_comfortClass.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual DhwGasBoilerData DhwGasBoilerData
		{
			get
			{
				return _dhwGasBoilerData.Value;
			}
			set
			{
				// A same-reference assignment does nothing. Otherwise the old child is unlinked by
				// clearing its GeneratorData, the new child is stored, and only then is it pointed
				// back at ThisOrProxy. The check against this skips the back-assignment for a
				// child that already names this instance.
				DhwGasBoilerData value2 = _dhwGasBoilerData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_dhwGasBoilerData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual BiomassRating BiomassRating
		{
			get
			{
				return _biomassRating.Value;
			}
			set
			{
				_biomassRating.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual StorageTankBiomass StorageTankBiomass
		{
			get
			{
				return _storageTankBiomass.Value;
			}
			set
			{
				// Uses the same linking pattern as the other child setters, but this child's
				// back-reference is Parent, and it is assigned ThisOrProxy without the
				// GeneratorDataBase cast.
				StorageTankBiomass value2 = _storageTankBiomass.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.Parent = null;
					}
					_storageTankBiomass.Value = value;
					if (value != null && value.Parent != this)
					{
						value.Parent = ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual DhwGasBoilerCollectiveDirectData DhwGasBoilerCollectiveDirectData
		{
			get
			{
				return _dhwGasBoilerCollectiveDirectData.Value;
			}
			set
			{
				DhwGasBoilerCollectiveDirectData value2 = _dhwGasBoilerCollectiveDirectData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_dhwGasBoilerCollectiveDirectData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual HeatPumpData HeatPumpData
		{
			get
			{
				return _heatPumpData.Value;
			}
			set
			{
				HeatPumpData value2 = _heatPumpData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_heatPumpData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual ChpData ChpData
		{
			get
			{
				return _chpData.Value;
			}
			set
			{
				ChpData value2 = _chpData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_chpData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual SolarBoilerData SolarEnergySystemData
		{
			get
			{
				return _solarEnergySystemData.Value;
			}
			set
			{
				// The solar child is also what IsUsed queries, so replacing it changes which
				// collectors count as used.
				SolarBoilerData value2 = _solarEnergySystemData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_solarEnergySystemData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual IndirectCollectiveDhwSystem IndirectCollectiveDhwSystem
		{
			get
			{
				return _indirectCollectiveDhwSystem.Value;
			}
			set
			{
				IndirectCollectiveDhwSystem value2 = _indirectCollectiveDhwSystem.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_indirectCollectiveDhwSystem.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Utiliteit)]
		public virtual BoilerData BoilerData
		{
			get
			{
				return _boilerData.Value;
			}
			set
			{
				BoilerData value2 = _boilerData.Value;
				if (value2 != value)
				{
					if (value2 != null)
					{
						value2.GeneratorData = null;
					}
					_boilerData.Value = value;
					if (value != null && value.GeneratorData != this)
					{
						value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// IsRelevant compares the owning generator's Type against this same value.
		/// </summary>
		public override GeneratorType GeneratorType => Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.GeneratorType.DomesticHotWaterGenerator;

		public override bool HasBoiler
		{
			get
			{
				// True only for the collective Boiler subtype. An individual setup never reports a
				// boiler, because SubtypeCollective is not relevant then.
				if (IsRelevant("SubtypeCollective"))
				{
					return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.Boiler;
				}
				return false;
			}
		}

		public override bool HasGasBoiler
		{
			get
			{
				if (IsRelevant("SubtypeIndividual"))
				{
					// In an individual setup, both GasBoiler and BiomassDevice count here. A
					// biomass device therefore makes DhwGasBoilerData relevant as well as
					// BiomassRating and StorageTankBiomass. A collective setup always gives false;
					// its gas boiler is covered by HasDirectCollectiveDhwBoiler instead.
					if (SubtypeIndividual != DomesticHotWaterGeneratorTypeIndividual.GasBoiler)
					{
						return SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.BiomassDevice;
					}
					return true;
				}
				return false;
			}
		}

		public override bool HasSolarEnergySystem
		{
			get
			{
				// Checks each side in turn: individual SolarBoiler, then collective SolarSystem.
				// At most one side can match, since IsRelevant ties each subtype to a different
				// SystemUse value.
				if (IsRelevant("SubtypeIndividual") && SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.SolarBoiler)
				{
					return true;
				}
				if (IsRelevant("SubtypeCollective"))
				{
					return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.SolarSystem;
				}
				return false;
			}
		}

		public override bool HasHeatPump
		{
			get
			{
				// The HeatPump and BoosterHeatPump individual subtypes both make HeatPumpData
				// relevant. Only the plain heat pump takes its energy carrier from that data; the
				// booster is fixed to electricity.
				if (IsRelevant("SubtypeIndividual") && (SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.HeatPump || SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump))
				{
					return true;
				}
				if (IsRelevant("SubtypeCollective"))
				{
					return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.HeatPump;
				}
				return false;
			}
		}

		public override bool HasCombinedHeatPower
		{
			get
			{
				if (IsRelevant("SubtypeIndividual") && SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.CombinedHeatPower)
				{
					return true;
				}
				if (IsRelevant("SubtypeCollective"))
				{
					return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.CombinedHeatPower;
				}
				return false;
			}
		}

		/// <summary>
		/// This generator type never reports auxiliary heating energy, whatever the subtype.
		/// </summary>
		public override bool HasAuxiliaryEnergyForHeating => false;

		private EnergyCarrier EnergyCarrierCollective
		{
			get
			{
				// The direct boilers and the external heat source map to fixed carriers. Boiler,
				// HeatPump, CombinedHeatPower and SolarSystem defer to their child data's
				// EnergyCarrier. Both heat exchanger subtypes raise a DiagnosticException carrying
				// an error key and ThisOrProxy, in line with IsValid rejecting them. For example,
				// a collective Boiler returns BoilerData.EnergyCarrier.
				return SubtypeCollective switch
				{
					DomesticHotWaterGeneratorTypeCollective.GasBoiler => EnergyCarrier.Gas, 
					DomesticHotWaterGeneratorTypeCollective.ElectricalBoiler => EnergyCarrier.Electricity, 
					DomesticHotWaterGeneratorTypeCollective.ExternalHeatSource => EnergyCarrier.Heat, 
					DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage => throw new DiagnosticException(ErrorKey.DhwHeatExchangerWithStorage, ThisOrProxy), 
					DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithoutStorage => throw new DiagnosticException(ErrorKey.DhwHeatExchangerWithoutStorage, ThisOrProxy), 
					DomesticHotWaterGeneratorTypeCollective.Boiler => BoilerData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeCollective.HeatPump => HeatPumpData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeCollective.CombinedHeatPower => ChpData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeCollective.SolarSystem => SolarEnergySystemData.EnergyCarrier, 
					_ => throw CreateValueNotHandledException(SubtypeCollective), 
				};
			}
		}

		private EnergyCarrier EnergyCarrierIndividual
		{
			get
			{
				// The individual gas boiler takes its carrier from DhwGasBoilerData, while the
				// kitchen geyser is fixed to gas. A biomass device maps BiomassRating through
				// GetEnergyCarrierBiomassDevice; for example, rating Other gives
				// EnergyCarrier.BiomassOther.
				return SubtypeIndividual switch
				{
					DomesticHotWaterGeneratorTypeIndividual.GasBoiler => DhwGasBoilerData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeIndividual.KitchenGeyser => EnergyCarrier.Gas, 
					DomesticHotWaterGeneratorTypeIndividual.ElectricalBoiler => EnergyCarrier.Electricity, 
					DomesticHotWaterGeneratorTypeIndividual.HeatPump => HeatPumpData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump => EnergyCarrier.Electricity, 
					DomesticHotWaterGeneratorTypeIndividual.CombinedHeatPower => ChpData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeIndividual.SolarBoiler => SolarEnergySystemData.EnergyCarrier, 
					DomesticHotWaterGeneratorTypeIndividual.BiomassDevice => GetEnergyCarrierBiomassDevice(BiomassRating), 
					_ => throw CreateValueNotHandledException(SubtypeIndividual), 
				};
			}
		}

		public virtual bool HasIndirectCollectiveDhw
		{
			get
			{
				// True only for collective HeatExchangerWithStorage, the subtype whose equality
				// compares IndirectCollectiveDhwSystem. IsRelevant has no case for
				// IndirectCollectiveDhwSystem, so that name falls through to the base check.
				if (IsRelevant("SubtypeCollective"))
				{
					return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage;
				}
				return false;
			}
		}

		public virtual bool HasDirectCollectiveDhwBoiler
		{
			get
			{
				if (IsRelevant("SubtypeCollective"))
				{
					// Collective gas and electrical boilers share
					// DhwGasBoilerCollectiveDirectData, so either one makes that child relevant.
					if (SubtypeCollective != DomesticHotWaterGeneratorTypeCollective.GasBoiler)
					{
						return SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.ElectricalBoiler;
					}
					return true;
				}
				return false;
			}
		}

		public virtual bool HasStorageTankBiomass
		{
			get
			{
				// A biomass device is the only subtype with a storage tank, and it also drives the
				// relevance of BiomassRating.
				if (IsRelevant("SubtypeIndividual"))
				{
					return SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.BiomassDevice;
				}
				return false;
			}
		}

		public override Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EnergyCarrier GetEnergyCarrier()
		{
			// Reads SystemUse from the owning generator on every call, so the result follows the
			// current setting. Any value other than Individual or Collective throws the
			// not-handled exception. The chosen path can throw as well, for example for a
			// collective heat exchanger.
			return base.Generator.GenerationData.SystemUse switch
			{
				SystemIntegrationType.Individual => EnergyCarrierIndividual, 
				SystemIntegrationType.Collective => EnergyCarrierCollective, 
				_ => throw CreateValueNotHandledException(base.Generator.GenerationData.SystemUse), 
			};
		}

		public override bool SolarEnergySystemDataIsRelevant(CalculationModuleType module)
		{
			// Needs both the module-level check for normalized SolarEnergySystemData and a solar
			// subtype on the active side. If either fails, the result is false.
			if (IsRelevantForModule(module, ExposedDataType.Normalized, "SolarEnergySystemData"))
			{
				return HasSolarEnergySystem;
			}
			return false;
		}

		private static Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EnergyCarrier GetEnergyCarrierBiomassDevice(BiomassRating biomassRating)
		{
			// Maps each rating one-to-one to a biomass carrier. An undefined enum value, such as a
			// cast integer, raises ArgumentOutOfRangeException instead of the not-handled
			// exception used elsewhere.
			return biomassRating switch
			{
				BiomassRating.AccordingToActivityDecree => EnergyCarrier.BiomassActivityDecree, 
				BiomassRating.AccordingToMinimumQualityAnnexO => EnergyCarrier.BiomassAnnexO, 
				BiomassRating.Other => EnergyCarrier.BiomassOther, 
				_ => throw new ArgumentOutOfRangeException("biomassRating", biomassRating, null), 
			};
		}

		protected override bool IsRelevant(string propertyName)
		{
			// When the owning generator is not a domestic hot water generator, every property is
			// irrelevant, including names the base class would handle.
			if (base.Generator.Type != Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.GeneratorType.DomesticHotWaterGenerator)
			{
				return false;
			}
			switch (propertyName)
			{
			// The two subtypes are mutually exclusive through SystemUse. Every later case is
			// derived from them through the Has flags, so changing SystemUse or a subtype changes
			// which children are relevant.
			case "SubtypeIndividual":
				return base.Generator.GenerationData.SystemUse == SystemIntegrationType.Individual;
			case "SubtypeCollective":
				return base.Generator.GenerationData.SystemUse == SystemIntegrationType.Collective;
			case "ComfortClass":
				// Only the gas boiler, kitchen geyser and heat pump individual subtypes use a
				// comfort class. Booster heat pumps, biomass devices and all collective setups do
				// not.
				if (IsRelevant("SubtypeIndividual") && (SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.GasBoiler || SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.KitchenGeyser || SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.HeatPump))
				{
					return true;
				}
				return false;
			case "DhwGasBoilerData":
				return HasGasBoiler;
			// The biomass rating and the storage tank are relevant together, both keyed to the
			// individual BiomassDevice subtype.
			case "BiomassRating":
			case "StorageTankBiomass":
				return HasStorageTankBiomass;
			case "DhwGasBoilerCollectiveDirectData":
				return HasDirectCollectiveDhwBoiler;
			case "HeatPumpData":
				return HasHeatPump;
			case "ChpData":
				return HasCombinedHeatPower;
			case "SolarEnergySystemData":
				return HasSolarEnergySystem;
			case "BoilerData":
				return HasBoiler;
			default:
				return base.IsRelevant(propertyName);
			}
		}

		public virtual bool Equals(DomesticHotWaterGeneratorData other)
		{
			// Null gives false and the same reference gives true. Otherwise the comparison ignores
			// settings that are irrelevant under this object's current SystemUse and subtypes.
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			return HasEqualProperties(other);
		}

		private bool HasEqualProperties(DomesticHotWaterGeneratorData other)
		{
			// Relevance is judged on this object only. Each step is and-ed onto the previous one,
			// so later comparisons, the child switch included, run only while everything so far
			// matched. For example, two individual gas boilers with CW1 and a different comfort
			// class fail at the third step without touching DhwGasBoilerData.
			bool num = !IsRelevant("SubtypeIndividual") || SubtypeIndividual == other.SubtypeIndividual;
			bool flag = num && (!IsRelevant("SubtypeCollective") || SubtypeCollective == other.SubtypeCollective);
			bool flag2 = flag && (!IsRelevant("ComfortClass") || ComfortClass == other.ComfortClass);
			// The child comparison dispatches on this side's subtype alone, relying on the subtype
			// match required above. An unexpected SystemUse throws rather than returning false.
			bool flag3 = flag2 && base.Generator.GenerationData.SystemUse switch
			{
				SystemIntegrationType.Individual => HasEqualPropertiesIndividual(other), 
				SystemIntegrationType.Collective => HasEqualPropertiesCollective(other), 
				_ => throw CreateValueNotHandledException(base.Generator.GenerationData.SystemUse), 
			};
			return flag3;
		}

		private bool HasEqualPropertiesCollective(DomesticHotWaterGeneratorData other)
		{
			// Heat exchanger without storage and external heat source carry no child data, so
			// matching subtypes suffice. Every other subtype compares only the one child it uses,
			// calling Equals on this object's child with the other's as argument.
			return SubtypeCollective switch
			{
				DomesticHotWaterGeneratorTypeCollective.GasBoiler => DhwGasBoilerCollectiveDirectData.Equals(other.DhwGasBoilerCollectiveDirectData), 
				DomesticHotWaterGeneratorTypeCollective.ElectricalBoiler => DhwGasBoilerCollectiveDirectData.Equals(other.DhwGasBoilerCollectiveDirectData), 
				DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage => IndirectCollectiveDhwSystem.Equals(other.IndirectCollectiveDhwSystem), 
				DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithoutStorage => true, 
				DomesticHotWaterGeneratorTypeCollective.ExternalHeatSource => true, 
				DomesticHotWaterGeneratorTypeCollective.Boiler => BoilerData.Equals(other.BoilerData), 
				DomesticHotWaterGeneratorTypeCollective.HeatPump => HeatPumpData.Equals(other.HeatPumpData), 
				DomesticHotWaterGeneratorTypeCollective.CombinedHeatPower => ChpData.Equals(other.ChpData), 
				DomesticHotWaterGeneratorTypeCollective.SolarSystem => SolarEnergySystemData.Equals(other.SolarEnergySystemData), 
				_ => throw CreateValueNotHandledException(SubtypeCollective), 
			};
		}

		/// <summary>
		/// Any subtype not listed here reaches the throwing arm.
		/// </summary>
		private bool HasEqualPropertiesIndividual(DomesticHotWaterGeneratorData other)
		{
			// Biomass compares both the rating and the storage tank. Kitchen geyser and electrical
			// boiler carry no child data, so their subtype match alone decides.
			return SubtypeIndividual switch
			{
				DomesticHotWaterGeneratorTypeIndividual.GasBoiler => DhwGasBoilerData.Equals(other.DhwGasBoilerData), 
				DomesticHotWaterGeneratorTypeIndividual.KitchenGeyser => true, 
				DomesticHotWaterGeneratorTypeIndividual.ElectricalBoiler => true, 
				DomesticHotWaterGeneratorTypeIndividual.HeatPump => HeatPumpData.Equals(other.HeatPumpData), 
				DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump => HeatPumpData.Equals(other.HeatPumpData), 
				DomesticHotWaterGeneratorTypeIndividual.CombinedHeatPower => ChpData.Equals(other.ChpData), 
				DomesticHotWaterGeneratorTypeIndividual.SolarBoiler => SolarEnergySystemData.Equals(other.SolarEnergySystemData), 
				DomesticHotWaterGeneratorTypeIndividual.BiomassDevice => BiomassRating == other.BiomassRating && StorageTankBiomass.Equals(other.StorageTankBiomass), 
				_ => throw CreateValueNotHandledException(SubtypeIndividual), 
			};
		}

		public virtual bool IsValid(string propertyName)
		{
			// Only SubtypeCollective can be invalid, and only for the two heat exchanger values.
			// The check ignores SystemUse, and every other property name is reported valid.
			if (propertyName == "SubtypeCollective" && (SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithoutStorage || SubtypeCollective == DomesticHotWaterGeneratorTypeCollective.HeatExchangerWithStorage))
			{
				return false;
			}
			return true;
		}

		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			// The base copy produces the new instance. On a deep copy, each non-null child is
			// pointed back at the copy, so every child's back-reference names the copy. Unlike the
			// setters, this assigns the copy itself rather than ThisOrProxy and sets only the
			// child side of each link. A shallow copy is returned without re-pointing anything.
			DomesticHotWaterGeneratorData domesticHotWaterGeneratorData = (DomesticHotWaterGeneratorData)base.DoDomainCopy(container, deepCopy);
			if (deepCopy)
			{
				if (domesticHotWaterGeneratorData.HeatPumpData != null)
				{
					domesticHotWaterGeneratorData.HeatPumpData.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.StorageTankBiomass != null)
				{
					domesticHotWaterGeneratorData.StorageTankBiomass.Parent = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.SolarEnergySystemData != null)
				{
					domesticHotWaterGeneratorData.SolarEnergySystemData.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.ChpData != null)
				{
					domesticHotWaterGeneratorData.ChpData.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.DhwGasBoilerCollectiveDirectData != null)
				{
					domesticHotWaterGeneratorData.DhwGasBoilerCollectiveDirectData.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.IndirectCollectiveDhwSystem != null)
				{
					domesticHotWaterGeneratorData.IndirectCollectiveDhwSystem.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.BoilerData != null)
				{
					domesticHotWaterGeneratorData.BoilerData.GeneratorData = domesticHotWaterGeneratorData;
				}
				if (domesticHotWaterGeneratorData.DhwGasBoilerData != null)
				{
					domesticHotWaterGeneratorData.DhwGasBoilerData.GeneratorData = domesticHotWaterGeneratorData;
				}
			}
			return domesticHotWaterGeneratorData;
		}

		public virtual bool IsUsed(SolarCollector solarCollector)
		{
			// A null collector throws ArgumentNullException. Otherwise the answer comes wholly
			// from SolarEnergySystemData, whether or not a solar subtype is currently selected.
			if (solarCollector == null)
			{
				throw new ArgumentNullException("solarCollector");
			}
			return SolarEnergySystemData.IsUsed(solarCollector);
		}
	}
}
