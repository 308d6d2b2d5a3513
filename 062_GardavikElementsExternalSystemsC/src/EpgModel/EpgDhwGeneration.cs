/*
 * Collects the generation systems that feed one domestic hot water system, and derives from them
 * the generators and settings the calculation needs. AddGenerationSystem stores each generation
 * system and wraps its non-solar hot water generators as EpgDhwGenerator entries in Generators.
 * Each derived property scans all added generation systems once and caches the answer in a
 * nullable field. Where the systems disagree, a property either picks a fixed outcome and logs a
 * warning, or throws EpgCalculationException. None of these caches is cleared, so add every
 * generation system before reading any derived property, calling CheckGeneration or using the heat
 * exchanger lookups.
 */
namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using log4net;

    public class EpgDhwGeneration
    {
        #region Static fields

        private static readonly ILog Logger =
            LogManager.GetLogger(typeof (EpgDhwGeneration));

        #endregion

        #region Private fields

        /// <summary>
        /// Caches for the matching properties, where null means not yet computed; each is written
        /// on first read and never reset here.
        /// </summary>
        private int? _numGenerators;
        private bool? _isIndividualSystem;
        private DhwSystemType? _systemType;
        private IList<EpgHeatingSystem> _associatedHeatingSystemsForCollectiveIndirect;
        private Generator _heatExchanger;
        private bool? _usedForRoomHeating;
        private bool? _hasDhwSolarGeneratorIntegratedGas;
        private bool? _hasDhwSolarGeneratorIntegratedElectrical;
        private bool? _hasDhwHeatPumpExternalBoilerParallel;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with empty lists; the parent supplies the zones used by ToString and the
        /// CalculationSupport heating systems used by
        /// AssociatedHeatingSystemsForCollectiveIndirect.
        /// </summary>
        public EpgDhwGeneration(EpgDhwSystem dhwSystem)
        {
            ParentSystem = dhwSystem;
            GenerationSystems = new List<LibraryItem<GenerationData>>();
            Generators = new List<EpgDhwGenerator>();
        }

        #endregion

        #region Public properties

        public EpgDhwSystem ParentSystem { get; private set; }

        public IList<LibraryItem<GenerationData>> GenerationSystems { get; private set; }

        /// <summary>
        /// A generation system already in the list is ignored, so adding it twice does not register
        /// its generators twice. Only generators that serve hot water and are not solar become
        /// EpgDhwGenerator entries; solar ones stay reachable through GetSolarGenerators.
        /// </summary>
        public void AddGenerationSystem(LibraryItem<GenerationData> generationSystem)
        {
            if (!GenerationSystems.Contains(generationSystem))
            {
                GenerationSystems.Add(generationSystem);
                foreach (Generator genSys in
                    generationSystem.Data.Generators.Where(
                        gen => gen.IsDomesticHotWaterDevice && !gen.IsSolarGenerator))
                {
                    AddGenerator(genSys);
                }
            }
        }

        /// <summary>
        /// Repeats the hot water and non-solar filter and also skips a generator that is already
        /// wrapped, so a generator shared by two generation systems gets one entry. For example,
        /// systems S1 with G1 and G2 and S2 with G2 and G3 give three entries.
        /// </summary>
        private void AddGenerator(Generator generator)
        {
            if (generator.IsDomesticHotWaterDevice && !generator.IsSolarGenerator &&
                Generators.All(gen => gen.Generator != generator))
            {
                Generators.Add(new EpgDhwGenerator(this, generator));
            }
        }

        /// <summary>
        /// Unwraps Generators in insertion order; the sequence is lazy, so it reflects generators
        /// added after the call.
        /// </summary>
        public IEnumerable<Generator> GetGenerators()
        {
            return Generators.Select(gen => gen.Generator);
        }

        /// <summary>
        /// Read from the generation systems rather than from Generators, since solar generators are
        /// never wrapped; Distinct drops a generator listed by more than one system.
        /// </summary>
        public IEnumerable<Generator> GetSolarGenerators()
        {
            return GenerationSystems.SelectMany(
                sys => sys.Data.Generators.Where(gen => gen.IsDomesticHotWaterDevice && gen.IsSolarGenerator)).
                Distinct();
        }

        /// <summary>
        /// Collects room heating generators that do not also serve hot water, merged over all
        /// generation systems without duplicates.
        /// </summary>
        public IEnumerable<Generator> GetRoomHeatingOnlyGenerators()
        {
            return GenerationSystems.SelectMany(
                sys => sys.Data.Generators.Where(gen => gen.IsRoomHeatingDevice && !gen.IsDomesticHotWaterDevice)).
                Distinct();
        }

        public IList<EpgDhwGenerator> Generators { get; private set; }

        /// <summary>
        /// Validates the configuration before calculating; the checks run in order and the first
        /// failure throws. An empty Generators list is accepted only when
        /// HasDhwSolarGeneratorIntegratedElectrical is true. Reading SystemType here can itself
        /// throw when the generation systems report different types.
        /// </summary>
        public void CheckGeneration()
        {
            bool noGenSet = !Generators.Any();
            if (noGenSet &&
                !HasDhwSolarGeneratorIntegratedElectrical)
            {
                throw new EpgCalculationException(string.Format(
                    "{0} bevat geen opwekkers voor tapwater",
                    this), this);
            }
            // SolarSystem is never set by this class, so the caller must assign it before this
            // check for the individual assembled solar type.
            if (SystemType == DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem && SolarSystem == null)
            {
                throw new EpgCalculationException(string.Format(
                    "{0} is een individueel samengesteld systeem op basis van zonne-energie maar bevat geen zonne-energiesysteem",
                    this), this);
            }
            // Null preferences are ignored and equal ones merge. S1=A and S2=A count 1, S1=A and
            // S2=null count 1, and S1=A and S2=B count 2 and throw.
            int preferentCount = GenerationSystems.Select(sys => sys.Data.PreferentGeneratorForDomesticHotWater).Distinct().Count(gen => gen != null);
            if (preferentCount > 1)
            {
                throw new EpgCalculationException(string.Format(
                    "{0} bevat meer dan één preferente opwekker voor tapwater doordat de zones verschillende opwekkingsconfiguraties hebben",
                    this), this);
            }
        }

        /// <summary>
        /// Counts the wrapped generators but leaves out hot water heat exchangers, so wrappers for
        /// a boiler and a heat exchanger give 1.
        /// </summary>
        public int NumGenerators
        {
            get
            {
                if (!_numGenerators.HasValue)
                {
                    _numGenerators = GetGenerators().Count(gen => !gen.IsDhwHeatExchanger);
                }
                return _numGenerators.Value;
            }
        }

        /// <summary>
        /// Individual wins when the systems are marked both individual and collective; the mix is
        /// only logged. With no generation systems the value is false.
        /// </summary>
        public bool IsIndividualSystem
        {
            get
            {
                if (!_isIndividualSystem.HasValue)
                {
                    _isIndividualSystem = GenerationSystems.Any(gs => gs.Data.SystemUse == SystemIntegrationType.Individual);
                    if (_isIndividualSystem.Value)
                    {
                        bool isSetToCollectiveAsAlso = GenerationSystems.Any(gs => gs.Data.SystemUse == SystemIntegrationType.Collective);
                        if (isSetToCollectiveAsAlso)
                        {
                            Logger.Warn(
                                string.Format(
                                    "{0} is niet eenduidig m.b.t. individueel/collectief; de berekening gaat uit van een individueel systeem",
                                    this));
                        }
                    }
                }
                return _isIndividualSystem.Value;
            }
        }

        /// <summary>
        /// All generation systems must report the same type. First assumes at least one generation
        /// system; with an empty list it throws InvalidOperationException rather than
        /// EpgCalculationException.
        /// </summary>
        public DhwSystemType SystemType
        {
            get
            {
                if (!_systemType.HasValue)
                {
                    IEnumerable<DhwSystemType> systemTypesUsed = GenerationSystems.Select(
                        gensys => gensys.Data.GetDhwSystemType()).
                        Distinct().ToArray();
                    if (systemTypesUsed.Count() > 1)
                    {
                        throw new EpgCalculationException(string.Format(
                            "{0} is niet eenduidig m.b.t. het systeemtype voor tapwater",
                            this), this);
                    }
                    _systemType = systemTypesUsed.First();
                }
                return _systemType.Value;
            }
        }

        /// <summary>
        /// Selects the heating systems whose generation uses the same generation system that holds
        /// the heat exchanger. The helper accepts only collective indirect types. An empty match
        /// throws, so any list returned has at least one entry.
        /// </summary>
        public IList<EpgHeatingSystem> AssociatedHeatingSystemsForCollectiveIndirect
        {
            get
            {
                if (_associatedHeatingSystemsForCollectiveIndirect == null)
                {
                    var genSys = GetGenerationSystemWithHeatExchanger();
                    _associatedHeatingSystemsForCollectiveIndirect = ParentSystem.CalculationSupport.HeatingSystems.
                        Where(hsys => hsys.Generation.GenerationSystems.Contains(genSys)).
                        ToList();
                    if (!_associatedHeatingSystemsForCollectiveIndirect.Any())
                    {
                        throw new EpgCalculationException(string.Format(
                            "{0} wordt gevoed door een niet-bestaand verwarmingssysteem",
                            this), this);
                    }
                }
                return _associatedHeatingSystemsForCollectiveIndirect;
            }
        }

        /// <summary>
        /// Rejects any system type other than the two collective indirect ones, and rejects more
        /// than one generation system containing a heat exchanger. When no generation system has
        /// one, First throws InvalidOperationException.
        /// </summary>
        private LibraryItem<GenerationData> GetGenerationSystemWithHeatExchanger()
        {
            if (SystemType != DhwSystemType.CollectiveIndirectWithStorage && SystemType != DhwSystemType.CollectiveIndirectWithoutStorage)
            {
                throw new EpgCalculationException(string.Format(
                    "{0} is geen collectief indirect systeem",
                    this), this);
            }
            var genSystems = GenerationSystems.Where(gensys => gensys.Data.Generators.Any(gen => gen.IsDhwHeatExchanger)).ToList();
            if (genSystems.Count() > 1)
            {
                throw new EpgCalculationException(string.Format(
                    "{0} is een collectief indirect systeem met meer dan één warmtewisselaar",
                    this), this);
            }
            return genSystems.First();
        }

        /// <summary>
        /// Takes and caches the first heat exchanger generator of the single generation system
        /// found by the helper.
        /// </summary>
        public Generator HeatExchanger
        {
            get
            {
                if (_heatExchanger == null)
                {
                    var genSys = GetGenerationSystemWithHeatExchanger();
                    _heatExchanger =
                        genSys.Data.Generators.First(gen => gen.IsDhwHeatExchanger);
                }
                return _heatExchanger;
            }
        }

        /// <summary>
        /// A single room heating generation system makes this true, so a mix of room heating and
        /// hot-water-only systems resolves to true with a warning.
        /// </summary>
        public bool UsedForRoomHeating
        {
            get
            {
                if (!_usedForRoomHeating.HasValue)
                {
                    _usedForRoomHeating = GenerationSystems.Any(gensys => gensys.Data.
                        IsRoomHeatingGeneration);
                    if (_usedForRoomHeating.Value)
                    {
                        bool isSetToDhwOnly = GenerationSystems.Any(gensys => !gensys.Data.
                            IsRoomHeatingGeneration);
                        if (isSetToDhwOnly)
                        {
                            Logger.Warn(
                                string.Format(
                                    "{0} is niet eenduidig m.b.t. het gebruik voor ruimteverwarming; de berekening gaat uit van gebruik voor tapwater en ruimteverwarming",
                                    this));
                        }
                    }
                }
                return _usedForRoomHeating.Value;
            }
        }

        /// <summary>
        /// Unlike IsIndividualSystem, a mix resolves to false, so the value is true only when every
        /// generation system reports it. With no generation systems, Any gives false.
        /// </summary>
        public bool HasDhwSolarGeneratorIntegratedGas
        {
            get
            {
                if (!_hasDhwSolarGeneratorIntegratedGas.HasValue)
                {
                    _hasDhwSolarGeneratorIntegratedGas = GenerationSystems.Any(
                        gs => gs.Data.HasDhwSolarGeneratorIntegratedGas);
                    if (_hasDhwSolarGeneratorIntegratedGas.Value)
                    {
                        bool isSetAsExternalAlso = GenerationSystems.Any(
                            gs => !gs.Data.HasDhwSolarGeneratorIntegratedGas);
                        if (isSetAsExternalAlso)
                        {
                            _hasDhwSolarGeneratorIntegratedGas = false;
                            Logger.Warn(
                            string.Format(
                                "{0} is niet eenduidig m.b.t. het type zonne-energiesysteem; de berekening gaat uit van een zonne-energiesysteem met externe naverwarmer",
                                this));
                        }
                    }
                }
                return _hasDhwSolarGeneratorIntegratedGas.Value;
            }
        }

        /// <summary>
        /// There is no agreement check here, so one generation system reporting it is enough.
        /// CheckGeneration relies on this flag to allow an empty Generators list.
        /// </summary>
        public bool HasDhwSolarGeneratorIntegratedElectrical
        {
            get
            {
                if (!_hasDhwSolarGeneratorIntegratedElectrical.HasValue)
                {
                    _hasDhwSolarGeneratorIntegratedElectrical = GenerationSystems.Any(
                        gs => gs.Data.HasDhwSolarGeneratorIntegratedElectrical);
                }
                return _hasDhwSolarGeneratorIntegratedElectrical.Value;
            }
        }

        /// <summary>
        /// Follows the same all-or-nothing rule as the gas variant: a mix of parallel and
        /// non-parallel systems becomes false after the warning.
        /// </summary>
        public bool HasDhwHeatPumpExternalBoilerParallel
        {
            get
            {
                if (!_hasDhwHeatPumpExternalBoilerParallel.HasValue)
                {
                    _hasDhwHeatPumpExternalBoilerParallel = GenerationSystems.Any(
                        gs => gs.Data.HasDhwHeatPumpExternalBoilerParallel);
                    if (_hasDhwHeatPumpExternalBoilerParallel.Value)
                    {
                        bool isSetAsSeriesAlso = GenerationSystems.Any(
                            gs => !gs.Data.HasDhwHeatPumpExternalBoilerParallel);
                        if (isSetAsSeriesAlso)
                        {
                            _hasDhwHeatPumpExternalBoilerParallel = false;
                            Logger.Warn(
                            string.Format(
                                "{0} is niet eenduidig m.b.t. het type bivalente warmtepomp; de berekening gaat uit van een bivalente warmtepomp met in serie opgestelde ketel",
                                this));
                        }
                    }
                }
                return _hasDhwHeatPumpExternalBoilerParallel.Value;
            }
        }

        /// <summary>
        /// Set by the caller; CheckGeneration requires it for the individual assembled solar system
        /// type.
        /// </summary>
        public EpgSolarSystem SolarSystem { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds the label used in every error and warning message from the parent's zones. Each
        /// zone is wrapped in single quotes with no separator, so zones A and B give the fixed
        /// prefix followed by 'A''B'.
        /// </summary>
        public override string ToString()
        {
            return ParentSystem.Zones.Aggregate(
                new StringBuilder("Tapwateropwekkingssysteem voor zones "),
                (current, zone) => current.Append('\'').Append(zone).Append('\''),
                current => current.ToString());
        }

        #endregion
    }
}
