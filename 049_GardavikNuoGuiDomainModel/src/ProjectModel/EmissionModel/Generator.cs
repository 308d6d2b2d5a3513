/*
 * Models one heating, cooling, hot-water or combined generator as a domain object whose state
 * lives in DomainProperty fields, one per exposed property. The Type value selects which of four
 * per-type data objects (HeatGeneratorData, ColdGeneratorData, DomesticHotWaterGeneratorData,
 * CombiHeatGeneratorData) is read. GenerationData.SystemUse further splits hot-water and combi
 * generators into individual and collective subtypes. The Is... predicates combine Type, SystemUse
 * and the selected data object's subtype. Accessors such as BoilerData, HeatPumpData or ChpData
 * return the nested record only when their predicate holds, otherwise null, and setters plus
 * DoDomainCopy keep each child's back-reference to its generator in step.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// The class-level attributes take the display name from PublicResources and mark the type for
    /// both the Th1DimsEn12831 and ThCooling calculation modules. Individual properties repeat that
    /// marking or narrow it, as DomesticHotWaterGeneratorData does.
    /// </summary>
    [Serializable]
    [TypeName(Name = nameof(PublicResources.Generator), ResourceType = typeof(PublicResources))]
    [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831 | CalculationModuleType.ThCooling)]
    public class Generator : Components.NamedDomainObject, IUniqueObject
    {
        /// <summary>
        /// _cost is built at field initialisation from only a name and a flag, with no initial
        /// value passed. The child data properties created in the constructor do get an initial
        /// value.
        /// </summary>
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.GeneratorCost> _cost = new DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.GeneratorCost>("Cost", true);

        public virtual Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.GeneratorCost Cost
        {
            get { return _cost.Value; }
            set { _cost.Value = value; }
        }

        /// <summary>
        /// The wrappers are readonly, so each instance keeps the same DomainProperty objects and
        /// only their Value changes. _objectId, _generationData, _power and the four child data
        /// properties are assigned in the constructor because their initial values need a fresh
        /// Guid, the constructor argument or this.
        /// </summary>
        private readonly DomainProperty<Guid> _objectId;
        /// <summary>
        /// Location starts as InsideBuilding. IsInsideEpgCalculation only becomes true once it is
        /// set to InsideZone.
        /// </summary>
        private readonly DomainProperty<GeneratorLocation> _location = new DomainProperty<GeneratorLocation>(
            nameof(Location), false, GeneratorLocation.InsideBuilding);

        private readonly DomainProperty<GenerationData> _generationData;
        /// <summary>
        /// Type starts as HeatGenerator, so a freshly built generator reports
        /// IsOnlyRoomHeatingDevice and IsRoomHeatingDevice as true until Type is changed.
        /// </summary>
        private readonly DomainProperty<GeneratorType> _type = new DomainProperty<GeneratorType>(nameof(Type),
            false, GeneratorType.HeatGenerator);
        private readonly DomainProperty<ColdGeneratorData> _coldGeneratorData;
        private readonly DomainProperty<CombiHeatGeneratorData> _combiHeatGeneratorData;
        private readonly DomainProperty<DomesticHotWaterGeneratorData> _domesticHotWaterGeneratorData;
        private readonly DomainProperty<HeatGeneratorData> _heatGeneratorData;
        private readonly DomainProperty<GeneratorPower> _power;

        /// <summary>
        /// Passes a null GenerationData. Any member that dereferences GenerationData.SystemUse,
        /// such as IsDhwBiomassDevice or the subtype text of a hot-water or combi generator, needs
        /// GenerationData assigned first.
        /// </summary>
        public Generator()
            : this(null)
        {
        }

        /// <summary>
        /// Every generator gets a fresh Guid and one instance of each child data object, whatever
        /// its Type. Type only decides which of them the predicates and accessors read. generation
        /// may be null and is stored as given.
        /// </summary>
        public Generator(GenerationData generation)
        {
            _objectId = new DomainProperty<Guid>(nameof(ObjectId), false, Guid.NewGuid());
            _generationData = new DomainProperty<GenerationData>(nameof(GenerationData), false, generation);
            // The children receive this directly as their owner, whereas the property setters
            // below attach new children to ThisOrProxy.
            _power = new DomainProperty<GeneratorPower>(nameof(Power), true, new GeneratorPower(this));
            _heatGeneratorData = new DomainProperty<HeatGeneratorData>(nameof(HeatGeneratorData), true, new HeatGeneratorData(this));
            _coldGeneratorData = new DomainProperty<ColdGeneratorData>(nameof(ColdGeneratorData), true, new ColdGeneratorData(this));
            _domesticHotWaterGeneratorData = new DomainProperty<DomesticHotWaterGeneratorData>(
                nameof(DomesticHotWaterGeneratorData), true, new DomesticHotWaterGeneratorData(this));
            _combiHeatGeneratorData = new DomainProperty<CombiHeatGeneratorData>(nameof(CombiHeatGeneratorData), true,
                new CombiHeatGeneratorData(this));
        }

        /// <summary>
        /// The Guid from the constructor is only a starting value. The setter can overwrite it, for
        /// example when an object is restored.
        /// </summary>
        public virtual Guid ObjectId
        {
            get => _objectId.Value;
            set => _objectId.Value = value;
        }

        /// <summary>
        /// Marked for both modules. IsRelevant reports it relevant only when Type is
        /// CombiHeatGenerator.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831 | CalculationModuleType.ThCooling)]
        public virtual CombiHeatGeneratorData CombiHeatGeneratorData
        {
            get => _combiHeatGeneratorData.Value;
            set
            {
                // The setter keeps the two-way link consistent. If the value really changes, the
                // old child is detached by nulling its Generator, the new value is stored, and the
                // new child is pointed back at this generator. Assigning the instance already held
                // does nothing, and assigning null only detaches the old child.
                CombiHeatGeneratorData oldDevice = _combiHeatGeneratorData.Value;
                if (oldDevice != value)
                {
                    if (oldDevice != null)
                    {
                        oldDevice.Generator = null;
                    }

                    _combiHeatGeneratorData.Value = value;
                    // The owner is written only when the new child does not already point at this
                    // instance, which avoids a redundant assignment.
                    if (value != null && value.Generator != this)
                    {
                        // The back-reference is ThisOrProxy cast to Generator, not this.
                        value.Generator = (Generator)ThisOrProxy;
                    }
                }
            }
        }

        public virtual GenerationData GenerationData
        {
            get => _generationData.Value;
            set => _generationData.Value = value;
        }

        public virtual GeneratorType Type
        {
            get => _type.Value;
            set => _type.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831 | CalculationModuleType.ThCooling)]
        public virtual HeatGeneratorData HeatGeneratorData
        {
            get => _heatGeneratorData.Value;
            set
            {
                // Uses the same detach, store and attach sequence as CombiHeatGeneratorData.
                // IsRelevant ties this property to IsOnlyRoomHeatingDevice.
                HeatGeneratorData oldDevice = _heatGeneratorData.Value;
                if (oldDevice != value)
                {
                    if (oldDevice != null)
                    {
                        oldDevice.Generator = null;
                    }

                    _heatGeneratorData.Value = value;
                    if (value != null && value.Generator != this)
                    {
                        value.Generator = (Generator)ThisOrProxy;
                    }
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831 | CalculationModuleType.ThCooling)]
        public virtual ColdGeneratorData ColdGeneratorData
        {
            get => _coldGeneratorData.Value;
            set
            {
                // Uses the same detach, store and attach sequence. This is the only child that
                // IsCoolingDevice generators read.
                ColdGeneratorData oldDevice = _coldGeneratorData.Value;
                if (oldDevice != value)
                {
                    if (oldDevice != null)
                    {
                        oldDevice.Generator = null;
                    }

                    _coldGeneratorData.Value = value;
                    if (value != null && value.Generator != this)
                    {
                        value.Generator = (Generator)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Marked for Th1DimsEn12831 only, unlike the other child data properties, which also carry
        /// ThCooling.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831)]
        public virtual DomesticHotWaterGeneratorData DomesticHotWaterGeneratorData
        {
            get => _domesticHotWaterGeneratorData.Value;
            set
            {
                // Uses the same detach, store and attach sequence as the other child setters.
                DomesticHotWaterGeneratorData oldDevice = _domesticHotWaterGeneratorData.Value;
                if (oldDevice != value)
                {
                    if (oldDevice != null)
                    {
                        oldDevice.Generator = null;
                    }

                    _domesticHotWaterGeneratorData.Value = value;
                    if (value != null && value.Generator != this)
                    {
                        value.Generator = (Generator)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Power carries no CalculationModuleUsage attribute but follows the same owner-linking
        /// setter. IsRelevant hides it for hot-water heat exchangers.
        /// </summary>
        public virtual GeneratorPower Power
        {
            get => _power.Value;
            set
            {
                GeneratorPower oldDevice = _power.Value;
                if (oldDevice != value)
                {
                    if (oldDevice != null)
                    {
                        oldDevice.Generator = null;
                    }

                    _power.Value = value;
                    if (value != null && value.Generator != this)
                    {
                        value.Generator = (Generator)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// The attribute marks Location for both modules. IsRelevantForModule overrides that with
        /// Type-dependent rules.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Th1DimsEn12831 | CalculationModuleType.ThCooling)]
        public virtual GeneratorLocation Location
        {
            get => _location.Value;
            set => _location.Value = value;
        }

        /// <summary>
        /// A combi generator counts as both a room-heating and a hot-water device, and the Only
        /// variants exclude it. Example: Type = CombiHeatGenerator gives IsCombiDevice,
        /// IsRoomHeatingDevice and IsDomesticHotWaterDevice true, and both Only predicates false.
        /// </summary>
        public virtual bool IsCombiDevice => Type == GeneratorType.CombiHeatGenerator;

        public virtual bool IsOnlyRoomHeatingDevice => Type == GeneratorType.HeatGenerator;

        public virtual bool IsOnlyDomesticHotWaterDevice => Type == GeneratorType.DomesticHotWaterGenerator;

        public virtual bool IsRoomHeatingDevice => IsOnlyRoomHeatingDevice || IsCombiDevice;

        public virtual bool IsDomesticHotWaterDevice => IsOnlyDomesticHotWaterDevice || IsCombiDevice;

        /// <summary>
        /// True only for ColdGenerator. No other Type sets it, so the chiller and external cold
        /// source predicates are false for every heating type.
        /// </summary>
        public virtual bool IsCoolingDevice => Type == GeneratorType.ColdGenerator;

        /// <summary>
        /// True if any of the three solar tests holds.
        /// </summary>
        public virtual bool IsSolarGenerator => IsRoomHeatingSolarGenerator || IsDhwSolarGeneratorIndividual || IsDhwSolarGeneratorCollective;

        /// <summary>
        /// A room-only heater is tested by HeatGeneratorData.Subtype alone and never reads
        /// GenerationData. A combi device reads the individual or collective subtype chosen by
        /// SystemUse. The Type test comes first in each branch, so the &amp;&amp; short-circuits
        /// before another type's data object is read.
        /// </summary>
        protected virtual bool IsRoomHeatingSolarGenerator => (IsOnlyRoomHeatingDevice &&
                                             HeatGeneratorData.Subtype == HeatGeneratorType.SolarEnergySystem) ||
                                            (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                                                && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.SolarCombiSystem) ||
                                            (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Collective
                                             && CombiHeatGeneratorData.SubtypeCollective == CombiHeatGeneratorTypeCollective.SolarSystem);

        /// <summary>
        /// Both branches require SystemUse Individual. A combi SolarCombiSystem therefore satisfies
        /// this as well as IsRoomHeatingSolarGenerator.
        /// </summary>
        protected virtual bool IsDhwSolarGeneratorIndividual => (IsOnlyDomesticHotWaterDevice &&
                                                                GenerationData.SystemUse ==
                                                                SystemIntegrationType.Individual &&
                                                                DomesticHotWaterGeneratorData.SubtypeIndividual ==
                                                                DomesticHotWaterGeneratorTypeIndividual.SolarBoiler) ||
                                                               (IsCombiDevice &&
                                                                GenerationData.SystemUse ==
                                                                SystemIntegrationType.Individual &&
                                                                CombiHeatGeneratorData.SubtypeIndividual ==
                                                                CombiHeatGeneratorTypeIndividual.SolarCombiSystem);

        /// <summary>
        /// This is the collective counterpart. A combi SolarSystem under SystemUse Collective also
        /// satisfies the room-heating solar test.
        /// </summary>
        public virtual bool IsDhwSolarGeneratorCollective => (IsOnlyDomesticHotWaterDevice &&
                                                               GenerationData.SystemUse ==
                                                               SystemIntegrationType.Collective &&
                                                               DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                               DomesticHotWaterGeneratorTypeCollective.SolarSystem) ||
                                                              (IsCombiDevice &&
                                                               GenerationData.SystemUse ==
                                                               SystemIntegrationType.Collective &&
                                                               CombiHeatGeneratorData.SubtypeCollective ==
                                                               CombiHeatGeneratorTypeCollective.SolarSystem);

        /// <summary>
        /// Returns null unless IsSolarGenerator. Otherwise it takes SolarEnergySystemData from the
        /// data object matching Type. Example: a combi generator with SystemUse Collective and
        /// SubtypeCollective SolarSystem passes IsSolarGenerator and returns
        /// CombiHeatGeneratorData.SolarEnergySystemData.
        /// </summary>
        public virtual SolarBoilerData SolarBoilerData
        {
            get
            {
                SolarBoilerData solarBoilerData = null;
                if (IsSolarGenerator)
                {
                    if (IsOnlyRoomHeatingDevice)
                    {
                        solarBoilerData = HeatGeneratorData.SolarEnergySystemData;
                    }
                    else if (IsOnlyDomesticHotWaterDevice)
                    {
                        solarBoilerData = DomesticHotWaterGeneratorData.SolarEnergySystemData;
                    }
                    else if (IsCombiDevice)
                    {
                        solarBoilerData = CombiHeatGeneratorData.SolarEnergySystemData;
                    }
                }

                return solarBoilerData;
            }
        }

        /// <summary>
        /// Combines room-heating heat pumps, individual hot-water heat pumps (boiler and booster
        /// variants, plus combi heat pumps) and collective indirect hot-water heat pumps.
        /// </summary>
        public virtual bool IsHeatPump
        {
            get
            {
                return IsRoomHeatingHeatPump ||
                       IsDhwHeatPumpIndividual ||
                       IsDhwHeatPumpCollectiveIndirect;
            }
        }

        /// <summary>
        /// Heat-pump subtypes differ per Type: HeatPump for room-only heaters, CombiHeatPump for
        /// individual combis and HeatPump for collective combis.
        /// </summary>
        public virtual bool IsRoomHeatingHeatPump => (IsOnlyRoomHeatingDevice &&
                                                      HeatGeneratorData.Subtype == HeatGeneratorType.HeatPump) ||
                                                     (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                                                      && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.CombiHeatPump) ||
                                                     (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Collective
                                                      && CombiHeatGeneratorData.SubtypeCollective == CombiHeatGeneratorTypeCollective.HeatPump);

        /// <summary>
        /// Accepts both the HeatPump and BoosterHeatPump individual subtypes. Every generator that
        /// satisfies IsDhwBoosterHeatPumpBoiler therefore also satisfies this predicate.
        /// </summary>
        public virtual bool IsDhwHeatPumpBoiler => (IsOnlyDomesticHotWaterDevice &&
                                                    GenerationData.SystemUse == SystemIntegrationType.Individual &&
                                                   (DomesticHotWaterGeneratorData.SubtypeIndividual ==
                                                    DomesticHotWaterGeneratorTypeIndividual.HeatPump ||
                                                    DomesticHotWaterGeneratorData.SubtypeIndividual ==
                                                    DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump));

        public virtual bool IsDhwBoosterHeatPumpBoiler => (IsOnlyDomesticHotWaterDevice &&
                                                           GenerationData.SystemUse == SystemIntegrationType.Individual &&
                                                           DomesticHotWaterGeneratorData.SubtypeIndividual == 
                                                           DomesticHotWaterGeneratorTypeIndividual.BoosterHeatPump);
        /// <summary>
        /// HeatPumpData.BoosterHeatPumpSource is read only after the booster test passes, because
        /// &amp;&amp; stops on a false left side.
        /// </summary>
        public virtual bool IsDhwBoosterHeatPumpBoilerHeatingSystemAndBuildingCooling => 
            IsDhwBoosterHeatPumpBoiler && (DomesticHotWaterGeneratorData.HeatPumpData.BoosterHeatPumpSource == BoosterHeatPumpSource.HeatingSystemAndBuildingCooling);


        /// <summary>
        /// Both branches require SystemUse Individual. In the combi branch IsBoiler is evaluated
        /// before BoilerData, so BoilerData.IsBiomassDevice is only read when BoilerData has a
        /// matching branch. For an individual combi that means SubtypeIndividual GasCombiBoiler,
        /// which makes IsRoomHeatingBoiler true and BoilerData return
        /// CombiHeatGeneratorData.BoilerData.
        /// </summary>
        public virtual bool IsDhwBiomassDevice => GenerationData.SystemUse == SystemIntegrationType.Individual &&
            ((IsOnlyDomesticHotWaterDevice &&
                                              DomesticHotWaterGeneratorData.SubtypeIndividual ==
                                              DomesticHotWaterGeneratorTypeIndividual.BiomassDevice) ||
                                             (IsCombiDevice && IsBoiler && BoilerData.IsBiomassDevice));

        /// <summary>
        /// This is the individual combi heat pump. It feeds both IsDhwHeatPumpIndividual and,
        /// through IsRoomHeatingHeatPump's matching branch, the room-heating side.
        /// </summary>
        public virtual bool IsCombiHeatPumpIndividual => IsCombiDevice && GenerationData.SystemUse == 
            SystemIntegrationType.Individual &&
                                                         CombiHeatGeneratorData.SubtypeIndividual ==
                                                         CombiHeatGeneratorTypeIndividual.CombiHeatPump;

        /// <summary>
        /// Covers hot-water heat pumps under SystemUse Individual, whether hot-water-only or combi.
        /// </summary>
        public virtual bool IsDhwHeatPumpIndividual => IsDhwHeatPumpBoiler || IsCombiHeatPumpIndividual;

        /// <summary>
        /// Covers a hot-water-only generator with SystemUse Collective and SubtypeCollective
        /// HeatPump.
        /// </summary>
        public virtual bool IsDhwOnlyHeatPumpCollectiveIndirect => (IsOnlyDomesticHotWaterDevice &&
                                                                    GenerationData.SystemUse ==
                                                                    SystemIntegrationType.Collective &&
                                                                    DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                                    DomesticHotWaterGeneratorTypeCollective.HeatPump);

        /// <summary>
        /// Adds the combi case, SystemUse Collective with SubtypeCollective HeatPump. That case
        /// also satisfies IsRoomHeatingHeatPump.
        /// </summary>
        public virtual bool IsDhwHeatPumpCollectiveIndirect => (IsDhwOnlyHeatPumpCollectiveIndirect ||
                                                                (IsCombiDevice &&
                                                                GenerationData.SystemUse ==
                                                                 SystemIntegrationType.Collective &&
                                                                 CombiHeatGeneratorData.SubtypeCollective ==
                                                                 CombiHeatGeneratorTypeCollective.HeatPump));

        /// <summary>
        /// Returns null unless IsHeatPump, then reads HeatPumpData from the data object matching
        /// Type. Example: a hot-water-only generator with SystemUse Individual and
        /// SubtypeIndividual BoosterHeatPump passes IsDhwHeatPumpBoiler, hence IsHeatPump, and
        /// returns DomesticHotWaterGeneratorData.HeatPumpData.
        /// </summary>
        public virtual HeatPumpData HeatPumpData
        {
            get
            {
                HeatPumpData heatPumpData = null;
                if (IsHeatPump)
                {
                    if (IsOnlyRoomHeatingDevice)
                    {
                        heatPumpData = HeatGeneratorData.HeatPumpData;
                    }
                    else if (IsOnlyDomesticHotWaterDevice)
                    {
                        heatPumpData = DomesticHotWaterGeneratorData.HeatPumpData;
                    }
                    else if (IsCombiDevice)
                    {
                        heatPumpData = CombiHeatGeneratorData.HeatPumpData;
                    }
                }

                return heatPumpData;
            }
        }

        /// <summary>
        /// The boiler subtypes are Boiler for room-only heaters, GasCombiBoiler for individual
        /// combis and GasBoiler for collective combis.
        /// </summary>
        public virtual bool IsRoomHeatingBoiler => (IsOnlyRoomHeatingDevice &&
                                                    HeatGeneratorData.Subtype == HeatGeneratorType.Boiler) ||
                                                   (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                                                    && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.GasCombiBoiler) ||
                                                   (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Collective
                                                    && CombiHeatGeneratorData.SubtypeCollective == CombiHeatGeneratorTypeCollective.GasBoiler);

        /// <summary>
        /// Room-heating boilers are checked first, then collective indirect hot-water gas boilers.
        /// For a combi with SystemUse Collective and SubtypeCollective GasBoiler both tests hold,
        /// so the first branch answers. A hot-water-only individual gas boiler gets null here, and
        /// its data comes from DhwGasBoilerDataIndividual.
        /// </summary>
        public virtual BoilerData BoilerData
        {
            get
            {
                BoilerData boilerData = null;
                if (IsRoomHeatingBoiler)
                {
                    if (IsOnlyRoomHeatingDevice)
                    {
                        boilerData = HeatGeneratorData.BoilerData;
                    }
                    else if (IsCombiDevice)
                    {
                        boilerData = CombiHeatGeneratorData.BoilerData;
                    }
                }
                else if (IsDhwGasBoilerCollectiveIndirect)
                {
                    if (IsOnlyDomesticHotWaterDevice)
                    {
                        boilerData = DomesticHotWaterGeneratorData.BoilerData;
                    }
                    else if (IsCombiDevice)
                    {
                        boilerData = CombiHeatGeneratorData.BoilerData;
                    }
                }

                return boilerData;
            }
        }

        /// <summary>
        /// A hot-water-only generator with SystemUse Collective and SubtypeCollective Boiler
        /// satisfies this and IsDhwBoilerCollectiveDirect. For that generator both BoilerData and
        /// DhwGasBoilerCollectiveDirectData return data.
        /// </summary>
        protected virtual bool IsDhwGasBoilerCollectiveIndirect => (IsOnlyDomesticHotWaterDevice &&
                                                                    GenerationData.SystemUse ==
                                                                    SystemIntegrationType.Collective &&
                                                                    DomesticHotWaterGeneratorData
                                                                        .SubtypeCollective ==
                                                                    DomesticHotWaterGeneratorTypeCollective.Boiler)
                                  ||
                                  (IsCombiDevice && GenerationData.SystemUse ==
                                   SystemIntegrationType.Collective
                                   && CombiHeatGeneratorData.SubtypeCollective ==
                                   CombiHeatGeneratorTypeCollective.GasBoiler);

        /// <summary>
        /// The hot-water-only branch also accepts the BiomassDevice subtype. Such a generator
        /// therefore counts as IsBoiler, and DhwGasBoilerDataIndividual returns its
        /// DhwGasBoilerData.
        /// </summary>
        public virtual bool IsDhwGasBoilerIndividual =>
            (IsOnlyDomesticHotWaterDevice && GenerationData.SystemUse ==
            SystemIntegrationType.Individual
                && (DomesticHotWaterGeneratorData.SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.GasBoiler ||
                    DomesticHotWaterGeneratorData.SubtypeIndividual == DomesticHotWaterGeneratorTypeIndividual.BiomassDevice))
            || (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.GasCombiBoiler);

        /// <summary>
        /// Returns null unless IsDhwGasBoilerIndividual holds. It then reads DhwGasBoilerData from
        /// the hot-water data for hot-water-only generators and from the combi data for combis.
        /// </summary>
        public virtual DhwGasBoilerData DhwGasBoilerDataIndividual
        {
            get
            {
                DhwGasBoilerData dhwGasBoilerData = null;

                if (IsDhwGasBoilerIndividual)
                {
                    if (IsOnlyDomesticHotWaterDevice)
                    {
                        dhwGasBoilerData = DomesticHotWaterGeneratorData.DhwGasBoilerData;
                    }
                    else if (IsCombiDevice)
                    {
                        dhwGasBoilerData = CombiHeatGeneratorData.DhwGasBoilerData;
                    }
                }

                return dhwGasBoilerData;
            }
        }

        /// <summary>
        /// Combines room-heating boilers, individual hot-water gas or biomass boilers and
        /// collective indirect hot-water gas boilers. Collective direct boilers are not included.
        /// </summary>
        public virtual bool IsBoiler => IsRoomHeatingBoiler || IsDhwGasBoilerIndividual || IsDhwGasBoilerCollectiveIndirect;

        /// <summary>
        /// True if any of the three combined heat and power tests holds.
        /// </summary>
        public virtual bool IsChpGenerator => IsRoomHeatingChpGenerator || IsDhwChpGeneratorIndividual ||
                                              IsDhwChpGeneratorCollectiveIndirect;

        /// <summary>
        /// Uses CombinedHeatPower as the subtype for every Type and SystemUse branch.
        /// </summary>
        protected virtual bool IsRoomHeatingChpGenerator => (IsOnlyRoomHeatingDevice &&
                                                             HeatGeneratorData.Subtype ==
                                                             HeatGeneratorType.CombinedHeatPower) ||
                                                            (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                                                             && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.CombinedHeatPower) ||
                                                            (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Collective
                                                             && CombiHeatGeneratorData.SubtypeCollective == CombiHeatGeneratorTypeCollective.CombinedHeatPower);

        /// <summary>
        /// A combi CombinedHeatPower under SystemUse Individual also satisfies
        /// IsRoomHeatingChpGenerator.
        /// </summary>
        protected virtual bool IsDhwChpGeneratorIndividual => (IsOnlyDomesticHotWaterDevice &&
                                                              GenerationData.SystemUse == SystemIntegrationType.Individual &&
                                                              DomesticHotWaterGeneratorData.SubtypeIndividual ==
                                                              DomesticHotWaterGeneratorTypeIndividual.CombinedHeatPower) ||
                                                             (IsCombiDevice && GenerationData.SystemUse ==
                                                              SystemIntegrationType.Individual &&
                                                              CombiHeatGeneratorData.SubtypeIndividual ==
                                                              CombiHeatGeneratorTypeIndividual.CombinedHeatPower);

        /// <summary>
        /// This is the collective counterpart of the individual test, and it too overlaps with the
        /// room-heating test for combis.
        /// </summary>
        protected virtual bool IsDhwChpGeneratorCollectiveIndirect => (IsOnlyDomesticHotWaterDevice &&
                                                              GenerationData.SystemUse ==
                                                              SystemIntegrationType.Collective &&
                                                              DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                              DomesticHotWaterGeneratorTypeCollective.CombinedHeatPower) ||
                                                             (IsCombiDevice && GenerationData.SystemUse ==
                                                              SystemIntegrationType.Collective &&
                                                              CombiHeatGeneratorData.SubtypeCollective ==
                                                              CombiHeatGeneratorTypeCollective.CombinedHeatPower);

        /// <summary>
        /// Returns null unless IsChpGenerator, then takes ChpData from the data object matching
        /// Type.
        /// </summary>
        public virtual ChpData ChpData
        {
            get
            {
                ChpData chpData = null;

                if (IsChpGenerator)
                {
                    if (IsOnlyRoomHeatingDevice)
                    {
                        chpData = HeatGeneratorData.ChpData;
                    }
                    else if (IsOnlyDomesticHotWaterDevice)
                    {
                        chpData = DomesticHotWaterGeneratorData.ChpData;
                    }
                    else if (IsCombiDevice)
                    {
                        chpData = CombiHeatGeneratorData.ChpData;
                    }
                }

                return chpData;
            }
        }

        /// <summary>
        /// Only cooling devices can be chillers, because both tests start with IsCoolingDevice.
        /// </summary>
        public virtual bool IsChiller => IsCompressionChiller || IsAbsorptionChiller;

        public virtual bool IsCompressionChiller =>
            IsCoolingDevice && ColdGeneratorData.Subtype == ColdGeneratorType.CompressionChiller;

        public virtual bool IsAbsorptionChiller =>
            IsCoolingDevice && ColdGeneratorData.Subtype == ColdGeneratorType.AbsorptionChiller;

        /// <summary>
        /// The Type == ColdGenerator test matches IsCoolingDevice.
        /// CompressionChillerData.DrivingSource is read only once the subtype is
        /// CompressionChiller.
        /// </summary>
        public virtual bool IsGasMotorDriven => (Type == GeneratorType.ColdGenerator &&
                                                 ColdGeneratorData.Subtype == ColdGeneratorType.CompressionChiller &&
                                                 ColdGeneratorData.CompressionChillerData.DrivingSource ==
                                                 DrivingSourceCompressionChiller.GasMotor);

        /// <summary>
        /// Heat exchangers exist only for hot-water-only generators with SystemUse Collective.
        /// Combi generators never match.
        /// </summary>
        public virtual bool IsDhwHeatExchanger => IsDhwHeatExchangerWithStorage || IsDhwHeatExchangerWithoutStorage;

        public virtual bool IsDhwHeatExchangerWithStorage => (IsOnlyDomesticHotWaterDevice &&
                                                              GenerationData.SystemUse ==
                                                              SystemIntegrationType.Collective &&
                                                              DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                              DomesticHotWaterGeneratorTypeCollective
                                                                  .HeatExchangerWithStorage);

        public virtual bool IsDhwHeatExchangerWithoutStorage => (IsOnlyDomesticHotWaterDevice &&
                                                                 GenerationData.SystemUse ==
                                                                 SystemIntegrationType.Collective &&
                                                                 DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                                 DomesticHotWaterGeneratorTypeCollective
                                                                     .HeatExchangerWithoutStorage);

        /// <summary>
        /// Accepts both Boiler and ElectricalBoiler as collective direct subtypes.
        /// </summary>
        public virtual bool IsDhwBoilerCollectiveDirect => (IsOnlyDomesticHotWaterDevice &&
                                                            GenerationData.SystemUse ==
                                                            SystemIntegrationType.Collective &&
                                                            (DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                             DomesticHotWaterGeneratorTypeCollective.Boiler ||
                                                             DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                             DomesticHotWaterGeneratorTypeCollective.ElectricalBoiler));

        /// <summary>
        /// Returns null unless IsDhwBoilerCollectiveDirect holds, so this data comes only from the
        /// hot-water data object, and for both Boiler and ElectricalBoiler.
        /// </summary>
        public virtual DhwGasBoilerCollectiveDirectData DhwGasBoilerCollectiveDirectData
        {
            get
            {
                DhwGasBoilerCollectiveDirectData dhwGasBoilerCollectiveDirectData = null;
                if (IsDhwBoilerCollectiveDirect)
                {
                    dhwGasBoilerCollectiveDirectData = DomesticHotWaterGeneratorData.DhwGasBoilerCollectiveDirectData;
                }
                return dhwGasBoilerCollectiveDirectData;
            }
        }

        /// <summary>
        /// A hot-water external heat source is only recognised under SystemUse Collective. There is
        /// no individual variant.
        /// </summary>
        public virtual bool IsExternalHeatSource => IsRoomHeatingExternalHeatSource || IsDhwExternalHeatSourceCollective;

        /// <summary>
        /// Uses ExternalHeatSource as the subtype for room-only heaters and for combis under either
        /// SystemUse.
        /// </summary>
        protected virtual bool IsRoomHeatingExternalHeatSource => (IsOnlyRoomHeatingDevice &&
                                                                   HeatGeneratorData.Subtype == HeatGeneratorType.ExternalHeatSource) ||
                                                                  (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Individual
                                                                   && CombiHeatGeneratorData.SubtypeIndividual == CombiHeatGeneratorTypeIndividual.ExternalHeatSource) ||
                                                                  (IsCombiDevice && GenerationData.SystemUse == SystemIntegrationType.Collective
                                                                   && CombiHeatGeneratorData.SubtypeCollective == CombiHeatGeneratorTypeCollective.ExternalHeatSource);

        protected virtual bool IsDhwExternalHeatSourceCollective => (IsOnlyDomesticHotWaterDevice &&
                                                            GenerationData.SystemUse ==
                                                            SystemIntegrationType.Collective &&
                                                            DomesticHotWaterGeneratorData.SubtypeCollective ==
                                                            DomesticHotWaterGeneratorTypeCollective
                                                                .ExternalHeatSource) ||
                                                           (IsCombiDevice && GenerationData.SystemUse ==
                                                            SystemIntegrationType.Collective &&
                                                            CombiHeatGeneratorData.SubtypeCollective ==
                                                            CombiHeatGeneratorTypeCollective
                                                                .ExternalHeatSource);

        /// <summary>
        /// Only cooling devices with ColdGeneratorData.Subtype ExternalColdSource qualify.
        /// </summary>
        public virtual bool IsExternalColdSource =>
            IsCoolingDevice && ColdGeneratorData.Subtype == ColdGeneratorType.ExternalColdSource;

        /// <summary>
        /// A generator with no GenerationData is never preferent. Otherwise the decision is
        /// delegated to GenerationData.IsPreferentGenerator(this).
        /// </summary>
        public virtual bool IsPreferentGenerator =>
            GenerationData != null && GenerationData.IsPreferentGenerator(this);

        /// <summary>
        /// Defined only for hot-water and combi generators. HeatGenerator and ColdGenerator fall to
        /// the default case and throw the exception from CreateValueNotHandledException, so callers
        /// should check IsDomesticHotWaterDevice first.
        /// </summary>
        public virtual DhwComfortClass DhwComfortClass
        {
            get
            {
                switch (Type)
                {
                    case GeneratorType.DomesticHotWaterGenerator:
                        return DomesticHotWaterGeneratorData.ComfortClass;
                    case GeneratorType.CombiHeatGenerator:
                        return CombiHeatGeneratorData.ComfortClass;
                    default:
                        throw CreateValueNotHandledException(Type);
                }
            }
        }

        public virtual bool IsInsideEpgCalculation => Location == GeneratorLocation.InsideZone;

        /// <summary>
        /// The text depends on Type, and for hot-water and combi generators also on SystemUse. See
        /// GetGeneratorSubTypeAsText.
        /// </summary>
        public virtual string SubtypeAsText => GetGeneratorSubTypeAsText();

        /// <summary>
        /// The Type enum is converted to text through ResourceEnumConverter.
        /// </summary>
        public virtual string TypeAsString => ResourceEnumConverter.ConvertToString(Type);

        /// <summary>
        /// Hides the child data objects that the current Type does not read. Example: for Type
        /// CombiHeatGenerator, CombiHeatGeneratorData is relevant, while HeatGeneratorData and
        /// DomesticHotWaterGeneratorData are not, because their Only predicates are false. Power is
        /// irrelevant only for hot-water heat exchangers, and every other name falls through to the
        /// base rule.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(ColdGeneratorData):
                    return IsCoolingDevice;
                case nameof(CombiHeatGeneratorData):
                    return IsCombiDevice;
                case nameof(DomesticHotWaterGeneratorData):
                    return IsOnlyDomesticHotWaterDevice;
                case nameof(HeatGeneratorData):
                    return IsOnlyRoomHeatingDevice;
                case nameof(Power):
                    return !IsDhwHeatExchanger;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Location has its own per-module rule. Under Th1DimsEn12831 it is relevant for every Type
        /// except ColdGenerator. Under ThCooling it is relevant only for room-heating boilers or
        /// heat pumps. Example: a ColdGenerator queried for ThCooling alone is neither, so Location
        /// is not relevant. Other properties use the base rule.
        /// </summary>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            if (propertyName == nameof(Location))
            {
                return (CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.Th1DimsEn12831)
                       && Type != GeneratorType.ColdGenerator) ||
                       ((CalculationModuleUsageAttributeHelper.IsRelevant(modules, CalculationModuleType.ThCooling)
                       && (IsRoomHeatingBoiler || IsRoomHeatingHeatPump)));
            }

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }

        /// <summary>
        /// The base copy is cast back to Generator. On a deep copy each non-null child is then
        /// pointed at the new generator, so the copy's back-references name the copy. A shallow
        /// copy is returned without that step.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            Generator generator = (Generator) base.DoDomainCopy(container, deepCopy);
            if (deepCopy)
            {
                if (generator.Power != null)
                {
                    generator.Power.Generator = generator;
                }

                if (generator.HeatGeneratorData != null)
                {
                    generator.HeatGeneratorData.Generator = generator;
                }

                if (generator.ColdGeneratorData != null)
                {
                    generator.ColdGeneratorData.Generator = generator;
                }

                if (generator.DomesticHotWaterGeneratorData != null)
                {
                    generator.DomesticHotWaterGeneratorData.Generator = generator;
                }

                if (generator.CombiHeatGeneratorData != null)
                {
                    generator.CombiHeatGeneratorData.Generator = generator;
                }
            }

            return generator;
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise equality rests on
        /// HasEqualProperties, which compares Type and the single data object that Type selects.
        /// ObjectId, Name, Location, Cost, Power and GenerationData are not compared, so two
        /// generators with different Guids but equal heat data are equal.
        /// </summary>
        public virtual bool Equals(Generator other)
        {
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

        /// <summary>
        /// Types are compared first, so differing Types short-circuit to false before any data
        /// object is touched. An unhandled Type with matching values throws rather than returning
        /// false.
        /// </summary>
        private bool HasEqualProperties(Generator other)
        {
            bool hasEqualProperties = (Type == other.Type);
            if (hasEqualProperties)
            {
                switch (Type)
                {
                    case GeneratorType.HeatGenerator:
                        hasEqualProperties = HeatGeneratorData.Equals(other.HeatGeneratorData);
                        break;
                    case GeneratorType.ColdGenerator:
                        hasEqualProperties = ColdGeneratorData.Equals(other.ColdGeneratorData);
                        break;
                    case GeneratorType.DomesticHotWaterGenerator:
                        hasEqualProperties = DomesticHotWaterGeneratorData.Equals(other.DomesticHotWaterGeneratorData);
                        break;
                    case GeneratorType.CombiHeatGenerator:
                        hasEqualProperties = CombiHeatGeneratorData.Equals(other.CombiHeatGeneratorData);
                        break;
                    default:
                        throw CreateValueNotHandledException(Type);
                }
            }

            return hasEqualProperties;
        }

        /// <summary>
        /// The carrier is delegated to the data object for the current Type. An unknown Type
        /// throws.
        /// </summary>
        public virtual EnergyCarrier GetEnergyCarrier()
        {
            // Every case either assigns energyCarrier or throws, so the variable is always
            // assigned by the time of the return.
            EnergyCarrier energyCarrier;

            switch (Type)
            {
                case GeneratorType.HeatGenerator:
                    energyCarrier = HeatGeneratorData.GetEnergyCarrier();
                    break;
                case GeneratorType.ColdGenerator:
                    energyCarrier = ColdGeneratorData.GetEnergyCarrier();
                    break;
                case GeneratorType.DomesticHotWaterGenerator:
                    energyCarrier = DomesticHotWaterGeneratorData.GetEnergyCarrier();
                    break;
                case GeneratorType.CombiHeatGenerator:
                    energyCarrier = CombiHeatGeneratorData.GetEnergyCarrier();
                    break;
                default:
                    throw CreateValueNotHandledException(Type);
            }

            return energyCarrier;
        }

        /// <summary>
        /// Room-only and cold generators convert their single Subtype enum directly. Hot-water and
        /// combi generators need SystemUse to pick between the individual and collective subtype
        /// enums.
        /// </summary>
        private string GetGeneratorSubTypeAsText()
        {
            switch (Type)
            {
                case GeneratorType.HeatGenerator:
                    return ResourceEnumConverter.ConvertToString(HeatGeneratorData.Subtype);
                case GeneratorType.ColdGenerator:
                    return ResourceEnumConverter.ConvertToString(ColdGeneratorData.Subtype);
                case GeneratorType.DomesticHotWaterGenerator:
                    return GetDhwGeneratorSubTypeAsText();
                case GeneratorType.CombiHeatGenerator:
                    return GetCombiGeneratorSubTypeAsText();
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        /// <summary>
        /// Requires GenerationData to be set. Any SystemUse other than Individual or Collective
        /// throws.
        /// </summary>
        private string GetDhwGeneratorSubTypeAsText()
        {
            switch (GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    return ResourceEnumConverter.ConvertToString(DomesticHotWaterGeneratorData.SubtypeIndividual);
                case SystemIntegrationType.Collective:
                    return ResourceEnumConverter.ConvertToString(DomesticHotWaterGeneratorData.SubtypeCollective);
                default:
                    throw CreateValueNotHandledException(GenerationData.SystemUse);
            }
        }

        /// <summary>
        /// Mirrors the hot-water lookup on the combi data object, with the same SystemUse
        /// requirement and the same throw for unhandled values.
        /// </summary>
        private string GetCombiGeneratorSubTypeAsText()
        {
            switch (GenerationData.SystemUse)
            {
                case SystemIntegrationType.Individual:
                    return ResourceEnumConverter.ConvertToString(CombiHeatGeneratorData.SubtypeIndividual);
                case SystemIntegrationType.Collective:
                    return ResourceEnumConverter.ConvertToString(CombiHeatGeneratorData.SubtypeCollective);
                default:
                    throw CreateValueNotHandledException(GenerationData.SystemUse);
            }
        }

        /// <summary>
        /// A null collector throws ArgumentNullException. Otherwise the heat, hot-water and combi
        /// data objects are asked in that order, whatever Type is, and the first one reporting use
        /// ends the check. The cold data object is not asked.
        /// </summary>
        public virtual bool IsUsed(SolarCollector solarCollector)
        {
            if (solarCollector == null)
            {
                throw new ArgumentNullException(nameof(solarCollector));
            }

            return HeatGeneratorData.IsUsed(solarCollector) || DomesticHotWaterGeneratorData.IsUsed(solarCollector) ||
                   CombiHeatGeneratorData.IsUsed(solarCollector);
        }
        
    }
}
