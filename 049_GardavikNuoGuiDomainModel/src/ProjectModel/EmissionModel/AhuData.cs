/*
 * Holds the settings of one air handling unit in domain-property backing fields and derives
 * ventilation classifications and texts from them. The mechanical supply and mechanical exhaust
 * flags drive almost everything. They pick the ventilation system type A, B, C, D or X, decide
 * through IsRelevant which other flags count, and choose which control-type mapping the string
 * property reads. Most Has* getters return false while IsRelevant rules them out, so a stored
 * value is hidden rather than lost. The component setters and DoDomainCopy keep each of the twelve
 * components built in the constructor pointing back at the owning unit through its Ahu property,
 * and the coil distribution nets are checked, collected and matched for resource-usage queries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using AirTemperature = Gardavik.NuoGui.DomainModel.QuantityTypeModel.AirTemperature;
using Gardavik.NuoGui.DomainModel.Resources;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeneralModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	/// <summary>
	/// Air handling unit data.
	/// </summary>
	[Serializable]
	public class AhuData : DataContainerBase, ILibraryItemUser
	{
        /// <summary>
        /// Backing store for Cost. Unlike the twelve component properties, it gets no starting
        /// instance in the constructor, its setter maintains no back-reference, and DoDomainCopy
        /// does not re-point it.
        /// </summary>
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.AhuCost> _cost = new DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.AhuCost>("Cost", true);

        /// <summary>
        /// Plain pass-through to the domain property; no relevance gate applies to this value.
        /// </summary>
        public virtual Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.AhuCost Cost
        {
            get { return _cost.Value; }
            set { _cost.Value = value; }
        }

		/// <summary>
		/// Starting values fed to the boolean and enum backing fields at the end of the class. Only
		/// mechanical exhaust defaults to true, so a fresh instance classifies as ventilation
		/// system type C (exhaust without supply). That makes HasLocalExhaust and the
		/// natural-supply C control type relevant from the start.
		/// </summary>
		private const bool DefaultHasMechanicalAirSupply = false;

		private const bool DefaultHasMechanicalAirExhaust = true;

		private const bool DefaultHasLocalExhaust = false;

		/// <summary>
		/// All three control types default to None; with the default flags the type C mapping takes
		/// its None/None branch and yields C1.
		/// </summary>
		private const VentilationControlTypeForNaturalSupplySystemA DefaultVentilationControlTypeForNaturalSupplySystemA = VentilationControlTypeForNaturalSupplySystemA.None;

		private const VentilationControlTypeForNaturalSupplySystemC DefaultVentilationControlTypeForNaturalSupplySystemC = VentilationControlTypeForNaturalSupplySystemC.None;

		private const VentilationControlTypeForMechanicalAllSystems DefaultVentilationControlTypeForMechanicalAllSystems = VentilationControlTypeForMechanicalAllSystems.None;

		private const bool DefaultHasVentilationNightSetback = false;

		private const bool DefaultHasHeatRecovery = false;

		private const bool DefaultHasAdiabaticCooling = false;

		private const bool DefaultHasCoolingCoil = false;

		private const bool DefaultHasHeatingCoil = false;

		private const bool DefaultHasHumidification = false;

		private const bool DefaultHasDehumidification = false;

		private const bool DefaultHasRecirculation = false;

		private const bool DefaultHasNightCoolingControl = false;

		private const bool DefaultHasNightHeatingControl = false;

		/// <summary>
		/// Shared by GetNets, HasHeatingNet and HasCoolingNet to notify the user when a coil's
		/// distribution net is faulty or missing.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(AhuData));
		
		#region "Construction"

		/// <summary>Initializes a new instance of the <see cref="AhuData"/> class.</summary>
		public AhuData()
		{
			// Each backing property is given a new component, built with this unit as its owner,
			// as its starting value. OperationSchedule and Cost get no starting value here.
			_fansSystem = new DomainProperty<FansSystem>(nameof(FansSystem), true, new FansSystem(this));
			_airDistribution = new DomainProperty<AirDistribution>(nameof(AirDistribution), true, new AirDistribution(this));
			_heatRecovery = new DomainProperty<HeatRecovery>(nameof(HeatRecovery), true, new HeatRecovery(this));
			_residentialMethodology = new DomainProperty<ResidentialMethodology>(nameof(ResidentialMethodology), true, new ResidentialMethodology(this));
			_heatingCoil = new DomainProperty<HeatingCoil>(nameof(HeatingCoil), true, new HeatingCoil(this));
			_coolingCoil = new DomainProperty<CoolingCoil>(nameof(CoolingCoil), true, new CoolingCoil(this));
			_adiabaticCooling = new DomainProperty<AdiabaticCooling>(nameof(AdiabaticCooling), true, new AdiabaticCooling(this));
			_recirculation = new DomainProperty<Recirculation>(nameof(Recirculation), true, new Recirculation(this));
			_humidification = new DomainProperty<Humidification>(nameof(Humidification), true, new Humidification(this));
			_dehumidification = new DomainProperty<Dehumidification>(nameof(Dehumidification), true, new Dehumidification(this));
			_nightCoolingControl = new DomainProperty<NightCoolingControl>(nameof(NightCoolingControl), true, new NightCoolingControl(this));
			_nightHeatingControl = new DomainProperty<NightHeatingControl>(nameof(NightHeatingControl), true, new NightHeatingControl(this));
		}

		#endregion
		#region "Operation schedule"


		/// <summary>
		/// Operation schedule.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual OperationModeSchedule OperationSchedule
		{
			// Compared against a candidate schedule in IsUsed(OperationModeSchedule) to report
			// whether this unit references it.
			get { return _operationSchedule.Value; }
			set { _operationSchedule.Value = value; }
		}
		#endregion

        #region "Exhaust/Supply settings"

		/// <summary>
		/// Has mechanical air supply.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		[ExposedDataUsage(ExposedDataType.MechanicalVentilationAirExhaust)]
		public virtual bool HasMechanicalAirSupply
		{
			// Together with HasMechanicalAirExhaust, this flag selects the ventilation system type
			// and gates most of the rules in IsRelevant. It has no relevance gate of its own, so
			// it always returns the stored value.
			get { return _hasMechanicalAirSupply.Value; }
			set { _hasMechanicalAirSupply.Value = value; }
		}

		/// <summary>
		/// Has mechanical air exhaust.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		[ExposedDataUsage(ExposedDataType.MechanicalVentilationAirExhaust)]
		public virtual bool HasMechanicalAirExhaust
		{
			// Defaults to true; VentilationSystemType shows how the two mechanical flags combine
			// into a system type.
			get { return _hasMechanicalAirExhaust.Value; }
			set { _hasMechanicalAirExhaust.Value = value; }
		}

        /// <summary>
        /// Has local exhaust.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling)]
		public virtual bool HasLocalExhaust
		{
			// Returns false unless the unit has mechanical exhaust without mechanical supply (type
			// C), whatever was stored. The setter still stores the value, so it reappears once the
			// supply and exhaust flags make it relevant again.
			get { return IsRelevant(nameof(HasLocalExhaust)) && _hasLocalExhaust.Value; }
			set { _hasLocalExhaust.Value = value; }
		}

		/// <summary>
		/// Control type for natural supply systems.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.ThermalLoadCooling)]
        public virtual VentilationControlTypeForNaturalSupplySystemA VentilationControlTypeForNaturalSupplySystemA
		{
			// Read by VentilationControlTypeSystemA. This getter has no relevance gate, so it
			// returns the stored value even for system types other than A.
			get { return _ventilationControlTypeForNaturalSupplySystemA.Value; }
			set { _ventilationControlTypeForNaturalSupplySystemA.Value = value; }
		}

		/// <summary>
		/// Control type for natural supply systems.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.ThermalLoadCooling)]
        public virtual VentilationControlTypeForNaturalSupplySystemC VentilationControlTypeForNaturalSupplySystemC
		{
			// Read only by VentilationControlTypeSystemC, where it is combined with the mechanical
			// control type to choose a C class.
			get { return _ventilationControlTypeForNaturalSupplySystemC.Value; }
			set { _ventilationControlTypeForNaturalSupplySystemC.Value = value; }
		}

		/// <summary>
        /// Control type for mechanical airsupply systems.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.ThermalLoadCooling)]
        public virtual VentilationControlTypeForMechanicalAllSystems VentilationControlTypeForMechanicalAllSystems
		{
			// Shared by the B, C and D mappings, each of which maps the same stored value onto its
			// own class set. Like the two natural-supply control types, it has no relevance gate.
			get { return _ventilationControlTypeForMechanicalAllSystems.Value; }
			set { _ventilationControlTypeForMechanicalAllSystems.Value = value; }
		 }

		/// <summary>
		/// Has ventilation night setback.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating)]
		public virtual bool HasVentilationNightSetback
		{
			// Gated by HasMechanicalAirSupply through IsRelevant, so it is false for system types
			// A and C.
			get { return IsRelevant(nameof(HasVentilationNightSetback)) && _hasVentilationNightSetback.Value; }
			set { _hasVentilationNightSetback.Value = value; }
		}
        
		/// <summary>
		/// Has heat recovery.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		[ExposedDataUsage(ExposedDataType.MechanicalVentilationAirExhaust)]
		public virtual bool HasHeatRecovery
		{
            // Relevant only when both supply and exhaust are mechanical (types D and X).
            // VentilationSystemType reads this gated flag to tell X from D, so X can never result
            // when only one of the two mechanical flags is set.
            get { return IsRelevant(nameof(HasHeatRecovery)) && _hasHeatRecovery.Value; }
            set { _hasHeatRecovery.Value = value; }
		}
        
		/// <summary>
		/// Heat recovery.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		[ExposedDataUsage(ExposedDataType.MechanicalVentilationAirExhaust)]
		public virtual HeatRecovery HeatRecovery
		{
			get
			{
				return _heatRecovery.Value;
			}
			set
			{
				// The setter keeps the back-reference consistent. The previous component is
				// detached before the new one is stored, and the new one is attached afterwards.
				// Assigning the instance already held changes nothing, and assigning null only
				// detaches the old component.
				var oldValue = _heatRecovery.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_heatRecovery.Value = value;
					// The attach step is skipped when the new component already points at this
					// unit; the reference stored is ThisOrProxy cast to AhuData rather than this.
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
        
		/// <summary>Has adiabatic cooling.</summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual bool HasAdiabaticCooling
		{
			// Relevant only when both mechanical flags are set. The AdiabaticCooling object itself
			// counts as relevant only when this flag is both relevant and true.
			get { return IsRelevant(nameof(HasAdiabaticCooling)) && _hasAdiabaticCooling.Value; }
			set { _hasAdiabaticCooling.Value = value; }
		}

		/// <summary>
		/// Adiabatic cooling.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual AdiabaticCooling AdiabaticCooling
		{
			get
			{
				return _adiabaticCooling.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the HeatRecovery setter.
				var oldValue = _adiabaticCooling.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_adiabaticCooling.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
        
		/// <summary>
		/// Air distribution.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual AirDistribution AirDistribution
		{
			get
			{
				// Returned whether or not the unit has mechanical ventilation;
				// HasMechanicalAirDistribution and GetActualTemperatureCurve decide whether it is
				// actually used.
				return _airDistribution.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the HeatRecovery setter.
				var oldValue = _airDistribution.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_airDistribution.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
        
        /// <summary>
        /// Has cooling coil.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
        public virtual bool HasCoolingCoil
        {
            // Requires mechanical supply. TryGetCoolingNet, CheckCoolingDistributionNet, GetNets
            // and HasCoolingNet all read this gated value, so a stored coil is ignored for net
            // purposes when supply is off.
            get { return IsRelevant(nameof(HasCoolingCoil)) && _hasCoolingCoil.Value; }
            set { _hasCoolingCoil.Value = value; }
        }

		/// <summary>
		/// Cooling coil.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual CoolingCoil CoolingCoil
		{
			get
			{
				return _coolingCoil.Value;
			}
			set
			{
				// Same detach, store and attach sequence; the coil's DistributionNet is what the
				// cooling-net queries below return.
				var oldValue = _coolingCoil.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_coolingCoil.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Has heating coil.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual bool HasHeatingCoil
		{
            // Requires mechanical supply; the heating-net queries read this gated flag rather than
            // the stored one.
            get { return IsRelevant(nameof(HasHeatingCoil)) && _hasHeatingCoil.Value; }
            set { _hasHeatingCoil.Value = value; }
		}

		/// <summary>
		/// Heating coil.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual HeatingCoil HeatingCoil
		{
			get
			{
				return _heatingCoil.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the other component setters.
				var oldValue = _heatingCoil.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_heatingCoil.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Has humidification.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual bool HasHumidification
		{
            // Requires mechanical supply; also one of the flags that lets the unit be linked to a
            // control room.
            get { return IsRelevant(nameof(HasHumidification)) && _hasHumidification.Value; }
            set { _hasHumidification.Value = value; }
		}

		/// <summary>
		/// Humidification.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual Humidification Humidification
		{
			get
			{
				return _humidification.Value;
			}
			set
			{
				var oldValue = _humidification.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_humidification.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
        
		/// <summary>
		/// Has dehumidification.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual bool HasDehumidification
		{
            // Relevance is borrowed from the cooling coil: dehumidification counts only when the
            // unit has mechanical supply and HasCoolingCoil is stored true. For example, supply
            // true with HasCoolingCoil false makes this getter return false even if true was
            // stored.
            get { return IsRelevant(nameof(HasDehumidification)) && _hasDehumidification.Value; }
            set { _hasDehumidification.Value = value; }
		}

		/// <summary>
		/// Dehumidification.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual Dehumidification Dehumidification
		{
			get
			{
				return _dehumidification.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the other component setters.
				var oldValue = _dehumidification.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_dehumidification.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Has recirculation.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual bool HasRecirculation
		{
            // Relevant only when both supply and exhaust are mechanical, the same rule as for heat
            // recovery and adiabatic cooling.
            get { return IsRelevant(nameof(HasRecirculation)) && _hasRecirculation.Value; }
            set { _hasRecirculation.Value = value; }
		}

		/// <summary>Recirculation</summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
		public virtual Recirculation Recirculation
		{
			get
			{
				return _recirculation.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the other component setters.
				var oldValue = _recirculation.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_recirculation.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Has night cooling control.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual bool HasNightCoolingControl
		{
            // Relevant with any mechanical ventilation, unlike HasNightHeatingControl, which needs
            // mechanical supply.
            get { return IsRelevant(nameof(HasNightCoolingControl)) && _hasNightCoolingControl.Value; }
            set { _hasNightCoolingControl.Value = value; }
		}

		/// <summary>
		/// Night cooling control.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual NightCoolingControl NightCoolingControl
		{
			get
			{
				return _nightCoolingControl.Value;
			}
			set
			{
				// Same detach, store and attach sequence as the other component setters.
				var oldValue = _nightCoolingControl.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_nightCoolingControl.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		/// Has night heating control.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual bool HasNightHeatingControl
		{
            // Requires mechanical supply, so an exhaust-only unit (type C) reports false here even
            // when HasNightCoolingControl is true.
            get { return IsRelevant(nameof(HasNightHeatingControl)) && _hasNightHeatingControl.Value; }
            set { _hasNightHeatingControl.Value = value; }
		}
        
		/// <summary>Night heating control</summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloCooling)]
		public virtual NightHeatingControl NightHeatingControl
		{
			get
			{
				return _nightHeatingControl.Value;
			}
			set
			{
				var oldValue = _nightHeatingControl.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_nightHeatingControl.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
        
		/// <summary>Fans system.</summary>
		public virtual FansSystem FansSystem
		{
			get
			{
				return _fansSystem.Value;
			}
			set
			{
				// Same detach, store and attach sequence; this property carries no
				// CalculationModuleUsage attribute, and IsRelevant ties its relevance to
				// HasMechanicalVentilation.
				var oldValue = _fansSystem.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_fansSystem.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}

		/// <summary> Methodology for generation of time series</summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.ThermalLoadCooling)]
		public virtual ResidentialMethodology ResidentialMethodology
		{
			get
			{
				return _residentialMethodology.Value;
			}
			set
			{
				// Same detach, store and attach sequence; relevance follows
				// HasMechanicalVentilation.
				var oldValue = _residentialMethodology.Value;
				if (oldValue != value)
				{
					if (oldValue != null)
					{
						oldValue.Ahu = null;
					}
					_residentialMethodology.Value = value;
					if ((value != null) && (value.Ahu != this))
					{
						value.Ahu = (AhuData)ThisOrProxy;
					}
				}
			}
		}
		#endregion

		#region "Calculation helpers"
		/// <summary>
		/// Gets the <see cref="VentilationSystemType"/>.
		/// </summary>
		public virtual VentilationSystemType VentilationSystemType
		{
			get
			{
				// Decision table. Exhaust and supply together give D, or X when a relevant heat
				// recovery is decentralized and combined with natural supply. Exhaust alone gives
				// C, supply alone gives B, and neither gives A. With the defaults (exhaust true,
				// supply false) the result is C.
				if (HasMechanicalAirExhaust)
				{
					// HeatRecovery is dereferenced only after HasHeatRecovery has returned true,
					// because the && operators short-circuit.
					return HasMechanicalAirSupply
						? (HasHeatRecovery && HeatRecovery.IsDecentralized && HeatRecovery.InCombinationWithNaturalSupply) ? VentilationSystemType.X : VentilationSystemType.D
						: VentilationSystemType.C;
				}
				else
				{
					return HasMechanicalAirSupply ? VentilationSystemType.B : VentilationSystemType.A;
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="VentilationControlTypeSystemA"/>.
		/// </summary>
		public virtual VentilationControlTypeSystemA VentilationControlTypeSystemA
		{
			get
			{
				// Maps the natural-supply setting one to one: None gives A1, and the three
				// wind-pressure levels give A2a, A2b and A2c. Any other value throws the exception
				// built by CreateValueNotHandledException.
				switch (VentilationControlTypeForNaturalSupplySystemA)
				{
					case VentilationControlTypeForNaturalSupplySystemA.None:
						return VentilationControlTypeSystemA.A1;
					case VentilationControlTypeForNaturalSupplySystemA.WindPressureDrivenLow:
						return VentilationControlTypeSystemA.A2a;
					case VentilationControlTypeForNaturalSupplySystemA.WindPressureDrivenMedium:
						return VentilationControlTypeSystemA.A2b;
					case VentilationControlTypeForNaturalSupplySystemA.WindPressureDrivenHigh:
						return VentilationControlTypeSystemA.A2c;
					default:
						throw CreateValueNotHandledException(VentilationControlTypeForNaturalSupplySystemA);
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="VentilationControlTypeSystemB"/>.
		/// </summary>
		public virtual VentilationControlTypeSystemB VentilationControlTypeSystemB
		{
			get
			{
				// Several mechanical settings collapse onto one class. None and air-quality-driven
				// exhaust give B1, both schedule-driven settings give B2, and the three remaining
				// air-quality-driven settings give B3.
				switch (VentilationControlTypeForMechanicalAllSystems)
				{
					case VentilationControlTypeForMechanicalAllSystems.None:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenExhaust:
						return VentilationControlTypeSystemB.B1;
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDriven:
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDrivenMoreZones:
						return VentilationControlTypeSystemB.B2;
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDriven:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenMoreZones:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenCooking:
						return VentilationControlTypeSystemB.B3;
					default:
						throw CreateValueNotHandledException(VentilationControlTypeForMechanicalAllSystems);
				}
			}
		}
        
		/// <summary>
		/// Gets the <see cref="VentilationControlTypeSystemC"/>.
		/// </summary>
		public virtual VentilationControlTypeSystemC VentilationControlTypeSystemC
		{
			get
			{
				// Two-level table: the mechanical control type selects a group, and the
				// natural-supply C setting picks the class within it. Combinations without a class
				// return Undefined instead of throwing; only values outside the handled enum
				// members throw.
				switch (VentilationControlTypeForMechanicalAllSystems)
				{
					case VentilationControlTypeForMechanicalAllSystems.None:
						// Without mechanical control the natural setting alone decides. For
						// example, WindPressureDrivenMedium gives C2b, AirQualityDriven gives C4b
						// and ScheduleDriven gives Undefined.
						switch (VentilationControlTypeForNaturalSupplySystemC)
						{
							case VentilationControlTypeForNaturalSupplySystemC.None:
								return VentilationControlTypeSystemC.C1;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenLow:
								return VentilationControlTypeSystemC.C2a;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenMedium:
								return VentilationControlTypeSystemC.C2b;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenHigh:
								return VentilationControlTypeSystemC.C2c;
							case VentilationControlTypeForNaturalSupplySystemC.ScheduleDriven:
								return VentilationControlTypeSystemC.Undefined;
							case VentilationControlTypeForNaturalSupplySystemC.AirQualityDriven:
								return VentilationControlTypeSystemC.C4b;
							default:
								throw CreateValueNotHandledException(VentilationControlTypeForNaturalSupplySystemC);
						}
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDriven:
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDrivenMoreZones:
						// With schedule-driven mechanical control, no natural control gives C3a,
						// any wind-pressure level gives C3b and a schedule-driven natural supply
						// gives C3c. Air-quality-driven natural supply has no class here.
						switch (VentilationControlTypeForNaturalSupplySystemC)
						{
							case VentilationControlTypeForNaturalSupplySystemC.None:
								return VentilationControlTypeSystemC.C3a;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenLow:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenMedium:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenHigh:
								return VentilationControlTypeSystemC.C3b;
							case VentilationControlTypeForNaturalSupplySystemC.ScheduleDriven:
								return VentilationControlTypeSystemC.C3c;
							case VentilationControlTypeForNaturalSupplySystemC.AirQualityDriven:
								return VentilationControlTypeSystemC.Undefined;
							default:
								throw CreateValueNotHandledException(VentilationControlTypeForNaturalSupplySystemC);
						}
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenExhaust:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDriven:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenMoreZones:
						// Air-quality-driven mechanical control yields a class only with a
						// wind-pressure natural supply (C4c). The cooking variant below follows
						// the same pattern but gives C4a.
						switch (VentilationControlTypeForNaturalSupplySystemC)
						{
							case VentilationControlTypeForNaturalSupplySystemC.None:
							case VentilationControlTypeForNaturalSupplySystemC.ScheduleDriven:
							case VentilationControlTypeForNaturalSupplySystemC.AirQualityDriven:
								return VentilationControlTypeSystemC.Undefined;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenLow:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenMedium:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenHigh:
								return VentilationControlTypeSystemC.C4c;
							default:
								throw CreateValueNotHandledException(VentilationControlTypeForNaturalSupplySystemC);
						}
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenCooking:
						switch (VentilationControlTypeForNaturalSupplySystemC)
						{
							case VentilationControlTypeForNaturalSupplySystemC.None:
							case VentilationControlTypeForNaturalSupplySystemC.ScheduleDriven:
							case VentilationControlTypeForNaturalSupplySystemC.AirQualityDriven:
								return VentilationControlTypeSystemC.Undefined;
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenLow:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenMedium:
							case VentilationControlTypeForNaturalSupplySystemC.WindPressureDrivenHigh:
								return VentilationControlTypeSystemC.C4a;
							default:
								throw CreateValueNotHandledException(VentilationControlTypeForNaturalSupplySystemC);
						}
					default:
						throw CreateValueNotHandledException(VentilationControlTypeForMechanicalAllSystems);
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="VentilationControlTypeSystemD"/>.
		/// </summary>
		public virtual VentilationControlTypeSystemD VentilationControlTypeSystemD
		{
			get
			{
				// Only the None branch and the two plain air-quality-driven branches look at heat
				// recovery. The schedule-driven, exhaust and cooking settings map straight to D4a,
				// D4b or D3.
				switch (VentilationControlTypeForMechanicalAllSystems)
				{
					case VentilationControlTypeForMechanicalAllSystems.None:
						// Without relevant heat recovery the result is D1. HasHeatRecovery is
						// false whenever supply or exhaust is not mechanical, so the else branches
						// read HeatRecovery only when the flag is true.
						if (HasHeatRecovery == false)
						{
							return VentilationControlTypeSystemD.D1;
						}
						else if (HeatRecovery.IsDecentralized)
						{
							return VentilationControlTypeSystemD.D5b;
						}
						else
						{
							// Central heat recovery is classified by its bypass: none gives D2a,
							// partial gives D2b1 and full gives D2b2.
							switch (HeatRecovery.BypassType)
							{
								case HeatRecoveryBypassType.NoBypass:
									return VentilationControlTypeSystemD.D2a;
								case HeatRecoveryBypassType.PartialBypass:
									return VentilationControlTypeSystemD.D2b1;
								case HeatRecoveryBypassType.FullBypass:
									return VentilationControlTypeSystemD.D2b2;
								default:
									throw CreateValueNotHandledException(HeatRecovery.BypassType);
							}
						}
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDriven:
						return VentilationControlTypeSystemD.D4a;
					case VentilationControlTypeForMechanicalAllSystems.ScheduleDrivenMoreZones:
						return VentilationControlTypeSystemD.D4b;
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenExhaust:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenCooking:
						return VentilationControlTypeSystemD.D3;
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDriven:
					case VentilationControlTypeForMechanicalAllSystems.AirQualityDrivenMoreZones:
						// Decentralized heat recovery gives D5b; anything else, including no heat
						// recovery, gives D5a.
						if (HasHeatRecovery && HeatRecovery.IsDecentralized)
						{
							return VentilationControlTypeSystemD.D5b;
						}
						else
						{
							return VentilationControlTypeSystemD.D5a;
						}
					default:
						throw CreateValueNotHandledException(VentilationControlTypeForMechanicalAllSystems);
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="VentilationControlTypeSystemX"/>.
		/// </summary>
		public virtual VentilationControlTypeSystemX VentilationControlTypeSystemX => VentilationControlTypeSystemX.X1;

		/// <summary>
		/// Gets the text of the <see cref="VentilationSystemType"/> property.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.TZSSoloHeating | CalculationModuleType.TZSSoloCooling | CalculationModuleType.ThermalLoadCooling)]
        [ExposedDataUsage(ExposedDataType.MechanicalVentilationAirExhaust)]
        public virtual string VentilationSystemTypeAsString
		{
			get
			{
				// HasLocalExhaust is false outside type C, so the local-exhaust suffix added by
				// GetVentilationSystemTypeAsString can only appear for type C.
				return GetVentilationSystemTypeAsString(VentilationSystemType, HasLocalExhaust);
			}
		}

		/// <summary>
		/// Gets the text of the <see cref="VentilationControlTypeSystemA"/>, <see cref="VentilationControlTypeSystemB"/>,
		///  <see cref="VentilationControlTypeSystemC"/>, <see cref="VentilationControlTypeSystemD"/> or
		/// <see cref="VentilationControlTypeSystemX"/> property, depending on the <see cref="VentilationSystemType"/>.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.ThermalLoadCooling)]
		public virtual string VentilationControlTypeAsString
		{
			get
			{
				// Reads only the control-type property that matches the current system type, so
				// only that mapping runs and only its exceptions can surface. A null from the
				// converter becomes an empty string.
				switch (VentilationSystemType)
				{
					case VentilationSystemType.A:
						return ResourceEnumConverter.ConvertToString(VentilationControlTypeSystemA) ?? string.Empty;
					case VentilationSystemType.B:
						return ResourceEnumConverter.ConvertToString(VentilationControlTypeSystemB) ?? string.Empty;
					case VentilationSystemType.C:
						return ResourceEnumConverter.ConvertToString(VentilationControlTypeSystemC) ?? string.Empty;
					case VentilationSystemType.D:
						return ResourceEnumConverter.ConvertToString(VentilationControlTypeSystemD) ?? string.Empty;
					case VentilationSystemType.X:
						return ResourceEnumConverter.ConvertToString(VentilationControlTypeSystemX) ?? string.Empty;
					default:
						throw CreateValueNotHandledException(VentilationSystemType);
				}
			}
		}

		/// <summary>
		/// Gets if ahu has vav system.
		/// </summary>
		public virtual bool IsVavSystem
		{
			// FansSystem is read only when at least one mechanical flag is set.
			get { return HasMechanicalVentilation && FansSystem.IsVavSystem; }
		}

        /// <summary>
        /// Gets if ahu has mechanical ventilation.
        /// </summary>
        public virtual bool HasMechanicalVentilation
        {
            // True for system types B, C, D and X; false only for A.
            get { return HasMechanicalAirSupply || HasMechanicalAirExhaust; }
        }

		/// <summary>
		/// Low temperature as always true
		/// </summary>
		public virtual bool IsLowTemperature => true;

		/// <summary>
		/// Checks if the AHU handles Mechanical Air Distribution.
		/// </summary>
		public virtual bool HasMechanicalAirDistribution => IsRelevant(nameof(AirDistribution));

		/// <summary>
		/// Checks if there is Regulation On Return Air.
		/// </summary>
		public virtual bool IsRegulationOnReturnAir => AirDistribution.DistributionTemperature.OutletAirTemperatureType == AhuOutletTemperatureType.ReturnCurve;

        /// <summary>
        /// Gets whether the AHU can be linked to a control room.
        /// </summary>
        public virtual bool CanBeLinkedToControlRoom => HasHumidification || HasDehumidification || HasNightHeatingControl || HasNightCoolingControl;
		#endregion

		#region "ILibraryItemUser - Methods"

		/// <summary>
		/// Checks whether the given resource is used by this instance or not.
        /// </summary>
		/// <param name="resource">Resource to check.</param>
		/// <typeparam name="TDataContainer">Type of LibraryItem data container.</typeparam>
		/// <returns>Returns <code>true</code> if the resource is used. False else way.</returns>
		/// <exception cref="ArgumentNullException">Will be thrown if <paramref name="resource"/> is null.</exception>
		/// <exception cref="ArgumentException">Will be thrown if the type of <paramref name="resource"/> is not supported.</exception>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            // Dispatches on the runtime type of the resource to the protected overloads. A library
            // item that is neither a schedule nor a distribution net throws ArgumentException with
            // its ProxyAwareType in the message.
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            if (resource is OperationModeSchedule operationModeSchedule)
            {
                return IsUsed(operationModeSchedule);
            }

            if (resource is DistributionNet distributionNet)
            {
                return IsUsed(distributionNet);
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), nameof(resource));
        }
		#endregion
		#region "Methods"

		/// <summary>
		/// Gets the <see cref="VentilationSystemType"/> as string.
		/// </summary>
		/// <param name="ventilationSystemType">Type of the ventilation system.</param>
		/// <param name="airHandlingIsLocal">if set to <c>true</c> [air handling is local].</param>
		/// <returns>Returns the <see cref="VentilationSystemType"/> as string.</returns>
		public static string GetVentilationSystemTypeAsString(VentilationSystemType ventilationSystemType, bool airHandlingIsLocal)
		{
			// The suffix stays empty unless local air handling is requested and the type is C. The
			// result is the localized System text, a space, the converted type text and the
			// suffix. For example, type C with local handling gives the System text, the C text,
			// then the LocalExhaustTypeC text in parentheses.
			String localHelpText = String.Empty;
			if (airHandlingIsLocal)
			{
				switch (ventilationSystemType)
				{
					case VentilationSystemType.A:
					case VentilationSystemType.B:
                    // These types get no suffix even when local air handling is requested.
                    case VentilationSystemType.D:
                    case VentilationSystemType.X:
                        // Nothing to do.
						break;

					case VentilationSystemType.C:
						localHelpText = " (" + DomainProperties.LocalExhaustTypeC + ")";
						break;

					default:
						// An unknown type throws only when airHandlingIsLocal is true; with false,
						// the value goes straight to the converter.
						throw new ArgumentOutOfRangeException(nameof(ventilationSystemType), ventilationSystemType, Properties.Resources.Exception_ValueNotHandled);
				}
			}
            return DomainProperties.System + " " +
                ResourceEnumConverter.ConvertToString(ventilationSystemType) + localHelpText;
		}

		/// <summary>Tries to find heating net.</summary>
		/// <param name="net"><see cref="DistributionNet"/> that is found.</param>
		/// <returns><code>True</code> if net of <see cref="DistributionNet"/> was found; <code>false</code> else way.</returns>
		public virtual bool TryGetHeatingNet(out DistributionNet net)
		{
			// Uses the gated HasHeatingCoil, so without mechanical supply the result is false and
			// net is null even if a coil with a net is stored.
			net = HasHeatingCoil ? HeatingCoil.DistributionNet : null;
			return net != null;
		}

		/// <summary>Tries to find cooling net.</summary>
		/// <param name="net"><see cref="DistributionNet"/> that is found.</param>
		/// <returns><code>True</code> if net of <see cref="DistributionNet"/> was found; <code>false</code> else way.</returns>
		public virtual bool TryGetCoolingNet(out DistributionNet net)
		{
			// Same rule as TryGetHeatingNet for the cooling coil; the result is also false when
			// the coil exists but its DistributionNet is null.
			net = HasCoolingCoil ? CoolingCoil.DistributionNet : null;
			return net != null;
		}

		/// <summary>
		/// Gets the actual temperature curve.
		/// </summary>
		/// <param name="timeOfDayType">Type of the time of day.</param>
		/// <returns>
		/// Actual temperature curve.
		/// </returns>
		public virtual AirTemperatureCurve GetActualTemperatureCurve(TimeOfDayType timeOfDayType)
		{
			AirTemperatureCurve result;
			// Asks the solo-cooling relevance rule, which is true when the heating coil, cooling
			// coil, heat recovery or recirculation is relevant. Otherwise the curve is the outside
			// temperature offset by the supply fans' air temperature rise, or by 0.0 without
			// mechanical supply. For example, an exhaust-only unit fails every one of those rules
			// and gets the plain outside curve.
			if (IsRelevantForModule(CalculationModuleType.TZSSoloCooling, ExposedDataType.None, nameof(AirDistribution)))
			{
				result = AirDistribution.DistributionTemperature.GetActualTemperatureCurve(timeOfDayType);
			}
			else
			{
				result = DistributedAirTemperature.CreateTemperatureCurveOutsideWithOffset(
					(AirTemperature)(HasMechanicalAirSupply ? FansSystem.SupplyFans.AirTemperatureRise.Value : 0.0));
			}
			return result;
		}

		/// <summary>
		/// Checks if all distribution nets are valid and logs a message if any net is not valid.
		/// </summary>
		/// <returns><code>true</code> if all distribution nets are valid, else <code>false</code>.</returns>
		public virtual bool CheckDistributionNets()
		{
			// Short-circuits: the cooling check does not run when the heating check fails.
			return CheckHeatingDistributionNet() && CheckCoolingDistributionNet();
		}


		/// <summary>
		/// Checks if all heating distribution net are valid and logs a message if the net is not valid.
		/// </summary>
		/// <returns><code>true</code> if the heating distribution net is valid, else <code>false</code>.</returns>
		public virtual bool CheckHeatingDistributionNet()
		{
			// An absent or irrelevant heating coil counts as valid; otherwise the coil's own
			// CheckDistributionNet decides.
			return !HasHeatingCoil || HeatingCoil.CheckDistributionNet();
		}


		/// <summary>
		/// Checks if all cooling distribution nets are valid and logs a message if the net is not valid.
		/// </summary>
		/// <returns><code>true</code> if the cooling distribution net is valid, else <code>false</code>.</returns>
		public virtual bool CheckCoolingDistributionNet()
		{
			// Same rule for the cooling coil: absent or irrelevant counts as valid.
			return !HasCoolingCoil || CoolingCoil.CheckDistributionNet();
		}


        /// <summary>
        /// Gets the nets.
        /// </summary>
        /// <param name="systemType">Type of the system.</param>
        /// <param name="ahuName">Ahu name.</param>
        /// <returns>Returns the distribution nets of the ahu.</returns>
        public virtual IEnumerable<DistributionNet> GetNets(SystemType systemType, string ahuName)
        {
            // The system type is turned into two independent switches. Any value other than the
            // three handled ones throws before anything is checked or logged.
            bool processHeating = false;
            bool processCooling = false;
            switch (systemType)
            {
                case SystemType.Heating:
                    processHeating = true;
                    break;
                case SystemType.Cooling:
                    processCooling = true;
                    break;
                case SystemType.HeatingOrAndCooling:
                    processHeating = true;
                    processCooling = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(systemType), systemType, null);
            }

            // Collects at most one net per coil before duplicates are removed.
            List<DistributionNet> result = new List<DistributionNet>();
            if (processHeating)
            {
                // A failed check notifies the user with the given name and adds nothing. Because a
                // missing coil also passes the check, the net is added only when the coil is
                // present and relevant.
                if (!CheckHeatingDistributionNet())
                {
                    Logger.NotifyUserFormat(ErrorKey.ObjectWithErrorInNet, ahuName);
                }
                else if (HasHeatingCoil)
                {
                    DistributionNet distributionNet = HeatingCoil.DistributionNet;
                    result.Add(distributionNet);
                }
            }

            if (processCooling)
            {
                // Cooling is handled independently of heating, so a faulty heating net does not
                // stop the cooling net from being returned. HeatingOrAndCooling can therefore
                // produce two notifications.
                if (!CheckCoolingDistributionNet())
                {
                    Logger.NotifyUserFormat(ErrorKey.ObjectWithErrorInNet, ahuName);
                }
                else if (HasCoolingCoil)
                {
                    DistributionNet distributionNet = CoolingCoil.DistributionNet;
                    result.Add(distributionNet);
                }
            }

            // Distinct removes the duplicate when both coils share one net, so HeatingOrAndCooling
            // yields zero, one or two nets.
            return result.Distinct();
        }

		/// <summary>
		/// Checks if the object has a heating net.
		/// </summary>
		/// <returns>True if yes</returns>
		public virtual bool HasHeatingNet()
		{
			// Notifies the user when a relevant coil has no net, naming the unit by its Name
			// rather than by a caller-supplied name. A missing or irrelevant coil returns false
			// without any notification.
			if (HasHeatingCoil && HeatingCoil.DistributionNet == null)
			{
				Logger.NotifyUser(ErrorKey.ObjectWithErrorInNet, Name);
			}
			return HasHeatingCoil && HeatingCoil.DistributionNet != null;
		}


		/// <summary>
		/// Checks if the object has a cooling net.
		/// </summary>
		/// <returns>True if yes</returns>
		public virtual bool HasCoolingNet()
		{
			// Mirror of HasHeatingNet for the cooling coil.
			if (HasCoolingCoil && CoolingCoil.DistributionNet == null)
			{
				Logger.NotifyUser(ErrorKey.ObjectWithErrorInNet, Name);
			}
			return HasCoolingCoil && CoolingCoil.DistributionNet != null;
		}

		/// <summary>
        /// Checks the relevance of a property/value.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        /// <returns></returns>
        protected override bool IsRelevant(string propertyName)
		{
			// Central relevance table called by the gated getters, HasMechanicalAirDistribution
			// and IsRelevantForModule. Component entries require their flag to be relevant and
			// stored true, and the flag entries depend on the two mechanical flags, so no lookup
			// recurses back into itself.
			switch (propertyName)
			{
				case nameof(HasLocalExhaust):
				case nameof(VentilationControlTypeForNaturalSupplySystemC):
					// Both entries describe type C, exhaust without supply.
					return HasMechanicalAirExhaust && !HasMechanicalAirSupply;

				case nameof(VentilationControlTypeForNaturalSupplySystemA):
					// The natural-supply A setting counts only for type A, with neither mechanical
					// flag set.
					return !HasMechanicalAirExhaust && !HasMechanicalAirSupply;

				case nameof(VentilationControlTypeForMechanicalAllSystems):
					return HasMechanicalVentilation;

				case nameof(HasVentilationNightSetback):
				case nameof(HasCoolingCoil):
				case nameof(HasHeatingCoil):
				case nameof(HasHumidification):
				case nameof(HasNightHeatingControl):
					// These need mechanical supply regardless of exhaust, so they count for types
					// B, D and X.
					return HasMechanicalAirSupply;

				case nameof(ResidentialMethodology):
				case nameof(FansSystem):
					return HasMechanicalVentilation;

				case nameof(AirDistribution):
					return HasMechanicalVentilation;

				case nameof(HasDehumidification):
					// Delegates to the cooling coil entry, so it requires supply true and
					// HasCoolingCoil stored true.
					return IsRelevant(nameof(CoolingCoil));
			
				case nameof(CoolingCoil):
					// Two conditions: supply must make the flag relevant, and the flag must be
					// stored true. For example, supply true with HasCoolingCoil false gives false.
					return IsRelevant(nameof(HasCoolingCoil)) && HasCoolingCoil;

				case nameof(HasNightCoolingControl):
					return HasMechanicalVentilation;

				case nameof(HasHeatRecovery):
				case nameof(HasAdiabaticCooling):
				case nameof(HasRecirculation):
					// These need supply and exhaust together, which means types D and X.
					return HasMechanicalAirSupply && HasMechanicalAirExhaust;

				case nameof(AdiabaticCooling):
					return IsRelevant(nameof(HasAdiabaticCooling)) && HasAdiabaticCooling;

				case nameof(Dehumidification):
					return IsRelevant(nameof(HasDehumidification)) && HasDehumidification;

                case nameof(HeatingCoil):
					return IsRelevant(nameof(HasHeatingCoil)) && HasHeatingCoil;

				case nameof(HeatRecovery):
					return IsRelevant(nameof(HasHeatRecovery)) && HasHeatRecovery;

				case nameof(Humidification):
					return IsRelevant(nameof(HasHumidification)) && HasHumidification;

				case nameof(NightCoolingControl):
					return IsRelevant(nameof(HasNightCoolingControl)) && HasNightCoolingControl;

				case nameof(NightHeatingControl):
					return IsRelevant(nameof(HasNightHeatingControl)) && HasNightHeatingControl;

				case nameof(Recirculation):
					return IsRelevant(nameof(HasRecirculation)) && HasRecirculation;

                case nameof(VentilationControlTypeSystemB):
					// VentilationControlTypeSystemB counts only for type B; the other derived
					// control types have no entry and fall through to the base rule.
					return HasMechanicalAirSupply && !HasMechanicalAirExhaust;
			
				default:
					// Any name not listed, including the two mechanical flags themselves, goes to
					// the base class rule.
					return base.IsRelevant(propertyName);
			}
		}

		/// <summary>
		/// Checks the relevance of a property/value for the module calculation.
		/// </summary>
		/// <param name="modules">The modules.</param>
		/// <param name="exposedTypes">The exposed data types.</param>
		/// <param name="propertyName">The property name.</param>
		/// <returns></returns>
		protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
		{
			// Each flag tests whether the module set contains all bits of that module, so a
			// combined set can switch on several of them at once.
			bool isHeat = (modules & CalculationModuleType.TZSSoloHeating) == CalculationModuleType.TZSSoloHeating;
			bool isCool = (modules & CalculationModuleType.TZSSoloCooling) == CalculationModuleType.TZSSoloCooling;
			bool isCalc = (modules & CalculationModuleType.ThermalLoadCooling) == CalculationModuleType.ThermalLoadCooling;

			if (propertyName == nameof(AirDistribution))
			{
				// AirDistribution relevance depends on the module. For the thermal-load module it
				// is the general rule (any mechanical ventilation). Solo heating needs a relevant
				// heating coil, and solo cooling needs any of heating coil, cooling coil, heat
				// recovery or recirculation. For example, solo heating with supply on but no
				// heating coil gives false, although HasMechanicalVentilation is true.
				return (isCalc && IsRelevant(propertyName))
					|| (isHeat && IsRelevant(nameof(HeatingCoil)))
					|| (isCool && (IsRelevant(nameof(HeatingCoil)) || IsRelevant(nameof(CoolingCoil)) || IsRelevant(nameof(HeatRecovery)) || IsRelevant(nameof(Recirculation))));
			}

			// Every other property uses the base rule.
			return base.IsRelevantForModule(modules, exposedTypes, propertyName);
		}

		/// <summary>
		/// After the base copy, a deep copy re-points the Ahu of each of the twelve copied
		/// components to the copy; a shallow copy returns the base result untouched.
		/// OperationSchedule and Cost are not adjusted here.
		/// </summary>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
            var result = (AhuData)base.DoDomainCopy(container, deepCopy);
			if (deepCopy)
			{
                // Assigns each component's Ahu directly instead of going through this class's
                // setters. Those setters would see the same instance already stored and change
                // nothing.
                if (result.FansSystem != null)
				{
					result.FansSystem.Ahu = result;
				}
				if (result.AirDistribution != null)
				{
					result.AirDistribution.Ahu = result;
				}
                if (result.AdiabaticCooling != null)
				{
					result.AdiabaticCooling.Ahu = result;
				}
                if (result.CoolingCoil != null)
				{
					result.CoolingCoil.Ahu = result;
				}
                if (result.Dehumidification != null)
				{
					result.Dehumidification.Ahu = result;
				}
                if (result.HeatingCoil != null)
				{
					result.HeatingCoil.Ahu = result;
				}
                if (result.HeatRecovery != null)
				{
					result.HeatRecovery.Ahu = result;
				}
                if (result.Humidification != null)
				{
					result.Humidification.Ahu = result;
				}
                if (result.NightCoolingControl != null)
				{
					result.NightCoolingControl.Ahu = result;
				}
                if (result.NightHeatingControl != null)
				{
					result.NightHeatingControl.Ahu = result;
				}
                if (result.Recirculation != null)
				{
					result.Recirculation.Ahu = result;
				}
                if (result.ResidentialMethodology != null)
				{
					result.ResidentialMethodology.Ahu = result;
				}
			}
			return result;
		}
		#endregion
		#region "Private & protected methods"

		/// <summary>
		/// Checks whether the given resource is used by this instance or not.
		/// </summary>
		/// <param name="schedule">Resource to check.</param>
		/// <returns>Returns <code>true</code> if the schedule is used. False else way.</returns>
		/// <exception cref="ArgumentNullException">Will be thrown if <paramref name="schedule"/> is null.</exception>
		protected virtual bool IsUsed(OperationModeSchedule schedule)
		{
			if (schedule == null)
			{
				throw new ArgumentNullException(nameof(schedule));
			}

			// Matches by equality with the current schedule; a null schedule is rejected before
			// any comparison.
			return OperationSchedule == schedule;
		}

        /// <summary>
        /// Checks whether the given resource is used by this instance or not.
        /// </summary>
        /// <param name="distributionNet">Resource to check.</param>
        /// <returns>Returns <code>true</code> if the distribution net is used. False else way.</returns>
        /// <exception cref="ArgumentNullException">Will be thrown if <paramref name="distributionNet"/> is null.</exception>
        protected virtual bool IsUsed(DistributionNet distributionNet)
        {
            if (distributionNet == null)
            {
                throw new ArgumentNullException(nameof(distributionNet));
            }

            // Reads the stored coil objects directly, without the HasHeatingCoil or HasCoolingCoil
            // gates. A coil that is switched off or irrelevant therefore still counts as using its
            // net.
            return HeatingCoil.IsUsed(distributionNet) || CoolingCoil.IsUsed(distributionNet);
        }
        #endregion

        #region "Backing fields"

        /// <summary>
        /// Backing fields receive the property name through nameof, and the flag and enum fields
        /// also take the Default constants declared above.
        /// </summary>
        private readonly DomainProperty<OperationModeSchedule> _operationSchedule = new DomainProperty<OperationModeSchedule>(nameof(OperationSchedule), false);

        private readonly DomainProperty<bool> _hasAdiabaticCooling = new DomainProperty<bool>(nameof(HasAdiabaticCooling), false, DefaultHasAdiabaticCooling);
        private readonly DomainProperty<bool> _hasCoolingCoil = new DomainProperty<bool>(nameof(HasCoolingCoil), false, DefaultHasCoolingCoil);
        private readonly DomainProperty<bool> _hasDehumidification = new DomainProperty<bool>(nameof(HasDehumidification), false, DefaultHasDehumidification);
        private readonly DomainProperty<bool> _hasHeatingCoil = new DomainProperty<bool>(nameof(HasHeatingCoil), false, DefaultHasHeatingCoil);
        private readonly DomainProperty<bool> _hasHeatRecovery = new DomainProperty<bool>(nameof(HasHeatRecovery), false, DefaultHasHeatRecovery);
        private readonly DomainProperty<bool> _hasHumidification = new DomainProperty<bool>(nameof(HasHumidification), false, DefaultHasHumidification);
        private readonly DomainProperty<bool> _hasLocalExhaust = new DomainProperty<bool>(nameof(HasLocalExhaust), false, DefaultHasLocalExhaust);
        /// <summary>
        /// The only flag whose starting value is true, which is why a new unit starts as system
        /// type C.
        /// </summary>
        private readonly DomainProperty<bool> _hasMechanicalAirExhaust = new DomainProperty<bool>(nameof(HasMechanicalAirExhaust), false, DefaultHasMechanicalAirExhaust);
        private readonly DomainProperty<bool> _hasMechanicalAirSupply = new DomainProperty<bool>(nameof(HasMechanicalAirSupply), false, DefaultHasMechanicalAirSupply);
        private readonly DomainProperty<bool> _hasNightCoolingControl = new DomainProperty<bool>(nameof(HasNightCoolingControl), false, DefaultHasNightCoolingControl);
        private readonly DomainProperty<bool> _hasNightHeatingControl = new DomainProperty<bool>(nameof(HasNightHeatingControl), false, DefaultHasNightHeatingControl);
        private readonly DomainProperty<bool> _hasRecirculation = new DomainProperty<bool>(nameof(HasRecirculation), false, DefaultHasRecirculation);
        private readonly DomainProperty<bool> _hasVentilationNightSetback = new DomainProperty<bool>(nameof(HasVentilationNightSetback), false, DefaultHasVentilationNightSetback);
		private readonly DomainProperty<VentilationControlTypeForMechanicalAllSystems> _ventilationControlTypeForMechanicalAllSystems = new DomainProperty<VentilationControlTypeForMechanicalAllSystems>(nameof(VentilationControlTypeForMechanicalAllSystems), false, DefaultVentilationControlTypeForMechanicalAllSystems);
		private readonly DomainProperty<VentilationControlTypeForNaturalSupplySystemA> _ventilationControlTypeForNaturalSupplySystemA = new DomainProperty<VentilationControlTypeForNaturalSupplySystemA>(nameof(VentilationControlTypeForNaturalSupplySystemA), false, DefaultVentilationControlTypeForNaturalSupplySystemA);
        private readonly DomainProperty<VentilationControlTypeForNaturalSupplySystemC> _ventilationControlTypeForNaturalSupplySystemC = new DomainProperty<VentilationControlTypeForNaturalSupplySystemC>(nameof(VentilationControlTypeForNaturalSupplySystemC), false, DefaultVentilationControlTypeForNaturalSupplySystemC);
        /// <summary>
        /// Readonly yet assigned in the constructor. Each holds the component whose Ahu the
        /// matching setter and DoDomainCopy keep pointing at the owning unit.
        /// </summary>
        private readonly DomainProperty<AdiabaticCooling> _adiabaticCooling;
        private readonly DomainProperty<AirDistribution> _airDistribution;
        private readonly DomainProperty<CoolingCoil> _coolingCoil;
        private readonly DomainProperty<Dehumidification> _dehumidification;
        private readonly DomainProperty<FansSystem> _fansSystem;
        private readonly DomainProperty<HeatingCoil> _heatingCoil;
        private readonly DomainProperty<HeatRecovery> _heatRecovery;
        private readonly DomainProperty<Humidification> _humidification;
        private readonly DomainProperty<NightCoolingControl> _nightCoolingControl;
        private readonly DomainProperty<NightHeatingControl> _nightHeatingControl;
        private readonly DomainProperty<Recirculation> _recirculation;
        private readonly DomainProperty<ResidentialMethodology> _residentialMethodology;
        #endregion
    }
}
