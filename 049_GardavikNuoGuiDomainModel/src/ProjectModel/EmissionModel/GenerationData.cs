/*
 * Holds a project's set of generators and derives summary values from them: a total power text,
 * the room-conditioning and domestic hot water kinds, and a classified domestic hot water system
 * type. It also keeps three preferred-generator slots (heating, cooling, domestic hot water)
 * consistent as generators come and go. AddGenerator fills only empty slots. RemoveGenerator
 * clears a slot the removed generator held and refills it from the remaining generators. The
 * heating and hot water setters mirror a combi device into each other. SystemUse decides which
 * classification checks apply, and GetDhwSystemType runs them in a fixed order where an invalid
 * generator combination throws a DiagnosticException instead of returning false.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Library;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.Properties;
    using Gardavik.Elements.Diagnostics;

    /// <summary>
    /// Container for generation data.
    /// </summary>
    /// <seealso cref="Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject" />
    [Serializable]
    public class GenerationData : DataContainerBase, ILibraryItemUser
    {
        #region Property
        
        /// <summary>
        /// Gets the power as a formatted text.
        /// </summary>
        /// <value>
        /// The power.
        /// </value>
        public virtual string PowerAsText
        {
            // Adds up each generator's Power.Power, using -1 as a marker once any generator has
            // unlimited power. After that the sum stays at -1, because the guard below skips every
            // later addition. For example, 10 and 5.5 give "15.5", while 10, unlimited and 5 give
            // the Unlimited resource text. An empty collection gives "0". Invariant culture keeps
            // the decimal separator a dot whatever the UI culture is.
            get
            {
                IAssociationCollection<Generator> generators = Generators;
                double powerAbsolute = 0;
                foreach (Generator generator in generators)
                {
                    if (generator.Power.PowerIsUnlimited)
                    {
                        // The marker is set even when power was already summed, so an unlimited
                        // generator anywhere in the list wins over every finite value.
                        powerAbsolute = -1;
                    }

                    // This check is what keeps the -1 marker from being added back into a positive
                    // number by later generators.
                    if (powerAbsolute >= 0)
                    {
                        powerAbsolute += generator.Power.Power;
                    }
                }

                return powerAbsolute < 0
                           ? Resources.Unlimited
                           : powerAbsolute.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Backs AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate. The getter does not return the
        /// stored value alone; see that property.
        /// </summary>
        private readonly DomainProperty<bool> _auxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate = new DomainProperty<bool>("AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate", false, true);

        /// <summary>
        /// Gets or sets the system use.
        /// </summary>
        /// <value>
        /// The system use.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.ALL_)]
        public virtual SystemIntegrationType SystemUse
        {
            get { return _systemUse.Value; }
            set { _systemUse.Value = value; }
        }

        /// <summary>
        /// If true the auxiliary energy effects this specific parameter.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.DHW_)]
        public virtual bool AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate
        {
            // When IsRelevant reports the flag as irrelevant, which the override below does for
            // any SystemUse other than Individual, the getter reads true whatever was stored. The
            // setter still stores the value, so it shows up again once SystemUse is set back to
            // Individual.
            get { return !IsRelevant("AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate") || _auxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.Value; }
            set { _auxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate.Value = value; }
        }

        /// <summary>
        /// Gets or sets the generators.
        /// </summary>
        /// <value>
        /// The generators.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.RTR_ | CalculationModuleType.CLC_)]
        public virtual IAssociationCollection<Generator> Generators
        {
            // The setter replaces the whole collection without updating each generator's
            // GenerationData back-reference or the preferred slots. AddGenerator and
            // RemoveGenerator are the members that keep those in step.
            get { return _generators.Value; }
            set { _generators.Value = value; }
        }

        private readonly DomainProperty<IAssociationCollection<Generator>> _generators = new DomainProperty<IAssociationCollection<Generator>>("Generators", true);

        /// <summary>
        /// Gets or sets the preferent generator for heat.
        /// </summary>
        /// <value>
        /// The preferent generator for heat.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.RTR_ | CalculationModuleType.CLC_)]
        public virtual Generator PreferentGeneratorForHeating
        {
            get { return _preferentGeneratorForHeating.Value; }
            set
            {
                // The equality check is what ends the mutual recursion with the hot water setter.
                // Setting a combi device X here sets the hot water slot to X. That setter then
                // sets heating to X again, and this check returns at once because heating already
                // holds X.
                Generator oldParent = _preferentGeneratorForHeating.Value;
                Generator newParent = value;

                if (oldParent == newParent)
                {
                    return;
                }
                // The value is stored before the mirror call. Otherwise the reentrant call from
                // the hot water setter would still see the old value and recurse again.
                _preferentGeneratorForHeating.Value = newParent;

                // Only a non-null combi device is mirrored. Clearing the slot, or assigning a
                // non-combi device, leaves the hot water slot as it was, even if that slot still
                // points at a combi device.
                if (newParent != null && newParent.IsCombiDevice)
                {
                    PreferentGeneratorForDomesticHotWater = newParent;
                }
            }
        }

        private readonly DomainProperty<Generator> _preferentGeneratorForHeating = new DomainProperty<Generator>("PreferentGeneratorForHeating", false, null);

        /// <summary>
        /// Gets or sets the preferent generator for cooling.
        /// </summary>
        /// <value>
        /// The preferent generator for cooling.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.RTR_ | CalculationModuleType.CLC_)]
        public virtual Generator PreferentGeneratorForCooling
        {
            get { return _preferentGeneratorForCooling.Value; }
            set
            {
                // Unlike heating and hot water, cooling has no equality check and no mirroring, so
                // any assignment is stored directly.
                _preferentGeneratorForCooling.Value = value;
            }
        }

        private readonly DomainProperty<Generator> _preferentGeneratorForCooling = new DomainProperty<Generator>("PreferentGeneratorForCooling", false, null);
        /// <summary>
        /// Gets or sets the preferent generator for domestic hot water.
        /// </summary>
        /// <value>
        /// The preferent generator for domestic hot water.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.DHW_)]
        public virtual Generator PreferentGeneratorForDomesticHotWater
        {
            get { return _preferentGeneratorForDomesticHotWater.Value; }
            set
            {
                Generator oldParent = _preferentGeneratorForDomesticHotWater.Value;
                Generator newParent = value;

                // Same recursion stop as the heating setter: when the combi mirror comes back into
                // this setter with the value already stored, it returns here.
                if (oldParent == newParent)
                {
                    return;
                }

                // Stored before mirroring, for the same reason as in the heating setter.
                _preferentGeneratorForDomesticHotWater.Value = newParent;

                // Only a non-null combi device is copied into the heating slot. Clearing the hot
                // water slot never clears the heating slot.
                if (newParent != null && newParent.IsCombiDevice)
                {
                    PreferentGeneratorForHeating = newParent;
                }
            }
        }

        private readonly DomainProperty<Generator> _preferentGeneratorForDomesticHotWater = new DomainProperty<Generator>("PreferentGeneratorForDomesticHotWater", false, null);

        /// <summary>
        /// Backs SystemUse and is constructed with SystemIntegrationType.Individual. Several checks
        /// below throw for values other than Individual and Collective.
        /// </summary>
        private readonly DomainProperty<SystemIntegrationType> _systemUse = new DomainProperty<SystemIntegrationType>("SystemUse", false, SystemIntegrationType.Individual);

        /// <summary>
        /// Determines the type of the generation.
        /// </summary>
        /// <value>
        /// The type of the generation.
        /// </value>
        public virtual GenerationType GenerationType
        {
            // Folds the generators into one kind, starting from NotUsedForRoomConditioning. A
            // generator is tested as a room heating device first and as a cooling device only
            // otherwise, so one that is both counts only as heating. For example, [heater, cooler]
            // goes NotUsed → RoomHeating → RoomHeatingAndCoolingCombined. Once the value is
            // combined it stays combined. An empty collection, or one with neither kind of device,
            // gives NotUsedForRoomConditioning.
            get
            {
                GenerationType output = GenerationType.NotUsedForRoomConditioning;

                foreach (Generator generator in Generators)
                {
                    if (generator.IsRoomHeatingDevice)
                    {
                        if (output == GenerationType.NotUsedForRoomConditioning)
                        {
                            output = GenerationType.RoomHeating;
                        }
                        else if (output == GenerationType.RoomCooling)
                        {
                            output = GenerationType.RoomHeatingAndCoolingCombined;
                        }
                    }
                    else if (generator.IsCoolingDevice)
                    {
                        if (output == GenerationType.NotUsedForRoomConditioning)
                        {
                            output = GenerationType.RoomCooling;
                        }
                        else if (output == GenerationType.RoomHeating)
                        {
                            output = GenerationType.RoomHeatingAndCoolingCombined;
                        }
                    }
                }

                return output;
            }
        }

        /// <summary>
        /// Determines the domestic hot water type of the generation.
        /// </summary>
        /// <value>
        /// The domestic hot water type of the generation.
        /// </value>
        public virtual GenerationDhwType GenerationDhwType
        {
            // isHeatingUsed remembers a room heating device seen before any hot water device, so
            // the order of generators does not change the result. [heater, dhw] sets the flag and
            // then gives DhwAndRoomHeatingCombined. [dhw, heater] gives Dhw and then
            // DhwAndRoomHeatingCombined. A generator that is both a hot water and a room heating
            // device counts only as hot water. Heating devices alone give NotUsedForDhw.
            get
            {
                GenerationDhwType output = GenerationDhwType.NotUsedForDhw;
                bool isHeatingUsed = false;

                foreach (Generator generator in Generators)
                {
                    if (generator.IsDomesticHotWaterDevice)
                    {
                        if (output == GenerationDhwType.NotUsedForDhw)
                        {
                            output = isHeatingUsed
                                             ? GenerationDhwType.DhwAndRoomHeatingCombined
                                             : GenerationDhwType.Dhw;
                        }
                    }
                    else if (generator.IsRoomHeatingDevice)
                    {
                        if (output == GenerationDhwType.NotUsedForDhw)
                        {
                            isHeatingUsed = true;
                        }
                        else
                        {
                            output = GenerationDhwType.DhwAndRoomHeatingCombined;
                        }
                    }
                }

                return output;
            }
        }

        /// <summary>
        /// Determines if this instance is room heating generation.
        /// </summary>
        /// <returns>
        /// true if this instance is room heating generation; otherwise, false.
        /// </returns>
        public virtual bool IsRoomHeatingGeneration
        {
            get
            {
                // GenerationType is worked out again from the generators on each read, so this
                // getter loops over the collection twice. Nothing is cached.
                return GenerationType == GenerationType.RoomHeating ||
                       GenerationType == GenerationType.RoomHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// Determines if this instance is domestic hot water generation.
        /// </summary>
        /// <returns>
        /// true if this instance is domestic hot water generation; otherwise, false.
        /// </returns>
        protected virtual bool IsDomesticHotWaterGeneration
        {
            get
            {
                // Works like IsRoomHeatingGeneration: GenerationDhwType is recomputed on every
                // read. GetDhwSystemType requires this to be true.
                return GenerationDhwType == GenerationDhwType.Dhw ||
                       GenerationDhwType == GenerationDhwType.DhwAndRoomHeatingCombined;
            }
        }

        /// <summary>
        /// Determines if the domestic hot water generation is individual complete.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the domestic hot water generation is individual complete; otherwise, <c>false</c>.
        /// </value>
        protected virtual bool IsDhwIndividualComplete
        {
            get
            {
                // For Individual use, the result is true when the domestic hot water devices form
                // one complete unit. That means exactly one device, or exactly two where the pair
                // holds a micro-CHP and a boiler, or a heat pump with an integrated boiler and a
                // boiler. Zero devices, three or more, or any other pair give false. Collective
                // always gives false, and any other SystemUse throws.
                bool isIndividualComplete = false;

                switch (SystemUse)
                {
                    case SystemIntegrationType.Individual:
                        // Materialized once so the repeated Any and Count calls below do not
                        // filter Generators again each time.
                        IEnumerable<Generator> generators =
                            Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                      .ToArray();
                        // A solar generator, or an individually assembled hot water heat pump,
                        // rules out "complete" right away. Those setups are classified later by
                        // IsDhwIndividualAssembledSolar and IsDhwIndividualAssembledHeatPump.
                        if (generators.Any(gen => gen.IsSolarGenerator || (gen.IsDhwHeatPumpIndividual && gen.HeatPumpData.IsIndividualAssembled)))
                        {
                            return isIndividualComplete;
                        }

                        int count = generators.Count();

                        if (count == 1)
                        {
                            isIndividualComplete = true;
                        }
                        else if (count == 2)
                        {
                            // Each Any runs independently over the same two devices. For example,
                            // [micro-CHP, boiler] gives true, while [micro-CHP, heat pump with
                            // integrated boiler] gives false because no boiler is present.
                            isIndividualComplete =
                                ((generators.Any(gen => gen.IsChpGenerator && (gen.ChpData.IsMicroChp)) &&
                                  generators.Any(gen => gen.IsBoiler)) ||
                                 (generators.Any(gen => gen.IsHeatPump && (gen.HeatPumpData.IsIndividualCompleteWithIntegratedBoiler)) &&
                                  generators.Any(gen => gen.IsBoiler)));
                        }
                        return isIndividualComplete;
                    default:
                        throw CreateValueNotHandledException(SystemUse);
                    case SystemIntegrationType.Collective:
                        return isIndividualComplete;
                }
            }
        }

        /// <summary>
        /// Determines if integrated gas energy storage.
        /// </summary>
        /// <returns>
        /// true if integrated gas energy storage, false if not.
        /// </returns>
        public virtual bool HasDhwSolarGeneratorIntegratedGas
        {
            get
            {
                // Because && short-circuits, SolarBoilerData is only read for generators that are
                // both hot water devices and solar generators.
                return Generators.Any(gen => gen.IsDomesticHotWaterDevice &&
                                                gen.IsSolarGenerator &&
                                                    gen.SolarBoilerData.ReheatingType == SolarBoilerReheatingType.IntegratedGas);
            }
        }

        /// <summary>
        /// Determines if it has dhw solar generator integrated electrical.
        /// </summary>
        /// <returns>
        /// true if it has dhw solar generator integrated electrical, false if not.
        /// </returns>
        public virtual bool HasDhwSolarGeneratorIntegratedElectrical
        {
            get
            {
                return Generators.Any(gen => gen.IsDomesticHotWaterDevice &&
                                             gen.IsSolarGenerator &&
                                             gen.SolarBoilerData.ReheatingType == SolarBoilerReheatingType.IntegratedElectrical);
            }
        }

        /// <summary>
        /// Determines if it has dhw heat pump external boiler parallel.
        /// </summary>
        /// <returns>
        /// true if it has dhw heat pump external boiler parallel, false if not.
        /// </returns>
        public virtual bool HasDhwHeatPumpExternalBoilerParallel
        {
            get
            {
                // HeatPumpData is only read after IsDhwHeatPumpIndividual is true, thanks to
                // short-circuiting. This matches the filter IsDhwIndividualAssembledHeatPump uses
                // for assembled heat pumps.
                return Generators.Any(gen =>gen.IsDomesticHotWaterDevice && 
                                             gen.IsDhwHeatPumpIndividual && gen.HeatPumpData.IsIndividualAssembled &&
                                                gen.HeatPumpData.ReheatingType == HeatPumpReheatingType.ExternalBoilerParallel);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Determines whether the specified resource is used.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// 	<c>true</c> if the specified resource is used; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            // A null resource is rejected before the type test, so a null never reaches the
            // "unexpected type" error below.
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            // SolarCollector is the only resource kind recognized here. It goes to the protected
            // overload, which asks each generator.
            var solarCollector = resource as SolarCollector;
            if (solarCollector != null)
            {
                return IsUsed(solarCollector);
            }

            // Any other resource type throws instead of returning false. The message holds the
            // resource's ProxyAwareType.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Determines whether the specified property is applicable.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// 	<c>true</c> if the specified property is applicable; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // The flat-rate flag counts only for Individual systems. Every other property name
            // goes to the base class. The getter of
            // AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate depends on this answer.
            if (propertyName == "AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate")
            {
                return SystemUse == SystemIntegrationType.Individual;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Gets the emission dhw system type.
        /// </summary>
        /// <returns>The domestic hot water system type.</returns>
        public virtual DhwSystemType GetDhwSystemType()
        {
            // Precondition: the generators must include a hot water device (see
            // IsDomesticHotWaterGeneration), otherwise a DiagnosticException is thrown.
            if (!IsDomesticHotWaterGeneration)
            {
                throw new DiagnosticException(ErrorKey.GenerationDataInvalidItems, ThisOrProxy);
            }

            // The checks run in a fixed order and the first one that returns true decides the
            // type. A check that throws on an invalid combination stops the whole chain, so later
            // checks never run. The four collective checks return false for Individual, and the
            // three individual checks return false for Collective. For example, Individual with a
            // solar generator set to External reheating plus a boiler fails
            // IsDhwIndividualComplete (solar present) and then passes
            // IsDhwIndividualAssembledSolar.
            DhwSystemType type;

            // External heat is tested first, before the heat-exchanger checks, because
            // IsDhwExternalHeat itself steps aside whenever a heat exchanger is present.
            if (IsDhwExternalHeat())
            {
                type = DhwSystemType.CollectiveExternalHeat;
            }
            else if (IsDhwCollectiveIndirectWithStorage())
            {
                type = DhwSystemType.CollectiveIndirectWithStorage;
            }
            else if (IsDhwCollectiveIndirectWithoutStorage())
            {
                type = DhwSystemType.CollectiveIndirectWithoutStorage;
            }
            else if (IsDhwCollectiveDirect())
            {
                type = DhwSystemType.CollectiveDirect;
            }
            else if (IsDhwIndividualComplete)
            {
                type = DhwSystemType.IndividualComplete;
            }
            else if (IsDhwIndividualAssembledSolar())
            {
                type = DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem;
            }
            else if (IsDhwIndividualAssembledHeatPump())
            {
                type = DhwSystemType.IndividualAssembledBasedOnHeatPump;
            }
            else
            {
                // Reached when every check returned false, for example Individual with two hot
                // water devices that match neither complete pair nor an assembled solar or heat
                // pump setup.
                throw new DiagnosticException(ErrorKey.GenerationDataUnknownDomesticHotWaterSystemType, ThisOrProxy);
            }

            return type;
        }

        /// <summary>
        /// Determines if this instance is generation of type is dhw external heat.
        /// </summary>
        /// <returns>
        /// true if this instance is generation of type is dhw external heat; otherwise, false.
        /// </returns>
        protected virtual bool IsDhwExternalHeat()
        {
            // Applies only to Collective; Individual returns false. If any hot water device is a
            // heat exchanger, the result is false and the exchanger checks decide. Otherwise the
            // result is true when an external heat source is among the hot water devices, and that
            // source must be the only one. For example, [external source, boiler] throws.
            bool isExternalHeat = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    break;
                case SystemIntegrationType.Collective:
                    IEnumerable<Generator> generators = Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                                                  .ToArray();
                    if (!generators.Any(gen => gen.IsDhwHeatExchanger))
                    {
                        isExternalHeat = generators.Any(gen => gen.IsExternalHeatSource);
                        if (isExternalHeat && generators.Count() > 1)
                        {
                            throw new DiagnosticException(ErrorKey.GenerationDataExternalHeatCollectiveNotAllowed, ThisOrProxy);
                        }
                    }
                    break;
                default:
                    throw CreateValueNotHandledException(SystemUse);
            }

            return isExternalHeat;
        }

        /// <summary>
        /// Determines if this instance is generation of type is dhw collective indirect with storage.
        /// </summary>
        /// <returns>
        /// true if this instance is generation of type is dhw collective indirect with storage; otherwise, false.
        /// </returns>
        protected virtual bool IsDhwCollectiveIndirectWithStorage()
        {
            // Applies only to Collective. It counts hot water heat exchangers with storage: zero
            // gives false, exactly one gives true, and two or more throw. With exactly one, a heat
            // exchanger without storage also present throws, so the two kinds can never be mixed.
            bool isStorage = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    break;
                case SystemIntegrationType.Collective:
                    IEnumerable<Generator> generators = Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                                                  .ToArray();
                    int countStorages = generators.Where(gen => gen.IsDhwHeatExchangerWithStorage)
                                                  .Count();
                    if (countStorages == 1)
                    {
                        if (generators.Any(gen => gen.IsDhwHeatExchangerWithoutStorage))
                        {
                            throw new DiagnosticException(ErrorKey.GenerationDataOnlyHeatExchangerWithStorageAllowed, ThisOrProxy);
                        }
                        isStorage = true;
                    }
                    else if (countStorages > 1)
                    {
                        throw new DiagnosticException(ErrorKey.GenerationDataOnlyOneHeatExchangerWithStorageAllowed, ThisOrProxy);
                    }
                    break;
                default:
                    throw CreateValueNotHandledException(SystemUse);
            }

            return isStorage;
        }

        /// <summary>
        /// Determines if this instance is generation of type is dhw collective indirect with without storage.
        /// </summary>
        /// <returns>
        /// true if this instance is generation of type is dhw collective indirect with without storage; otherwise, false.
        /// </returns>
        protected virtual bool IsDhwCollectiveIndirectWithoutStorage()
        {
            // Applies only to Collective. It counts hot water heat exchangers without storage.
            // Exactly one is accepted only if some generator in the whole collection, not just the
            // hot water devices, is a combi device; otherwise it throws. Two or more throw, and
            // zero gives false.
            bool isStorage = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    break;
                case SystemIntegrationType.Collective:
                    int countStorages = Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                                  .Where(gen => gen.IsDhwHeatExchangerWithoutStorage)
                                                  .Count();
                    if (countStorages == 1)
                    {
                        if (!Generators.Any(gen => gen.IsCombiDevice))
                        {
                            throw new DiagnosticException(ErrorKey.GenerationDataOnlyHeatExchangerWithoutStorageWithCombiAllowed, ThisOrProxy);
                        }
                        isStorage = true;
                    }
                    else if (countStorages > 1)
                    {
                        throw new DiagnosticException(ErrorKey.GenerationDataOnlyOneHeatExchangerWithoutStorageAllowed, ThisOrProxy);
                    }
                    break;
                default:
                    throw CreateValueNotHandledException(SystemUse);
            }

            return isStorage;
        }

        /// <summary>
        /// Determines if system type collective direct.
        /// </summary>
        /// <returns>
        /// true if system type collective direct, false if not.
        /// </returns>
        protected virtual bool IsDhwCollectiveDirect()
        {
            // Applies only to Collective. When any hot water device is a direct collective boiler,
            // every other hot water device must be solar. The remainder countAll - countDirect -
            // countSolar must be zero. For example, 2 direct + 1 solar gives 3 - 2 - 1 = 0 and
            // true, while 1 direct + 1 solar + 1 other gives 1 and throws. No direct boiler gives
            // false.
            bool isDirect = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    break;
                case SystemIntegrationType.Collective:
                    IEnumerable<Generator> generators =
                        Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                  .ToArray();
                    int countDirect = generators.Where(gen => gen.IsDhwBoilerCollectiveDirect)
                                                .Count();
                    if (countDirect > 0)
                    {
                        // Not materialized, but it is enumerated only once, by the Count on the
                        // next lines.
                        IEnumerable<Generator> generatorsSolar = generators.Where(gen => gen.IsSolarGenerator);
                        int countAll = generators.Count();
                        int countSolar = generatorsSolar.Count();
                        if (countAll - countDirect - countSolar > 0)
                        {
                            throw new DiagnosticException(ErrorKey.GenerationDataOnlyBoilerDirectWithSolarAllowed, ThisOrProxy);
                        }

                        isDirect = true;
                    }
                    break;
                default:
                    throw CreateValueNotHandledException(SystemUse);
            }

            return isDirect;
        }
        /// <summary>
        /// Determines if is individual assembled solar.
        /// </summary>
        /// <returns>
        /// true if individual assembled solar, false if not.
        /// </returns>
        protected virtual bool IsDhwIndividualAssembledSolar()
        {
            // Applies only to Individual; Collective returns false and other values throw. Exactly
            // one solar hot water generator is required: none gives false, more than one throws.
            // Its ReheatingType then decides what else must be present, and a mismatch throws
            // instead of returning false.
            bool isAssembledIndividualSolar = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    IEnumerable<Generator> generators =
                        Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                  .ToArray();
                    IEnumerable<Generator> generatorsSolar = generators.Where(gen => gen.IsSolarGenerator)
                                                                       .ToArray();
                    int count = generatorsSolar.Count();
                    if (count == 1)
                    {
                        SolarBoilerData data = generatorsSolar.Select(gen => gen.SolarBoilerData)
                                                              .First();
                        // hasExternal means some non-solar hot water device exists. hasIntegrated
                        // narrows that to a non-solar combi device, so hasIntegrated true implies
                        // hasExternal true.
                        bool hasExternal = generators.Any(gen => !gen.IsSolarGenerator);
                        bool hasIntegrated = generators.Any(gen => !gen.IsSolarGenerator && gen.IsCombiDevice);
                        switch (data.ReheatingType)
                        {
                            // External reheating needs at least one other hot water device to
                            // reheat the solar storage.
                            case SolarBoilerReheatingType.External:
                                if (!hasExternal)
                                {
                                    throw new DiagnosticException(ErrorKey.GenerationDataSolarExternalSourceNeeded, ThisOrProxy);
                                }
                                break;
                            // Integrated gas needs a non-solar combi device among the hot water
                            // devices. A plain non-combi boiler is not enough.
                            case SolarBoilerReheatingType.IntegratedGas:
                                if (!hasIntegrated)
                                {
                                    throw new DiagnosticException(ErrorKey.GenerationDataSolarCombiIntegratedNeeded, ThisOrProxy);
                                }
                                break;
                            // Integrated electrical requires the solar generator to be the only
                            // hot water device. Because hasIntegrated implies hasExternal, any
                            // other hot water device throws here.
                            case SolarBoilerReheatingType.IntegratedElectrical:
                                if (hasExternal || hasIntegrated)
                                {
                                    throw new DiagnosticException(ErrorKey.GenerationDataSolarCombiIntegratedOnly, ThisOrProxy);
                                }
                                break;
                            default:
                                throw CreateValueNotHandledException(data.ReheatingType);
                        }
                        isAssembledIndividualSolar = true;
                    }
                    else if (count > 1)
                    {
                        throw new DiagnosticException(ErrorKey.GenerationDataOnlyOneSolarBoilerAllowed, ThisOrProxy);
                    }
                    return isAssembledIndividualSolar;
                default:
                    throw CreateValueNotHandledException(SystemUse);
                case SystemIntegrationType.Collective:
                    return isAssembledIndividualSolar;
            }
        }

        /// <summary>
        /// Determines if is individual assembled heat pump.
        /// </summary>
        /// <returns>
        /// true if individual assembled heat pump, false if not.
        /// </returns>
        protected virtual bool IsDhwIndividualAssembledHeatPump()
        {
            // Applies only to Individual; Collective returns false and other values throw. It
            // looks for exactly one individually assembled hot water heat pump: none gives false,
            // more than one throws. Internal reheating types are rejected outright, and the
            // external types each require a matching partner device.
            bool isAssembledIndividualHeatPump = false;

            switch (SystemUse)
            {
                case SystemIntegrationType.Individual:
                    IEnumerable<Generator> generators =
                        Generators.Where(gen => gen.IsDomesticHotWaterDevice)
                                  .ToArray();
                    IEnumerable<Generator> generatorsHeatPump = generators.Where(gen => gen.IsDhwHeatPumpIndividual &&
                                                                                        gen.HeatPumpData.IsIndividualAssembled)
                                                                          .ToArray();
                    int count = generatorsHeatPump.Count();
                    if (count == 1)
                    {
                        HeatPumpData data = generatorsHeatPump.Select(gen => gen.HeatPumpData)
                                                              .First();
                        // hasExternal counts any hot water device that is not a heat pump.
                        // hasIntegrated narrows that to non-heat-pump combi devices. A second heat
                        // pump never counts as a partner.
                        bool hasExternal = generators.Any(gen => !gen.IsHeatPump);
                        bool hasIntegrated = generators.Any(gen => !gen.IsHeatPump && gen.IsCombiDevice);
                        switch (data.ReheatingType)
                        {
                            case HeatPumpReheatingType.InternalElectrical:
                            case HeatPumpReheatingType.InternalBoiler:
                                throw new DiagnosticException(ErrorKey.GenerationDataHeatPumpInternalReheatingNotAllowed, ThisOrProxy);
                            // Serial external reheating needs at least one non-heat-pump hot water
                            // device. For example, [assembled heat pump, boiler] passes, and
                            // [assembled heat pump] alone throws.
                            case HeatPumpReheatingType.ExternalBoilerSerial:
                                if (!hasExternal)
                                {
                                    throw new DiagnosticException(ErrorKey.GenerationDataHeatPumpExternalSourceNeeded, ThisOrProxy);
                                }
                                break;
                            // Parallel external reheating needs a non-heat-pump combi device. A
                            // plain boiler alone throws here, even though it would satisfy the
                            // serial case.
                            case HeatPumpReheatingType.ExternalBoilerParallel:
                                if (!hasIntegrated)
                                {
                                    throw new DiagnosticException(ErrorKey.GenerationDataHeatPumpCombiIntegratedNeeded, ThisOrProxy);
                                }
                                break;
                            default:
                                throw CreateValueNotHandledException(data.ReheatingType);
                        }
                        isAssembledIndividualHeatPump = true;
                    }
                    else if (count > 1)
                    {
                        throw new DiagnosticException(ErrorKey.GenerationDataOnlyOneHeatPumpBoilerAllowed, ThisOrProxy);
                    }
                    return isAssembledIndividualHeatPump;
                default:
                    throw CreateValueNotHandledException(SystemUse);
                case SystemIntegrationType.Collective:
                    return isAssembledIndividualHeatPump;
            }
        }

        /// <summary>
        /// Creates the generator
        /// </summary>
        public virtual Generator CreateGenerator(GeneratorType type)
        {
            // The new generator gets this instance, an empty name and the requested type. It then
            // goes through AddGenerator, which links it, adds it and may make it preferred.
            var output = new Generator(this) { Name = string.Empty, Type = type };
            AddGenerator(output);
            return output;
        }

        /// <summary>
        /// Adds the generator
        /// </summary>
        public virtual void AddGenerator(Generator generator)
        {
            if (generator == null)
            {
                throw new ArgumentNullException("generator");
            }

            // Detaching from a different owner first keeps a generator in one GenerationData's
            // collection at a time. The old owner's RemoveGenerator also refills that owner's
            // preferred slots without this generator.
            if (generator.GenerationData != null && generator.GenerationData != this)
            {
                generator.GenerationData.RemoveGenerator(generator);
            }

            generator.GenerationData = this;
            // The Contains check makes adding the same generator again a no-op for the collection,
            // so no duplicates appear. The preferred-slot step below still runs.
            if (!Generators.Contains(generator))
            {
                Generators.Add(generator);
            }
            // Without overrule, only empty slots are filled. The first generator of each kind
            // added becomes preferred, and later ones leave it in place until
            // SetPreferentGenerator is called with overrulePrevious true.
            SetPreferentGenerator(generator, false);
        }

        /// <summary>
        /// Removes the generator
        /// </summary>
        public virtual void RemoveGenerator(Generator generator)
        {
            if (generator == null)
            {
                throw new ArgumentNullException("generator");
            }

            // Only a generator that was actually in the collection is unlinked and has its slots
            // reset. Any other generator is left untouched. Removing before resetting means the
            // refill scan over Generators cannot pick the removed generator again.
            if (Generators.Remove(generator))
            {
                generator.GenerationData = null;
                UnsetPreferentGenerator(generator);
            }
        }

        /// <summary>
        /// Sets the preferent generator for all generators of the given type
        /// </summary>
        internal protected virtual void SetPreferentGenerator(GeneratorType generatorType)
        {
            // Calls the non-overruling setter for each generator of the given type in collection
            // order. Since only empty slots are filled, the first matching generator wins. For
            // CombiHeatGenerator, the first combi may fill both the heating and the hot water slot
            // if either is empty.
            foreach (Generator generator in Generators)
            {
                if (generator.Type == generatorType)
                {
                    SetPreferentGenerator(generator, false);
                }
            }
        }

        /// <summary>
        /// Sets preferent heat, cold or dhw generator.
        /// </summary>
        /// <param name="generator">The generator.</param>
        /// <param name="overrulePrevious">if set to <c>true</c> [overrule previous].</param>
        public virtual void SetPreferentGenerator(Generator generator, bool overrulePrevious)
        {
            if (generator == null)
            {
                throw new ArgumentNullException("generator");
            }
            // The slot is chosen by Type. A generator's Type decides which slot it may take,
            // independent of its IsRoomHeatingDevice or IsDomesticHotWaterDevice flags.
            switch (generator.Type)
            {
                case GeneratorType.HeatGenerator:
                    if (overrulePrevious || PreferentGeneratorForHeating == null)
                    {
                        PreferentGeneratorForHeating = generator;
                    }
                    break;

                case GeneratorType.ColdGenerator:
                    if (overrulePrevious || PreferentGeneratorForCooling == null)
                    {
                        PreferentGeneratorForCooling = generator;
                    }
                    break;

                case GeneratorType.DomesticHotWaterGenerator:
                    if (overrulePrevious || PreferentGeneratorForDomesticHotWater == null)
                    {
                        PreferentGeneratorForDomesticHotWater = generator;
                    }
                    break;

                case GeneratorType.CombiHeatGenerator:
                    // With overrule, both slots are assigned explicitly. The setters' own
                    // mirroring depends on IsCombiDevice, not on Type, so it cannot be relied on
                    // to fill the second slot.
                    if (overrulePrevious)
                    {
                        PreferentGeneratorForHeating = generator;
                        PreferentGeneratorForDomesticHotWater = generator;
                    }

                    // Without overrule, each slot is filled only if it is still empty. A combi
                    // added after a plain heater can therefore still become the preferred hot
                    // water generator.
                    if (PreferentGeneratorForHeating == null)
                    {
                        PreferentGeneratorForHeating = generator;
                    }

                    if (PreferentGeneratorForDomesticHotWater == null)
                    {
                        PreferentGeneratorForDomesticHotWater = generator;
                    }
                    break;

                default:
                    // Any generator type outside the four handled cases throws, so a new
                    // GeneratorType value must be added here and in the two switches below.
                    throw new InvalidOperationException(string.Format("Enum value {0} is not handled", generator.Type));
            }
        }

        /// <summary>
        /// Unsets the preferent.
        /// </summary>
        /// <param name="generator">The generator.</param>
        private void UnsetPreferentGenerator(Generator generator)
        {
            // Called only from RemoveGenerator, after the generator has left the collection. For a
            // single-purpose type, the slot is reset only when the removed generator held it.
            // Combi generators check both slots inside ResetPreferentGeneratorCombi.
            switch (generator.Type)
            {
                case GeneratorType.HeatGenerator:
                    if (PreferentGeneratorForHeating == generator)
                    {
                        ResetPreferentGeneratorHeat();
                    }
                    break;

                case GeneratorType.ColdGenerator:
                    if (PreferentGeneratorForCooling == generator)
                    {
                        ResetPreferentGeneratorCold();
                    }
                    break;

                case GeneratorType.DomesticHotWaterGenerator:
                    if (PreferentGeneratorForDomesticHotWater == generator)
                    {
                        ResetPreferentGeneratorDhw();
                    }
                    break;

                case GeneratorType.CombiHeatGenerator:
                    ResetPreferentGeneratorCombi(generator);
                    break;

                default:
                    throw new InvalidOperationException(string.Format("Enum value {0} is not handled", generator.Type));
            }
        }

        /// <summary>
        /// Resets the preferent generator heat.
        /// </summary>
        internal protected virtual void ResetPreferentGeneratorHeat()
        {
            // Clears the slot, then refills it with the first remaining heat generator and falls
            // back to the first combi. For example, with [Combi C, Heater H2] left, H2 is chosen
            // because plain heaters are tried first. The combi fallback can also fill an empty hot
            // water slot as a side effect.
            PreferentGeneratorForHeating = null;
            SetPreferentGenerator(GeneratorType.HeatGenerator);

            if (PreferentGeneratorForHeating == null)
            {
                SetPreferentGenerator(GeneratorType.CombiHeatGenerator);
            }
        }

        /// <summary>
        /// Resets the preferent generator cold.
        /// </summary>
        internal protected virtual void ResetPreferentGeneratorCold()
        {
            // Unlike heating and hot water there is no fallback type. If no cold generator
            // remains, the cooling slot stays null.
            PreferentGeneratorForCooling = null;
            SetPreferentGenerator(GeneratorType.ColdGenerator);
        }

        /// <summary>
        /// Resets the preferent generator dhw.
        /// </summary>
        internal protected virtual void ResetPreferentGeneratorDhw()
        {
            // The mirror of ResetPreferentGeneratorHeat: plain hot water generators are tried
            // first, then a combi. The combi fallback may also fill an empty heating slot.
            PreferentGeneratorForDomesticHotWater = null;

            SetPreferentGenerator(GeneratorType.DomesticHotWaterGenerator);
            if (PreferentGeneratorForDomesticHotWater == null)
            {
                SetPreferentGenerator(GeneratorType.CombiHeatGenerator);
            }
        }

        /// <summary>
        /// Resets the preferent generator combi.
        /// </summary>
        /// <param name="generator">The generator.</param>
        internal protected virtual void ResetPreferentGeneratorCombi(Generator generator)
        {
            // The preference is reversed compared with the plain resets: another combi is tried
            // first, then a plain generator of the slot's kind. For example, with [Heater H, Combi
            // C2] left, C2 takes the heating slot. If that assignment mirrors C2 into the hot
            // water slot, the second block no longer finds the removed generator there and skips.
            if (PreferentGeneratorForHeating == generator)
            {
                PreferentGeneratorForHeating = null;

                SetPreferentGenerator(GeneratorType.CombiHeatGenerator);
                if (PreferentGeneratorForHeating == null)
                {
                    SetPreferentGenerator(GeneratorType.HeatGenerator);
                }
            }

            // Checked on its own, not in an else, because a combi can hold the heating and hot
            // water slots at the same time.
            if (PreferentGeneratorForDomesticHotWater == generator)
            {
                PreferentGeneratorForDomesticHotWater = null;

                SetPreferentGenerator(GeneratorType.CombiHeatGenerator);
                if (PreferentGeneratorForDomesticHotWater == null)
                {
                    SetPreferentGenerator(GeneratorType.DomesticHotWaterGenerator);
                }
            }
        }

        /// <summary>
        /// Determines whether the specified generator is preferent generator.
        /// </summary>
        /// <param name="generator">The generator.</param>
        /// <returns>
        /// 	<c>true</c> if the specified generator is preferent generator; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsPreferentGenerator(Generator generator)
        {
            if (generator == null)
            {
                throw new ArgumentNullException("generator");
            }

            // A combi generator counts as preferred if it holds either the heating or the hot
            // water slot. The other types are compared only against their own slot.
            switch (generator.Type)
            {
                case GeneratorType.HeatGenerator:
                    return PreferentGeneratorForHeating == generator;

                case GeneratorType.ColdGenerator:
                    return PreferentGeneratorForCooling == generator;

                case GeneratorType.DomesticHotWaterGenerator:
                    return PreferentGeneratorForDomesticHotWater == generator;

                case GeneratorType.CombiHeatGenerator:
                    return PreferentGeneratorForHeating == generator || PreferentGeneratorForDomesticHotWater == generator;

                default:
                    throw new InvalidOperationException(string.Format("Enum value {0} is not handled", generator.Type));
            }
        }
        #endregion

        /// <summary>
        /// Creates a domain copy.
        /// </summary>
        /// <param name="container">The domain object container.</param>
        /// <param name="deepCopy">if set to <c>true</c> [deep copy].</param>
        /// <returns>A domain copy of this object.</returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // The base class creates the copy. On a deep copy, each copied generator's
            // back-reference is pointed at the copy. Each preferred slot is re-pointed to the
            // copied generator that Equals this instance's preferred one, matched by Equals. A
            // shallow copy is returned without this rewiring.
            GenerationData copyGenerationData = (GenerationData)base.DoDomainCopy(container, deepCopy);

            if (deepCopy && copyGenerationData.Generators != null)
            {
                foreach (Generator generator in copyGenerationData.Generators)
                {
                    generator.GenerationData = copyGenerationData;
                    if (generator.Equals(PreferentGeneratorForHeating))
                    {
                        // Assigning through the setter means a combi match can also mirror into
                        // the copy's hot water slot, just as on the original.
                        copyGenerationData.PreferentGeneratorForHeating = generator;
                    }

                    if (generator.Equals(PreferentGeneratorForCooling))
                    {
                        copyGenerationData.PreferentGeneratorForCooling = generator;
                    }

                    if (generator.Equals(PreferentGeneratorForDomesticHotWater))
                    {
                        copyGenerationData.PreferentGeneratorForDomesticHotWater = generator;
                    }
                }
            }
            return copyGenerationData;
        }

        /// <summary>
        /// True when any generator reports using the given collector. An empty collection gives
        /// false.
        /// </summary>
        protected virtual bool IsUsed(SolarCollector solarCollector)
        {
            if (solarCollector == null)
            {
                throw new ArgumentNullException("solarCollector");
            }

            return Generators.Any(gen => gen.IsUsed(solarCollector));
        }
    }
}
