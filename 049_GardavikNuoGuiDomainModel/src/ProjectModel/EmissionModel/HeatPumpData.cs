/*
 * Holds the settings of a heat pump that belongs to a generator, with each value stored in a named
 * DomainProperty. Whether a value matters depends on flags of GeneratorData.Generator, so
 * IsRelevant is the hub: if GeneratorData has no heat pump, every property is irrelevant. Several
 * getters return a fixed fallback when their property is not relevant. Derived properties map the
 * stored enums to a carrier or to yes/no answers, and they throw on enum values they do not
 * handle. GeneratorData must be set before any relevance-dependent member is read, because those
 * members dereference it without a null check.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	public class HeatPumpData : DomainObject
	{
		/// <summary>
		/// Created in the constructors rather than by an initializer because its default comes from
		/// the constructor argument.
		/// </summary>
		private readonly DomainProperty<GeneratorDataBase> _generatorData;
		/// <summary>
		/// Chains with a null generator; relevance checks fail until GeneratorData is assigned.
		/// </summary>
		public HeatPumpData() : this(null) { }
		/// <summary>
		/// The stored default is GasHeatPump, but the HeatPumpType getter reports
		/// ElectricalHeatPump whenever this property is not relevant.
		/// </summary>
		private readonly DomainProperty<HeatPumpType> _heatPumpType = new DomainProperty<HeatPumpType>("HeatPumpType", false, HeatPumpType.GasHeatPump);

		private readonly DomainProperty<bool> _hasReheating = new DomainProperty<bool>("HasReheating", false, false);

		private readonly DomainProperty<HeatPumpReheatingType> _reheatingType = new DomainProperty<HeatPumpReheatingType>("ReheatingType", false, HeatPumpReheatingType.InternalElectrical);

		private readonly DomainProperty<HeatPumpSource> _source = new DomainProperty<HeatPumpSource>("Source", false, HeatPumpSource.Ground);

		private readonly DomainProperty<bool> _compliesToMinimumCop = new DomainProperty<bool>("CompliesToMinimumCop", false, false);

		private readonly DomainProperty<bool> _hasMinimumAirFlow = new DomainProperty<bool>("HasMinimumAirFlow", false, false);

		private readonly DomainProperty<AirFlowRateInDeciMeter3PerSecond> _minimumAirFlow = new DomainProperty<AirFlowRateInDeciMeter3PerSecond>("MinimumAirFlow", false, (AirFlowRateInDeciMeter3PerSecond)0.0);

        private readonly DomainProperty<BoosterHeatPumpSource> _boosterHeatPumpSource = new DomainProperty<BoosterHeatPumpSource>("BoosterHeatPumpSource", false, BoosterHeatPumpSource.HeatingSystem24Degrees);

		private readonly DomainProperty<EnergyInMegaJoule> _boosterHeatPumpAuxiliaryEnergyUse = new DomainProperty<EnergyInMegaJoule>("BoosterHeatPumpAuxiliaryEnergyUse", false, (EnergyInMegaJoule)0.0);

		/// <summary>
		/// Room heating gets the whole energy share (1.0) and DHW gets none (0.0) until the user
		/// sets them.
		/// </summary>
		private readonly DomainProperty<Fraction> _energyFractionRoomHeating = new DomainProperty<Fraction>("EnergyFractionRoomHeating", false, (Fraction)1.0);

		private readonly DomainProperty<Fraction> _energyFractionDhw = new DomainProperty<Fraction>("EnergyFractionDhw", false, (Fraction)0.0);

		public HeatPumpData(GeneratorDataBase generatorData)
		{
			_generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
		}
		/// <summary>
		/// When the property is not relevant, the getter returns ElectricalHeatPump and ignores the
		/// stored value. This happens when the generator is a DHW heat pump boiler or has no heat
		/// pump. The stored value is kept, so it returns if the property becomes relevant again.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas | CalculationModuleType.HeaterFormulas)]
		public virtual HeatPumpType HeatPumpType
		{
			get { return IsRelevant("HeatPumpType") ? _heatPumpType.Value : HeatPumpType.ElectricalHeatPump; }
			set { _heatPumpType.Value = value; }
		}
		/// <summary>
		/// Reads false unless reheating is relevant, which needs a combined individual heat pump.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool HasReheating
		{
			get { return IsRelevant("HasReheating") && _hasReheating.Value; }
			set { _hasReheating.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual HeatPumpReheatingType ReheatingType
		{
			get { return _reheatingType.Value; }
			set { _reheatingType.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas | CalculationModuleType.HeaterFormulas)]
		public virtual HeatPumpSource Source
		{
			get { return _source.Value; }
			set { _source.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool CompliesToMinimumCop
		{
			get { return _compliesToMinimumCop.Value; }
			set { _compliesToMinimumCop.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool HasMinimumAirFlow
		{
			get { return _hasMinimumAirFlow.Value; }
			set { _hasMinimumAirFlow.Value = value; }
		}
		/// <summary>
		/// Reads 0.0 unless HasMinimumAirFlow is both relevant and true, so a leftover stored flow
		/// never reaches the calculations.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual AirFlowRateInDeciMeter3PerSecond MinimumAirFlow
		{
			get { return IsRelevant("MinimumAirFlow") ? _minimumAirFlow.Value : (AirFlowRateInDeciMeter3PerSecond)0.0; }
			set { _minimumAirFlow.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual BoosterHeatPumpSource BoosterHeatPumpSource
		{
			get { return _boosterHeatPumpSource.Value; }
			set { _boosterHeatPumpSource.Value = value; }
		}

		public virtual EnergyInMegaJoule BoosterHeatPumpAuxiliaryEnergyUse
		{
			get { return _boosterHeatPumpAuxiliaryEnergyUse.Value; }
			set { _boosterHeatPumpAuxiliaryEnergyUse.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual Fraction EnergyFractionRoomHeating
		{
			get { return _energyFractionRoomHeating.Value; }
			set { _energyFractionRoomHeating.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual Fraction EnergyFractionDhw
		{
			get { return _energyFractionDhw.Value; }
			set { _energyFractionDhw.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas | CalculationModuleType.HeaterFormulas)]
		[Persistence(false)]
		public virtual GeneratorDataBase GeneratorData
		{
			get { return _generatorData.Value; }
			set { _generatorData.Value = value; }
		}
		/// <summary>
		/// Derived from the HeatPumpType getter, not from the stored field. A DHW heat pump boiler,
		/// whose type is not relevant, therefore always yields Electricity.
		/// </summary>
		public virtual EnergyCarrier EnergyCarrier
		{
			get
			{
                switch (HeatPumpType) 
				{
					case HeatPumpType.GasHeatPump:
					case HeatPumpType.GasAbsorptionHeatPump:
						return EnergyCarrier.Gas;
					case HeatPumpType.ElectricalHeatPump:
						return EnergyCarrier.Electricity;
					default:
						throw CreateValueNotHandledException(HeatPumpType);
				}
			}
		}

        /// <summary>
        /// True in two cases. The first is an individual DHW heat pump boiler, meaning a DHW heat
        /// pump boiler that is not a booster. The second is a relevant Source of ReturnAir.
        /// Example: a ground-source heat pump that is not a DHW boiler yields false.
        /// </summary>
        public virtual bool UsesVentilationExhaustAir
        {
            get
            {
                var isIndividualDhwHeatPumpBoilerOnWheels = GeneratorData.Generator.IsDhwHeatPumpBoiler && !GeneratorData.Generator.IsDhwBoosterHeatPumpBoiler;
                var usesPassingAir = false;
                // Source has no case of its own in IsRelevant, so this is the heat pump check plus
                // the base rules.
                if (IsRelevant("Source"))
                {
                    switch (Source)
                    {
                        case HeatPumpSource.Ground:
                        case HeatPumpSource.GroundWater:
                        case HeatPumpSource.OutsideAir:
                        case HeatPumpSource.SurfaceWater:
                            break;
                        case HeatPumpSource.ReturnAir:
                            usesPassingAir = true;
                            break;
                        default:
                            throw CreateValueNotHandledException(Source);
                    }
                }
                return isIndividualDhwHeatPumpBoilerOnWheels || usesPassingAir;
            }
        }
		/// <summary>
		/// Returns false when reheating is not relevant. With reheating relevant but switched off,
		/// it returns true. With reheating on, only InternalBoiler counts as complete.
		/// </summary>
		public virtual bool IsIndividualCompleteWithIntegratedBoiler
		{
			get
			{
				if (IsRelevant("HasReheating"))
				{
					if (HasReheating)
					{
						switch (ReheatingType)
						{
							case HeatPumpReheatingType.InternalBoiler:
								return true;
							case HeatPumpReheatingType.InternalElectrical:
							case HeatPumpReheatingType.ExternalBoilerSerial:
							case HeatPumpReheatingType.ExternalBoilerParallel:
								return false;
							default:
								throw CreateValueNotHandledException(ReheatingType);
						}
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// True only for a combined individual heat pump with reheating switched on and an external
		/// boiler, serial or parallel.
		/// </summary>
		public virtual bool IsIndividualAssembled
		{
			get
			{
				if (IsRelevant("HasReheating"))
				{
					if (HasReheating)
					{
                        switch (ReheatingType) 
						{
							case HeatPumpReheatingType.ExternalBoilerSerial:
							case HeatPumpReheatingType.ExternalBoilerParallel:
								return true;
							case HeatPumpReheatingType.InternalBoiler:
							case HeatPumpReheatingType.InternalElectrical:
								return false;
							default:
								throw CreateValueNotHandledException(ReheatingType);
						}
					}
					return false;
				}
				return false;
			}
		}

		/// <summary>
		/// Outside air and return air count as air sources. When Source is not relevant, the result
		/// is false.
		/// </summary>
		public virtual bool IsAirWaterHeatPump
		{
			get
			{
				if (IsRelevant("Source"))
				{
					switch (Source)
					{
						case HeatPumpSource.Ground:
						case HeatPumpSource.GroundWater:
						case HeatPumpSource.SurfaceWater:
							return false;
						case HeatPumpSource.OutsideAir:
						case HeatPumpSource.ReturnAir:
							return true;
						default:
							throw CreateValueNotHandledException(Source);
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Some cases recurse through other members. MinimumAirFlow needs HasMinimumAirFlow, which
		/// calls UsesVentilationExhaustAir, which checks Source. ReheatingType and
		/// IsIndividualAssembled go through HasReheating. A new case must not create a cycle back
		/// to itself.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			if (!GeneratorData.HasHeatPump)
				return false;

			switch (propertyName)
			{
				case "HeatPumpType":
                    return !GeneratorData.Generator.IsDhwHeatPumpBoiler;
				case "CompliesToMinimumCop":
                    return !GeneratorData.Generator.IsDhwOnlyHeatPumpCollectiveIndirect && !GeneratorData.Generator.IsDhwBoosterHeatPumpBoiler;
				case "HasMinimumAirFlow":
					return GeneratorData.Generator.IsDhwHeatPumpIndividual && UsesVentilationExhaustAir;
                case "MinimumAirFlow":
                    // Requires the flag to be both relevant and switched on. A stored true under
                    // an irrelevant flag does not count.
                    return IsRelevant("HasMinimumAirFlow") && HasMinimumAirFlow;
                case "BoosterHeatPumpSource":
                    return GeneratorData.Generator.IsDhwBoosterHeatPumpBoiler;
				case "BoosterHeatPumpAuxiliaryEnergyUse":
					// Auxiliary energy is asked for only when the booster boiler has a
					// user-defined efficiency.
					return GeneratorData.Generator.IsDhwBoosterHeatPumpBoiler && GeneratorData.Generator.Power.HasUserDefinedEfficiency;
				case "HasReheating":
					return GeneratorData.Generator.IsCombiHeatPumpIndividual;
				case "ReheatingType":
                    return IsRelevant("HasReheating") && HasReheating;
				case "EnergyFractionDhw":
					// Relevant for assembled systems with an external boiler, or for the booster
					// boiler that serves heating and building cooling.
					return IsIndividualAssembled || GeneratorData.Generator.IsDhwBoosterHeatPumpBoilerHeatingSystemAndBuildingCooling;
				default:
					return base.IsRelevant(propertyName);
			}
		}
		/// <summary>
		/// Relevance per calculation module, as opposed to the general IsRelevant above.
		/// </summary>
		protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
		{
			switch (propertyName)
			{
				case "Source":
					// Because && binds tighter than ||, each module check pairs with its own
					// generator conditions. Under GasHeatingAndDhwFormulas, Source counts for a
					// room heating heat pump or for a DHW-only collective indirect heat pump.
					// Under HeaterFormulas, it counts only for a room heating heat pump with
					// part-load efficiency.
					return CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.GasHeatingAndDhwFormulas) && (GeneratorData.Generator.IsRoomHeatingHeatPump || (GeneratorData.Generator.IsOnlyDomesticHotWaterDevice && GeneratorData.Generator.IsDhwHeatPumpCollectiveIndirect))
					       || CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.HeaterFormulas) &&
					       GeneratorData.Generator.Power.GetHasPartLoadEfficiency(modules) && GeneratorData.Generator.IsRoomHeatingHeatPump;
				case "EnergyFractionRoomHeating":
					// Only room heating devices with a user-defined efficiency for the given
					// modules expose this fraction; all other devices get false.
					if (GeneratorData.Generator.IsRoomHeatingDevice)
					{
						return GeneratorData.Generator.Power.GetHasUserDefinedEfficiency(modules);
					}
					return false;
				default:
					return base.IsRelevantForModule(modules, exposedTypes, propertyName);
			}
		}

        /// <summary>
        /// A null argument is unequal; the same instance is equal without any comparison.
        /// </summary>
        public virtual bool Equals(HeatPumpData other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return HasEqualProperties(other);
        }

        /// <summary>
        /// Compares six properties: HeatPumpType, CompliesToMinimumCop, ReheatingType, Source,
        /// HasMinimumAirFlow and MinimumAirFlow. Each is compared only if it is relevant on this
        /// instance, and the relevance of the other instance is never checked. Other settings, such
        /// as the energy fractions, do not affect the result.
        /// </summary>
        private bool HasEqualProperties(HeatPumpData other)
        {
            if (!IsRelevant("HeatPumpType") || HeatPumpType == other.HeatPumpType)
            {
                if (!IsRelevant("CompliesToMinimumCop") || CompliesToMinimumCop == other.CompliesToMinimumCop)
                {
                    if (!IsRelevant("ReheatingType") || ReheatingType == other.ReheatingType)
                    {
                        if (!IsRelevant("Source") || Source == other.Source)
                        {
                            if (!IsRelevant("HasMinimumAirFlow") || HasMinimumAirFlow == other.HasMinimumAirFlow)
                            {
                                // Airflows are equal within 0.001. For example, 5.0 against 5.0004
                                // matches, but 5.0 against 5.002 does not.
                                if (!IsRelevant("MinimumAirFlow") || Math.Abs((double)MinimumAirFlow - (double)other.MinimumAirFlow) < 0.001)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Only ReheatingType can be invalid. It is invalid when the system counts as assembled or
        /// as complete with an integrated boiler; every other name is valid.
        /// </summary>
        public virtual bool IsValid(string propertyName)
        {
            return propertyName != "ReheatingType" || !(IsIndividualAssembled || IsIndividualCompleteWithIntegratedBoiler);
        }
	}
}
