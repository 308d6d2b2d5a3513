/*
 * Combines the solar boiler data of every generator in SolarGenerators into single calculation
 * values for one EPG solar energy system. Most values are worked out on first read and cached in a
 * nullable field. The generator list must therefore be complete before any such property is read,
 * because generators added later are not picked up. Where generators disagree, a property either
 * throws EpgCalculationException, or logs a warning and uses a fixed fallback or the entry ranked
 * highest by a private order helper. Numeric values are summed, or weighted by collector area or
 * tank volume. CheckSystem is meant to run first, because the collector-based properties
 * dereference every generator's collector.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using log4net;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// The EPG representation of a solar energy system.
    /// </summary>
    public class EpgSolarSystem
    {
        /// <summary>
        /// Receives the warnings written when generators disagree and a fallback value is used
        /// instead of throwing.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgSolarSystem));
        /// <summary>
        /// Each nullable field below caches one property. Null means the value is not computed yet.
        /// After the first read, the stored value is returned even if SolarGenerators has changed
        /// since.
        /// </summary>
        private SolarBoilerUse? _solarBoilerUse;
        private SolarBoilerReheatingType? _reheatingType;
        private bool? _isPvtSystem;
        private SolarCollectorType? _collectorType;
        private SolarCollectorCover? _collectorCover;
        private double? _collectorOrientation;
        private double? _collectorSlope;
        private double? _collectorShadingReductionFactor;
        private double? _collectorArea;
        private bool? _compliesToSolarLabel;
        private double? _storageTankVolume;
        private double? _storageTankVolumeUsedForReheating;
        private SolarBoilerCalculationMethod? _calculationMethod;
        private bool? _energyEmissionBasedOnFlatRate;
        private double? _energyEmission;
        private double? _energyContributionHeatStorage;
        private bool? _energyContributionBasedOnFlatRate;
        private bool? _collectorIsSpectrallySelective;
        private bool? _pipesAreInsulated;
        private SolarBoilerReheatingOperationMode? _reheatingOperationMode;
        private StorageTankLocation? _storageTankLocation;
        private bool? _storageTankStorageTankHasUserDefinedHeatTransferCoefficient;
        private double? _storageTankUserDefinedHeatTransferCoefficient;
        private double? _storageTankInsulationLambda;
        private double? _storageTankInsulationThickness;
        private double? _storageTankAreaWithoutInsulation;
        private Efficiency? _collectorEfficiency;
        private HeatConduction? _collectorHeatLossCoefficient;
        private HeatConduction? _collectorTemperatureDependentHeatLossCoefficient;
        private Fraction? _collectorAngleDependencyCoefficient;
        private HeatConduction? _collectorHeatExchangerHeatTransferCoefficient;
        private bool? _auxiliaryEnergyCalculationBasedOnFlatRate;
        private bool? _calculationValueCollectorPumpBasedOnFlatRate;
        private bool? _hasCollectorPump;
        private double? _collectorPumpPower;
        private double? _collectorPumpControlPower;
        private double? _auxiliaryEnergyCollectorPump;
        private bool? _hasFrostProtection;
        private double? _frostProtectionPower;
        private double? _auxiliaryEnergyFrostProtection;
        private IList<SolarCollectorData> _solarCollectorsWithPvt;
        private bool? _pvtHasUserDefinedReductionFraction;
        private double? _pvtUserDefinedReductionFraction;
        private PhotoVoltaicVentilationType? _pvtVentilationType;
        private bool? _pvtHasUserDefinedPeakPower;
        private double? _pvtUserDefinedPeakPower;
        private PhotoVoltaicType? _pvtType;
        private double? _pvtArea;

        /// <summary>
        /// Initialization constructor.
        /// </summary>
        /// <param name="calculationSupport"></param>
        public EpgSolarSystem(EpgCalculationSupport calculationSupport)
        {
            CalculationSupport = calculationSupport;
            // Both connections start unset; ToString handles either one being null.
            HeatingGeneration = null;
            DhwGeneration = null;
            // The list reference cannot be replaced from outside, but callers fill this list.
            // Every aggregate property reads its generators from it.
            SolarGenerators = new List<Generator>();
        }

        /// <summary>
        /// The user defined options for the EPG calculation.
        /// </summary>
        public EpgCalculationSupport CalculationSupport { get; private set; }

        /// <summary>
        /// The connected EPG heating generation system (may be null).
        /// </summary>
        public EpgHeatingGeneration HeatingGeneration { get; set; }

        /// <summary>
        /// The connected EPG DHW generation system (may be null).
        /// </summary>
        public EpgDhwGeneration DhwGeneration { get; set; }

        /// <summary>
        /// The connected solar power generators.
        /// </summary>
        public IList<Generator> SolarGenerators { get; private set; }

        /// <summary>
        /// Checks the system.
        /// </summary>
        public void CheckSystem()
        {
            // All returns true for an empty list, so a system with no generators passes this
            // check.
            bool allConnectedGeneratorsHaveCollector
                = SolarGenerators.All(gen => gen.SolarBoilerData.SolarCollector != null);

            // The collector-based properties read SolarCollector.Data on each generator. Without
            // this check, a generator with no collector would surface there as a
            // NullReferenceException instead of this message.
            if (!allConnectedGeneratorsHaveCollector)
                throw new EpgCalculationException(string.Format("{0} has a missing solar collector", this), this);
        }

        /// <summary>
        /// The use of the solar boilers (space heating and/or DHW).
        /// </summary>
        public SolarBoilerUse SolarBoilerUse
        {
            get
            {
                if (_solarBoilerUse == null)
                {
                    // Distinct plus ToList builds the set of different uses once. Equal uses on
                    // all generators leave exactly one entry.
                    IEnumerable<SolarBoilerUse> solarBoilerUses = SolarGenerators.Select(gen => gen.SolarBoilerData.GetSolarBoilerUse()).Distinct().ToList();

                    // A mismatch is a hard error here, unlike the properties that log and fall
                    // back.
                    if (solarBoilerUses.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} is niet eenduidig m.b.t. het gebruik voor ruimte- en/of tapwaterverwarming", this), this);

                    // With one distinct value that value is cached. With no generators the list is
                    // empty and First throws InvalidOperationException.
                    _solarBoilerUse = solarBoilerUses.First();
                }

                return _solarBoilerUse.Value;
            }
        }

        /// <summary>
        /// The type of reheating (external/sequential or internal/parallel).
        /// </summary>
        public SolarBoilerReheatingType ReheatingType
        {
            get
            {
                if (_reheatingType == null)
                {
                    // Same rule as SolarBoilerUse: all generators must report the same reheating
                    // type, or EpgCalculationException is thrown.
                    IEnumerable<SolarBoilerReheatingType> reheatingTypes = SolarGenerators.Select(gen => gen.SolarBoilerData.ReheatingType).Distinct().ToList();

                    if (reheatingTypes.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} is niet eenduidig m.b.t. de naverwarming", this), this);

                    _reheatingType = reheatingTypes.First();
                }

                return _reheatingType.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the system is a PVT system.
        /// </summary>
        public bool IsPvtSystem
        {
            get
            {
                if (_isPvtSystem == null)
                {
                    // Any makes the whole system PVT as soon as one collector is PVT. With no
                    // generators the result is false.
                    _isPvtSystem = SolarGenerators.Any(gen => gen.SolarBoilerData.SolarCollector.Data.IsPvtSystem);

                    if (_isPvtSystem.Value)
                    {
                        // A mix of PVT and non-PVT collectors is only logged, not rejected. The
                        // cached value stays true.
                        if (SolarGenerators.Any(gen => !gen.SolarBoilerData.SolarCollector.Data.IsPvtSystem))
                            Logger.Warn(string.Format("{0} is niet eenduidig of het een PVT-systeem is; de berekening gaat uit van een PVT-systeem", this));
                    }
                }

                return _isPvtSystem.Value;
            }
        }

        /// <summary>
        /// The type of the collector.
        /// </summary>
        public SolarCollectorType CollectorType
        {
            get
            {
                if (_collectorType == null)
                {
                    // Distinct types are sorted by GetCollectorTypeOrder in descending order, so
                    // First takes the highest rank. With EvacuatedTube (1) and FlatPlate (2) both
                    // present, FlatPlate is used. The ranking runs inside ToList, so an enum value
                    // without a case throws here.
                    IEnumerable<SolarCollectorType> collectorTypes
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data.Type)
                                         .Distinct().OrderByDescending(GetCollectorTypeOrder).ToList();

                    // Disagreement only logs a warning. The top-ranked type is still cached.
                    if (collectorTypes.Count() > 1)
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. het collectortype; de berekening gaat uit van het type met het laagste rendement", this));

                    _collectorType = collectorTypes.First();
                }

                return _collectorType.Value;
            }
        }

        /// <summary>
        /// A larger number means the type is preferred when collectors disagree. The caller's
        /// warning ties that choice to the lowest efficiency.
        /// </summary>
        private static int GetCollectorTypeOrder(SolarCollectorType collectorType)
        {
            switch (collectorType)
            {
                case SolarCollectorType.EvacuatedTube:
                    return 1;
                case SolarCollectorType.FlatPlate:
                    return 2;
            }
            // Reached for any enum value without a case, which makes the sorting in CollectorType
            // fail.
            throw new ArgumentOutOfRangeException("collectorType");
        }

        /// <summary>
        /// The cover of the collector.
        /// </summary>
        public SolarCollectorCover CollectorCover
        {
            get
            {
                if (_collectorCover == null)
                {
                    // With Glass (1), Plastic (2) and None (3) mixed, descending order puts None
                    // first, so None is cached.
                    IEnumerable<SolarCollectorCover> collectorCovers
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data.Cover)
                                         .Distinct().OrderByDescending(GetCollectorCoverOrder).ToList();

                    if (collectorCovers.Count() > 1)
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de collectorafdekking; de berekening gaat uit van de afdekking met het laagste rendement", this));

                    _collectorCover = collectorCovers.First();
                }

                return _collectorCover.Value;
            }
        }

        /// <summary>
        /// Rank used by CollectorCover; the largest number wins on disagreement.
        /// </summary>
        private static int GetCollectorCoverOrder(SolarCollectorCover collectorCover)
        {
            switch (collectorCover)
            {
                case SolarCollectorCover.Glass:
                    return 1;
                case SolarCollectorCover.Plastic:
                    return 2;
                case SolarCollectorCover.None:
                    return 3;
            }
            throw new ArgumentOutOfRangeException("collectorCover");
        }

        /// <summary>
        /// The calculation value of the collector orientation, in graden, op te geven met 1 decimaal.
        /// </summary>
        public double CollectorOrientation
        {
            get
            {
                if (_collectorOrientation == null)
                {
                    // Distinct compares OrientationAngle values using that type's own equality.
                    // The single remaining angle is assigned to the double? cache, so the type
                    // must convert implicitly to double.
                    IList<OrientationAngle> orientations
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data.Geometry.OrientationFromNorth)
                                         .Distinct().ToList();

                    // Differing orientations throw rather than fall back to a chosen value.
                    if (orientations.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} heeft geen eenduidige oriëntatie", this), this);

                    _collectorOrientation = orientations.First();
                }

                return _collectorOrientation.Value;
            }
        }

        /// <summary>
        /// The calculation value of the collector slope, in graden, op te geven met 1 decimaal.
        /// </summary>
        public double CollectorSlope
        {
            get
            {
                if (_collectorSlope == null)
                {
                    // Same pattern as CollectorOrientation, applied to SlopeAngle values measured
                    // from vertical.
                    IList<SlopeAngle> slopes
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data.Geometry.SlopeFromVertical)
                                         .Distinct().ToList();

                    // As with orientation, more than one distinct slope is a hard error.
                    if (slopes.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} heeft geen eenduidige hellingshoek", this), this);

                    _collectorSlope = slopes.First();
                }

                return _collectorSlope.Value;
            }
        }

        /// <summary>
        /// The schaduwreductiefactor.
        /// </summary>
        public double CollectorShadingReductionFactor
        {
            get
            {
                if (_collectorShadingReductionFactor == null)
                {
                    // Checking for a positive total area avoids dividing by zero. A system with no
                    // area gets a factor of 0.0.
                    if (CollectorArea > 0)
                    {
                        // Area-weighted mean. For example, areas 2 m² and 3 m² with factors 0.8
                        // and 1.0 give (1.6 + 3.0) / 5 = 0.92.
                        _collectorShadingReductionFactor
                            = SolarGenerators.Sum(gen => gen.SolarBoilerData.SolarCollector.Data.Geometry.ShadingReductionFactor * gen.SolarBoilerData.SolarCollector.Data.Geometry.Area);
                        // Divides by the cached CollectorArea, so both properties rest on the same
                        // total.
                        _collectorShadingReductionFactor /= CollectorArea;
                    }
                    else
                    {
                        _collectorShadingReductionFactor = 0.0;
                    }
                }

                return _collectorShadingReductionFactor.Value;
            }
        }

        /// <summary>
        /// The collector area (m²).
        /// </summary>
        public double CollectorArea
        {
            get
            {
                if (_collectorArea == null)
                    _collectorArea = SolarGenerators.Sum(gen => gen.SolarBoilerData.SolarCollector.Data.Geometry.Area);

                return _collectorArea.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the solar system complies to the "ZonneKeur" label.
        /// </summary>
        public bool CompliesToSolarLabel
        {
            get
            {
                if (_compliesToSolarLabel == null)
                {
                    IEnumerable<bool> compliesToSolarLabels
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.CompliesToSolarLabel).Distinct().ToList();

                    // Mixed label values do not throw. They are logged and resolved to false.
                    if (compliesToSolarLabels.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. het zonnekeurlabel; de berekening gaat uit van geen zonnekeurlabel", this));
                        _compliesToSolarLabel = false;
                    }
                    else
                    {
                        _compliesToSolarLabel = compliesToSolarLabels.First();
                    }
                }

                return _compliesToSolarLabel.Value;
            }
        }

        /// <summary>
        /// The storage tank volume.
        /// </summary>
        public double StorageTankVolume
        {
            get
            {
                if (_storageTankVolume == null)
                {
                    // Plain total over all generators. It is also the divisor of the three
                    // volume-weighted tank properties below.
                    _storageTankVolume = SolarGenerators.Sum(gen => gen.SolarBoilerData.StorageTank.Volume);
                }

                return _storageTankVolume.Value;
            }
        }

        /// <summary>
        /// The storage tank volume used for reheating.
        /// </summary>
        public double StorageTankVolumeUsedForReheating
        {
            get
            {
                if (_storageTankVolumeUsedForReheating == null)
                {
                    // Total of the reheating portions, summed separately from StorageTankVolume.
                    _storageTankVolumeUsedForReheating = SolarGenerators.Sum(gen => gen.SolarBoilerData.StorageTank.VolumeUsedForReheating);
                }

                return _storageTankVolumeUsedForReheating.Value;
            }
        }

        /// <summary>
        /// The calculation method for the contribution by solar power.
        /// </summary>
        public SolarBoilerCalculationMethod CalculationMethod
        {
            get
            {
                if (_calculationMethod == null)
                {
                    IEnumerable<SolarBoilerCalculationMethod> calculationMethods
                            = SolarGenerators.Select(gen => gen.SolarBoilerData.CalculationMethod).Distinct().ToList();

                    // Generators must agree on one calculation method, otherwise this throws.
                    if (calculationMethods.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} heeft geen eenduidige bepalingsmethode voor de zonbijdrage", this), this);

                    _calculationMethod = calculationMethods.First();
                }

                return _calculationMethod.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the energy emission should be determined based on the Dutch standard (NEN 7120).
        /// </summary>
        public bool EnergyEmissionBasedOnFlatRate
        {
            get
            {
                if (_energyEmissionBasedOnFlatRate == null)
                {
                    IEnumerable<bool> values
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.EnergyEmissionBasedOnFlatRate).Distinct().ToList();

                    // A mixed flag throws. The same message is also used by
                    // EnergyContributionBasedOnFlatRate.
                    if (values.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} geeft niet eenduidig aan of de berekening forfaitair is", this), this);

                    _energyEmissionBasedOnFlatRate = values.First();
                }

                return _energyEmissionBasedOnFlatRate.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the energy emission is relevant.
        /// </summary>
        public virtual bool EnergyEmissionIsRelevant
        {
            // Not cached and virtual, so it is re-evaluated on each read and a subclass may
            // override it. True as soon as one generator marks emission relevant.
            get { return SolarGenerators.Any(g => g.SolarBoilerData.EnergyEmissionIsRelevant); }
        }

        /// <summary>
        /// A value indicating whether the energy contribution heat storage is relevant.
        /// </summary>
        public virtual bool EnergyContributionHeatStorageIsRelevant
        {
            // Not cached; true if at least one generator marks heat storage relevant.
            get { return SolarGenerators.Any(g => g.SolarBoilerData.EnergyContributionHeatStorageIsRelevant); }
        }

        /// <summary>
        /// Energy emission (J/m².K.dag).
        /// </summary>
        public double EnergyEmission
        {
            get
            {
                // Only generators with relevant emission contribute to the sum. With none, the
                // total is 0.
                if (_energyEmission == null)
                    _energyEmission = SolarGenerators.Where(gen => gen.SolarBoilerData.EnergyEmissionIsRelevant)
                                                     .Sum(gen => gen.SolarBoilerData.EnergyEmission);

                return _energyEmission.Value;
            }
        }

        /// <summary>
        /// Warmteopslag; De bijdrage van de warmte uit opslag in het voorraadvat in MJ per m² bruto collector opp.
        /// </summary>
        public double EnergyContributionHeatStorage
        {
            get
            {
                if (_energyContributionHeatStorage == null)
                    _energyContributionHeatStorage = SolarGenerators.Where(gen => gen.SolarBoilerData.EnergyContributionHeatStorageIsRelevant)
                                                                    .Sum(gen => gen.SolarBoilerData.EnergyContributionHeatStorage);

                return _energyContributionHeatStorage.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the energy contribution should be determined based on the Dutch standard (NEN 7120).
        /// </summary>
        public bool EnergyContributionBasedOnFlatRate
        {
            get
            {
                if (_energyContributionBasedOnFlatRate == null)
                {
                    // The per-generator form of this flag also decides which tanks feed the
                    // insulation lambda, thickness and uninsulated-area properties.
                    IEnumerable<bool> values
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.EnergyContributionBasedOnFlatRate).Distinct().ToList();

                    if (values.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} geeft niet eenduidig aan of de berekening forfaitair is", this), this);

                    _energyContributionBasedOnFlatRate = values.First();
                }

                return _energyContributionBasedOnFlatRate.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the collector(s) is/are spectral selective.
        /// </summary>
        public bool CollectorIsSpectrallySelective
        {
            get
            {
                if (_collectorIsSpectrallySelective == null)
                {
                    IEnumerable<bool> values =
                        SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data.IsSpectrallySelective).Distinct().ToList();

                    // Disagreement falls back to not spectrally selective (false), with a warning.
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} geeft niet eenduidig aan of de collector spectraal selectief is; de berekening gaat uit van niet spectraal selectief", this));
                        _collectorIsSpectrallySelective = false;
                    }
                    else
                    {
                        _collectorIsSpectrallySelective = values.First();
                    }
                }

                return _collectorIsSpectrallySelective.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the pipes are insulated.
        /// </summary>
        public bool PipesAreInsulated
        {
            get
            {
                if (_pipesAreInsulated == null)
                {
                    IEnumerable<bool> values =
                        SolarGenerators.Select(gen => gen.SolarBoilerData.PipesAreInsulated).Distinct().ToList();

                    // Disagreement falls back to uninsulated pipes (false), with a warning.
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de leidingisolatie; de berekening gaat uit van geen isolatie", this));
                        _pipesAreInsulated = false;
                    }
                    else
                    {
                        _pipesAreInsulated = values.First();
                    }
                }

                return _pipesAreInsulated.Value;
            }
        }

        /// <summary>
        /// The reheating operation mode.
        /// </summary>
        public SolarBoilerReheatingOperationMode ReheatingOperationMode
        {
            get
            {
                if (_reheatingOperationMode == null)
                {
                    // Descending rank puts OnlyAtNight (2) before Continuous (1), so OnlyAtNight
                    // is cached when both occur.
                    IEnumerable<SolarBoilerReheatingOperationMode> reheatingOperationModes
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.ReheatingOperationMode)
                                         .Distinct().OrderByDescending(GetReheatingOperationModeOrder).ToList();

                    if (reheatingOperationModes.Count() > 1)
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de bedrijfswijze voor naverwarming; de berekening gaat uit van het type met het laagste rendement", this));

                    _reheatingOperationMode = reheatingOperationModes.First();
                }

                return _reheatingOperationMode.Value;
            }
        }

        /// <summary>
        /// A larger number is preferred on disagreement. Unlisted values throw while the caller
        /// sorts.
        /// </summary>
        private static int GetReheatingOperationModeOrder(
            SolarBoilerReheatingOperationMode reheatingOperationMode)
        {
            switch (reheatingOperationMode)
            {
                case SolarBoilerReheatingOperationMode.Continuous:
                    return 1;
                case SolarBoilerReheatingOperationMode.OnlyAtNight:
                    return 2;
            }
            throw new ArgumentOutOfRangeException("reheatingOperationMode");
        }

        /// <summary>
        /// The storage tank location.
        /// </summary>
        public StorageTankLocation StorageTankLocation
        {
            get
            {
                if (_storageTankLocation == null)
                {
                    // Outside (3) outranks UnheatedSpace (2) and HeatedSpace (1), so any mix that
                    // includes Outside resolves to Outside.
                    IEnumerable<StorageTankLocation> storageTankLocations
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.StorageTank.Location)
                                         .Distinct().OrderByDescending(GetStorageTankLocationOrder).ToList();

                    if (storageTankLocations.Count() > 1)
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de locatie van het opslagvat; de berekening gaat uit van buiten", this));

                    _storageTankLocation = storageTankLocations.First();
                }

                return _storageTankLocation.Value;
            }
        }

        private static int GetStorageTankLocationOrder(StorageTankLocation storageTankLocation)
        {
            switch (storageTankLocation)
            {
                case StorageTankLocation.HeatedSpace:
                    return 1;
                case StorageTankLocation.UnheatedSpace:
                    return 2;
                case StorageTankLocation.Outside:
                    return 3;
            }
            throw new ArgumentOutOfRangeException("storageTankLocation");
        }

        /// <summary>
        /// A value indicating whether the storage tank has a user defined heat transfer coefficient.
        /// </summary>
        public bool StorageTankHasUserDefinedHeatTransferCoefficient
        {
            get
            {
                if (_storageTankStorageTankHasUserDefinedHeatTransferCoefficient == null)
                {
                    IEnumerable<bool> values
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.StorageTank.HasUserDefinedHeatTransferCoefficient)
                                         .Distinct().ToList();

                    // Unlike the other tank values, a mix of defined and undefined coefficients
                    // throws instead of falling back.
                    if (values.Count() > 1)
                        throw new EpgCalculationException(string.Format("{0} geeft niet eenduidig aan of de warmteoverdracht van het voorraadvat bekend is", this), this);

                    _storageTankStorageTankHasUserDefinedHeatTransferCoefficient = values.First();
                }

                return _storageTankStorageTankHasUserDefinedHeatTransferCoefficient.Value;
            }
        }

        /// <summary>
        /// Total U-waarde cilindrisch oppervlakte in W/m².K.
        /// </summary>
        public double StorageTankUserDefinedHeatTransferCoefficient
        {
            get
            {
                if (_storageTankUserDefinedHeatTransferCoefficient == null)
                {
                    // Volume-weighted mean over tanks flagged with a user-defined coefficient. For
                    // example, one 150 L tank at 1.2 gives 180 / 150 = 1.2. The numerator takes
                    // only flagged tanks, while the divisor is StorageTankVolume over all
                    // generators.
                    _storageTankUserDefinedHeatTransferCoefficient
                        = SolarGenerators.Where(gen => gen.SolarBoilerData.StorageTank.HasUserDefinedHeatTransferCoefficient)
                                         .Sum(gen => gen.SolarBoilerData.StorageTank.UserDefinedHeatTransferCoefficient * gen.SolarBoilerData.StorageTank.Volume);
                    _storageTankUserDefinedHeatTransferCoefficient /= StorageTankVolume;
                }

                return _storageTankUserDefinedHeatTransferCoefficient.Value;
            }
        }

        /// <summary>
        /// Lambdawaarde van de isolatielaag in W/m.K.
        /// </summary>
        public double StorageTankInsulationLambda
        {
            get
            {
                if (_storageTankInsulationLambda == null)
                {
                    // Volume-weighted lambda over tanks that are neither flat-rate nor
                    // user-defined. The divisor is the total StorageTankVolume.
                    _storageTankInsulationLambda
                        = SolarGenerators.Where(gen => !gen.SolarBoilerData.EnergyContributionBasedOnFlatRate && !gen.SolarBoilerData.StorageTank.HasUserDefinedHeatTransferCoefficient)
                                         .Sum(gen => gen.SolarBoilerData.StorageTank.InsulationLambda * gen.SolarBoilerData.StorageTank.Volume);
                    _storageTankInsulationLambda /= StorageTankVolume;
                }

                return _storageTankInsulationLambda.Value;
            }
        }

        /// <summary>
        /// Dikte van de thermische isolatielaag in meter.
        /// </summary>
        public double StorageTankInsulationThickness
        {
            get
            {
                if (_storageTankInsulationThickness == null)
                {
                    _storageTankInsulationThickness
                        = SolarGenerators.Where(gen => !gen.SolarBoilerData.EnergyContributionBasedOnFlatRate && !gen.SolarBoilerData.StorageTank.HasUserDefinedHeatTransferCoefficient)
                                         .Sum(gen => (double)gen.SolarBoilerData.StorageTank.InsulationThickness * 0.001 * gen.SolarBoilerData.StorageTank.Volume);
                    _storageTankInsulationThickness /= StorageTankVolume;
                }

                return _storageTankInsulationThickness.Value;
            }
        }

        /// <summary>
        /// Oppervlakte van het cilindrisch vlak dat niet door thermische isolatie is afgedekt in m².
        /// </summary>
        public double StorageTankAreaWithoutInsulation
        {
            get
            {
                if (_storageTankAreaWithoutInsulation == null)
                {
                    // Same tank filter as the lambda and thickness properties, so all three
                    // describe the same set of tanks.
                    IEnumerable<Generator> storageTanksForWhichAssumptionMustBeMade
                        = SolarGenerators.Where(gen => !gen.SolarBoilerData.EnergyContributionBasedOnFlatRate && !gen.SolarBoilerData.StorageTank.HasUserDefinedHeatTransferCoefficient);
                    // Each tank's uninsulated area is weighted by that tank's own conductance,
                    // lambda divided by thickness in meters.
                    double numerator = storageTanksForWhichAssumptionMustBeMade.Sum(gen => (gen.SolarBoilerData.StorageTank.InsulationLambda / ((double)gen.SolarBoilerData.StorageTank.InsulationThickness * 0.001)) * gen.SolarBoilerData.StorageTank.AreaWithoutInsulation);
                    // Dividing by the mean conductance gives an equivalent area. For example, one
                    // tank with lambda 0.04, thickness 50 (0.05 m) and area 0.2 gives 0.8 × 0.2 /
                    // (0.04 / 0.05) = 0.2, its own area. This reads the two cached means,
                    // computing them first if needed.
                    _storageTankAreaWithoutInsulation = numerator / (StorageTankInsulationLambda / StorageTankInsulationThickness);
                }

                return _storageTankAreaWithoutInsulation.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the auxiliary energy calculation should be determined based on the Dutch standard (NEN 7120).
        /// </summary>
        public bool AuxiliaryEnergyCalculationBasedOnFlatRate
        {
            get
            {
                if (_auxiliaryEnergyCalculationBasedOnFlatRate == null)
                {
                    IEnumerable<bool> values
                        = SolarGenerators.Select(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCalculationBasedOnFlatRate)
                                         .Distinct().ToList();

                    // Disagreement falls back to the flat-rate method (true). The label,
                    // selectivity and insulation flags fall back to false instead.
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de rekenmethode hulpenergie; de berekening gaat uit van een forfaitaire rekenmethode", this));
                        _auxiliaryEnergyCalculationBasedOnFlatRate = true;
                    }
                    else
                    {
                        _auxiliaryEnergyCalculationBasedOnFlatRate = values.First();
                    }
                }

                return _auxiliaryEnergyCalculationBasedOnFlatRate.Value;
            }
        }

        /// <summary>
        /// A value indicating whether the collector pump is rated based on the Dutch standard (NEN 7120).
        /// </summary>
        public bool CalculationValueCollectorPumpBasedOnFlatRate
        {
            get
            {
                if (_calculationValueCollectorPumpBasedOnFlatRate == null)
                {
                    // Only generators for which this flag is relevant are compared. If none is
                    // relevant, the list is empty and First throws InvalidOperationException.
                    IEnumerable<bool> values = SolarGenerators
                        .Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CalculationValueCollectorPumpBasedOnFlatRateIsRelevant)
                        .Select(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CalculationValueCollectorPumpBasedOnFlatRate)
                        .Distinct().ToList();

                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de rekenwaarden voor de collectorpomp; de berekening gaat uit van een forfaitaire rekenwaarden", this));
                        _calculationValueCollectorPumpBasedOnFlatRate = true;
                    }
                    else
                    {
                        _calculationValueCollectorPumpBasedOnFlatRate = values.First();
                    }
                }

                return _calculationValueCollectorPumpBasedOnFlatRate.Value;
            }
        }

        /// <summary>
        /// A value indicating whether there is a collector pump present.
        /// </summary>
        public bool HasCollectorPump
        {
            get
            {
                if (_hasCollectorPump == null)
                {
                    IEnumerable<bool> values = SolarGenerators
                        .Select(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.HasCollectorPump).Distinct().ToList();

                    // Mixed answers assume a collector pump is present (true).
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van een collectorpomp; de berekening gaat uit van een aanwezige pomp", this));
                        _hasCollectorPump = true;
                    }
                    else
                    {
                        _hasCollectorPump = values.First();
                    }
                }

                return _hasCollectorPump.Value;
            }
        }

        /// <summary>
        /// Elektrisch vermogen van de collectorpomp (Watt).
        /// </summary>
        public double CollectorPumpPower
        {
            get
            {
                if (_collectorPumpPower == null)
                {
                    // Sum over generators whose pump power is relevant; 0 when there are none.
                    _collectorPumpPower = SolarGenerators.Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CollectorPumpPowerIsRelevant)
                            .Sum(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CollectorPumpPower);
                }

                return _collectorPumpPower.Value;
            }
        }

        /// <summary>
        /// Het elektrische vermogen van een regeling op intensiteit van de collectorpomp in W/m² collector bruto opp.
        /// </summary>
        public double CollectorPumpControlPower
        {
            get
            {
                if (_collectorPumpControlPower == null)
                {
                    // Filtered by the same pump-power relevance flag as CollectorPumpPower, not by
                    // a separate control-power flag.
                    _collectorPumpControlPower = SolarGenerators.Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CollectorPumpPowerIsRelevant)
                            .Sum(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.CollectorPumpControlPower);
                }

                return _collectorPumpControlPower.Value;
            }
        }

        /// <summary>
        /// De jaarlijkse hulpenergie van de collectorpomp in MJ per vast woningequivalent.
        /// </summary>
        public double AuxiliaryEnergyCollectorPump
        {
            get
            {
                if (_auxiliaryEnergyCollectorPump == null)
                {
                    // Uses its own relevance flag, so a generator can contribute here without
                    // contributing pump power, and the reverse.
                    _auxiliaryEnergyCollectorPump = SolarGenerators.Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCollectorPumpIsRelevant)
                            .Sum(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCollectorPump);
                }

                return _auxiliaryEnergyCollectorPump.Value;
            }
        }

        /// <summary>
        /// A value indicating whether there is frost protection present.
        /// </summary>
        public bool HasFrostProtection
        {
            get
            {
                if (_hasFrostProtection == null)
                {
                    IEnumerable<bool> values = SolarGenerators
                        .Select(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.HasFrostProtection).Distinct().ToList();

                    // Mixed answers assume frost protection is present (true), with a warning.
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van vorstbeveiliging; de berekening gaat uit van vorstbeveiliging", this));
                        _hasFrostProtection = true;
                    }
                    else
                    {
                        _hasFrostProtection = values.First();
                    }
                }

                return _hasFrostProtection.Value;
            }
        }

        /// <summary>
        /// Het elektrische vermogen van de vorstbeveiliging in W/m² collector bruto opp.
        /// </summary>
        public double FrostProtectionPower
        {
            get
            {
                if (_frostProtectionPower == null)
                {
                    // Sum over generators whose frost protection power is relevant; 0 when there
                    // are none.
                    _frostProtectionPower = SolarGenerators.Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.FrostProtectionPowerIsRelevant)
                            .Sum(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.FrostProtectionPower);
                }

                return _frostProtectionPower.Value;
            }
        }

        /// <summary>
        /// De jaarlijkse hulpenergie voor een vorstbeveiliging in MJ per vast woningequivalent.
        /// </summary>
        public double AuxiliaryEnergyFrostProtection
        {
            get
            {
                if (_auxiliaryEnergyFrostProtection == null)
                {
                    // Filtered by its own relevance flag, independently of FrostProtectionPower.
                    _auxiliaryEnergyFrostProtection = SolarGenerators.Where(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.AuxiliaryEnergyFrostProtectionIsRelevant)
                            .Sum(gen => gen.SolarBoilerData.AuxiliaryEnergySolarBoiler.AuxiliaryEnergyFrostProtection);
                }

                return _auxiliaryEnergyFrostProtection.Value;
            }
        }

        /// <summary>
        /// The collector values of the calculation's flat-rate tables, the least favourable of the connected collectors.
        /// </summary>
        public double CollectorEfficiency => Collectors.Min(collector => (double)collector.GetFlatRateEfficiency(CompliesToSolarLabel));

        /// <summary>
        /// Like the other flat-rate collector values, this is not cached. Each read walks
        /// Collectors again and passes CompliesToSolarLabel to select the table values. Max takes
        /// the highest loss among the collectors.
        /// </summary>
        public double CollectorHeatLossCoefficient => Collectors.Max(collector => (double)collector.GetFlatRateHeatLossCoefficient(CompliesToSolarLabel));

        /// <summary>
        /// Highest temperature-dependent loss among the distinct collectors, following the same
        /// rule as CollectorHeatLossCoefficient.
        /// </summary>
        public double CollectorTemperatureDependentHeatLossCoefficient => Collectors.Max(collector => (double)collector.GetFlatRateTemperatureDependentHeatLossCoefficient(CompliesToSolarLabel));

        /// <summary>
        /// Smallest angle-dependency value among the distinct collectors.
        /// </summary>
        public double CollectorAngleDependencyCoefficient => Collectors.Min(collector => (double)collector.GetFlatRateAngleDependencyCoefficient(CompliesToSolarLabel));

        /// <summary>
        /// Smallest heat exchanger transfer value among the distinct collectors.
        /// </summary>
        public double CollectorHeatExchangerHeatTransferCoefficient => Collectors.Min(collector => (double)collector.GetFlatRateHeatExchangerHeatTransferCoefficient(CompliesToSolarLabel));

        /// <summary>
        /// Distinct collapses collector data shared by several generators, so each is compared
        /// once. Min and Max over an empty sequence throw InvalidOperationException.
        /// </summary>
        private IEnumerable<SolarCollectorData> Collectors => SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data).Distinct();

        /// <summary>
        /// De collectoren die een PVT-deel hebben.
        /// </summary>
        public IList<SolarCollectorData> SolarCollectorsWithPvt
        {
            get
            {
                // Computed once through ??. Unlike Collectors, no Distinct is applied, so
                // collector data reached through two generators is listed twice and counted twice
                // in PvtArea.
                return _solarCollectorsWithPvt
                       ?? (_solarCollectorsWithPvt = SolarGenerators.Select(gen => gen.SolarBoilerData.SolarCollector.Data)
                                                                    .Where(coldata => coldata.IsPvtSystem).ToList());
            }
        }

        /// <summary>
        /// Een indicatie op het PVT-paneel gespecificeerd opbrengstreductiefactor (+-10%), is gegeven.
        /// </summary>
        public bool PvtHasUserDefinedReductionFraction
        {
            get
            {
                if (_pvtHasUserDefinedReductionFraction == null)
                {
                    IEnumerable<bool> values =
                        SolarCollectorsWithPvt.Select(col => col.PvtSystem.HasUserDefinedReductionFraction).Distinct().ToList();

                    // Disagreement among PVT collectors falls back to no user-defined reduction
                    // fraction (false).
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van een afwijkende opbrengstfactor van het PVT-paneel; de berekening gaat uit van geen afwijkende opbrengstfactor", this));
                        _pvtHasUserDefinedReductionFraction = false;
                    }
                    else
                    {
                        _pvtHasUserDefinedReductionFraction = values.First();
                    }
                }

                return _pvtHasUserDefinedReductionFraction.Value;
            }
        }

        /// <summary>
        /// Het opbrengstreductiefactor van het PVT-deel, gespecificeerd door de gebruiker in de bouwbesluitcalculator.
        /// </summary>
        public double PvtUserDefinedReductionFraction
        {
            get
            {
                if (_pvtUserDefinedReductionFraction == null)
                {
                    // Takes the smallest fraction among the PVT collectors flagged with a
                    // user-defined value.
                    _pvtUserDefinedReductionFraction
                        = SolarCollectorsWithPvt.Where(col => col.PvtSystem.HasUserDefinedReductionFraction)
                                                .Min(col => col.PvtSystem.UserDefinedReductionFraction);
                }

                return _pvtUserDefinedReductionFraction.Value;
            }
        }

        /// <summary>
        /// The type of the PVT-system ventilation.
        /// </summary>
        public PhotoVoltaicVentilationType PvtVentilationType
        {
            get
            {
                if (_pvtVentilationType == null)
                {
                    // NotVentilated (3) outranks ModeratelyVentilated (2) and StronglyVentilated
                    // (1), so it is cached on any mix that includes it. With no PVT collectors,
                    // First throws.
                    IEnumerable<PhotoVoltaicVentilationType> pvtVentilationTypes
                        = SolarCollectorsWithPvt.Select(col => col.PvtSystem.VentilationType)
                                                .Distinct().OrderByDescending(GetPvtVentilationTypeOrder).ToList();

                    if (pvtVentilationTypes.Count() > 1)
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de bouwintegratie van het PVT-deel; de berekening gaat uit van niet geventileerd", this));

                    _pvtVentilationType = pvtVentilationTypes.First();
                }

                return _pvtVentilationType.Value;
            }
        }

        /// <summary>
        /// A larger number is preferred when PVT collectors disagree; unlisted values throw.
        /// </summary>
        private static int GetPvtVentilationTypeOrder(PhotoVoltaicVentilationType pvtVentilationType)
        {
            switch (pvtVentilationType)
            {
                case PhotoVoltaicVentilationType.StronglyVentilated:
                    return 1;
                case PhotoVoltaicVentilationType.ModeratelyVentilated:
                    return 2;
                case PhotoVoltaicVentilationType.NotVentilated:
                    return 3;
            }
            throw new ArgumentOutOfRangeException("pvtVentilationType");
        }

        /// <summary>
        /// Een indicatie op het PVT-paneel gespecificeerd piekvermogen, is gegeven.
        /// </summary>
        public bool PvtHasUserDefinedPeakPower
        {
            get
            {
                if (_pvtHasUserDefinedPeakPower == null)
                {
                    IEnumerable<bool> values =
                        SolarCollectorsWithPvt.Select(col => col.PvtSystem.HasUserDefinedPeakPower).Distinct().ToList();

                    // Disagreement falls back to no user-defined peak power (false), with a
                    // warning.
                    if (values.Count() > 1)
                    {
                        Logger.Warn(string.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van een afwijkend piekvermogen van het PVT-paneel; de berekening gaat uit van geen afwijkend piekvermogen", this));
                        _pvtHasUserDefinedPeakPower = false;
                    }
                    else
                    {
                        _pvtHasUserDefinedPeakPower = values.First();
                    }
                }

                return _pvtHasUserDefinedPeakPower.Value;
            }
        }

        /// <summary>
        /// Het piekvermogen, gespecificeerd door de gebruiker in de bouwbesluitcalculator.
        /// </summary>
        public double PvtUserDefinedPeakPower
        {
            get
            {
                if (_pvtUserDefinedPeakPower == null)
                {
                    // Takes the smallest peak power among the PVT collectors flagged with a
                    // user-defined value.
                    _pvtUserDefinedPeakPower
                        = SolarCollectorsWithPvt.Where(col => col.PvtSystem.HasUserDefinedPeakPower)
                                                .Min(col => col.PvtSystem.UserDefinedPeakPower);
                }

                return _pvtUserDefinedPeakPower.Value;
            }
        }

        /// <summary>
        /// The type of photovoltaic cell.
        /// </summary>
        public PhotoVoltaicType PvtType
        {
            get
            {
                if (_pvtType == null)
                {
                    // AmorphousSiliconWithSingleJunction has the top rank (6) and wins any mix
                    // that includes it. With only the two crystalline types,
                    // MultiCrystallineSilicon (2) beats MonoCrystallineSilicon (1).
                    IEnumerable<PhotoVoltaicType> pvtTypes
                        = SolarCollectorsWithPvt.Select(col => col.PvtSystem.PhotoVoltaicType)
                                                .Distinct().OrderByDescending(GetPvtTypeOrder).ToList();

                    if (pvtTypes.Count() > 1)
                        Logger.Warn(string.Format("{0} heeft geen eenduidig type PV-cel; de berekening gaat uit van amorf silicium met enkelvoudige junctie", this));

                    _pvtType = pvtTypes.First();
                }

                return _pvtType.Value;
            }
        }

        /// <summary>
        /// </summary>
        private static int GetPvtTypeOrder(PhotoVoltaicType pvtType)
        {
            // Ranks cell types 1 to 6 for PvtType. The highest number present is used, and
            // unlisted values throw.
            switch (pvtType)
            {
                case PhotoVoltaicType.MonoCrystallineSilicon:
                    return 1;
                case PhotoVoltaicType.MultiCrystallineSilicon:
                    return 2;
                case PhotoVoltaicType.CopperIndiumGalliumDiselenide:
                    return 3;
                case PhotoVoltaicType.CadmiumTelluride:
                    return 4;
                case PhotoVoltaicType.AmorphousSiliconWithMultipleJunctions:
                    return 5;
                case PhotoVoltaicType.AmorphousSiliconWithSingleJunction:
                    return 6;
            }
            throw new ArgumentOutOfRangeException("pvtType");
        }

        /// <summary>
        /// Het PV-paneel-oppervlak van het PVT-deel.
        /// </summary>
        public double PvtArea
        {
            get
            {
                if (_pvtArea == null)
                {
                    // Sum of PvtArea over SolarCollectorsWithPvt, which gives 0 for a system
                    // without PVT collectors.
                    _pvtArea = SolarCollectorsWithPvt.Sum(col => col.PvtArea);
                }

                return _pvtArea.Value;
            }
        }

        /// <summary>
        /// Returns a string that represents this solar energy system.
        /// </summary>
        public override string ToString()
        {
            // This text is what {0} expands to in every exception and warning message in this
            // class.
            string heating = HeatingGeneration != null ? HeatingGeneration.ToString() : string.Empty;
            string dhw = DhwGeneration != null ? DhwGeneration.ToString() : string.Empty;
            // The joining word appears only when both connections are set. For example, with only
            // DhwGeneration set, the text ends with the DHW description alone.
            string and = (HeatingGeneration != null && DhwGeneration != null) ? " en " : string.Empty;
            return string.Format("Zonne-energiesysteem, gekoppeld aan {0}{1}{2}", heating, and, dhw);
        }
    }
}
