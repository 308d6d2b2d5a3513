/*
 * Merges the DHW distribution systems of one DHW system into a single set of values for the
 * calculation. Where the systems disagree, it picks one value by a fixed rule and logs a warning.
 * Systems come in through AddDistributionSystem, and CheckDistribution then tests the parent
 * system's individual flag against its system type and against any circulation line.
 * HasCirculationLine builds a shared list of the systems that have a circulation line, and every
 * later property reads only that list, so it must be read first. The nullable-backed properties
 * compute their value on first read and cache it, so systems added after that read do not change
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// Warnings and exceptions name an instance through ToString, which lists the parent system's
    /// zones.
    /// </summary>
    public class EpgDhwDistribution
    {
        /// <summary>
        /// Starts with an empty list; the parent system supplies the individual flag, the system
        /// type and the zones used by the checks and by ToString.
        /// </summary>
        public EpgDhwDistribution(EpgDhwSystem dhwSystem)
        {
            ParentSystem = dhwSystem;
            DistributionSystems = new List<LibraryItem<DistributionDhwData>>();
        }

        public EpgDhwSystem ParentSystem
        {
            get; private set;
        }

        public IList<LibraryItem<DistributionDhwData>> DistributionSystems
        {
            get; private set;
        }

        /// <summary>
        /// A system already in the list, by the list's own Contains equality, is skipped and not
        /// checked again. A new system is appended first and its generation configuration is
        /// checked afterwards, so the check runs only for newly added systems.
        /// </summary>
        public void AddDistributionSystem(LibraryItem<DistributionDhwData> distributionSystem)
        {
            if (!DistributionSystems.Contains(distributionSystem))
            {
                DistributionSystems.Add(distributionSystem);

                if (!distributionSystem.Data.CheckGenerationConfiguration())
                {
                    throw new EpgCalculationException(
                        string.Format("DHW distribution system '{0}' is not connected to a generation configuration or to a generation configuration of the wrong type",
                            distributionSystem), this);
                }
            }
        }

        /// <summary>
        /// Call this after all systems are added, because reading HasCirculationLine here fixes the
        /// cached list of circulating systems for every later property.
        /// </summary>
        public void CheckDistribution()
        {
            // A circulation line is rejected on an individual system whatever its system type, so
            // this test comes before the switch.
            if (HasCirculationLine && ParentSystem.IsIndividualSystem)
            {
                throw new EpgCalculationException(
                    string.Format("{0} is een individueel systeem met een circulatieleiding; deze combinatie is niet toegestaan", this), this);
            }

            var systemType = ParentSystem.SystemType;

            // The three individual types require IsIndividualSystem to be true and the four
            // collective types require it to be false. Any other enum value, including one added
            // later, throws ArgumentOutOfRangeException.
            switch (systemType)
            {
                case DhwSystemType.IndividualComplete:
                case DhwSystemType.IndividualAssembledBasedOnSolarEnergySystem:
                case DhwSystemType.IndividualAssembledBasedOnHeatPump:
                    if (!ParentSystem.IsIndividualSystem)
                    {
                        throw new EpgCalculationException(
                            string.Format("{0} is een collectief systeem maar is op basis van de tapwateropwekkers van het type '{1}'",
                                this,
                                ResourceEnumConverter.ConvertToString(systemType)), this);
                    }
                    break;
                case DhwSystemType.CollectiveDirect:
                case DhwSystemType.CollectiveExternalHeat:
                case DhwSystemType.CollectiveIndirectWithStorage:
                case DhwSystemType.CollectiveIndirectWithoutStorage:
                    if (ParentSystem.IsIndividualSystem)
                    {
                        throw new EpgCalculationException(
                            string.Format("{0} is een individueel systeem maar is op basis van de tapwateropwekkers van het type '{1}'",
                                this,
                                ResourceEnumConverter.ConvertToString(systemType)), this);
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public bool HasCirculationLine
        {
            get
            {
                // The result is true when at least one system circulates, and a mix counts as
                // present. Example: with three systems of which one circulates, the count is 1,
                // which is neither 0 nor 3, so a warning is logged and the result is true. With no
                // systems the count is 0, nothing is logged, and the result is false.
                if (!_hasCirculationLine.HasValue)
                {
                    // This filtered list feeds every property below and is built only here, so it
                    // stays null until this property is read.
                    _distributionItemsWithCirculation = DistributionSystems.Where(distr => distr.Data.HasCirculationLine).ToList();
                    int nrOfDistrItemsWithCirculation = _distributionItemsWithCirculation.Count;
                    if ((nrOfDistrItemsWithCirculation > 0) && (nrOfDistrItemsWithCirculation != DistributionSystems.Count))
                    {
                        Logger.Warn(
                            String.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van een circulatieleiding; de berekening neemt aan dat een circulatieleiding aanwezig is", this));
                    }
                    _hasCirculationLine = (nrOfDistrItemsWithCirculation > 0);
                }
                return _hasCirculationLine.Value;
            }
        }

        public bool EfficiencyBasedOnFlatRate
        {
            get
            {
                // Flat rate wins on a mix: the result is true when any circulating system uses a
                // flat-rate efficiency, and a warning is logged if another one does not. With no
                // circulating systems, Any gives false.
                if (!_efficiencyBasedOnFlatRate.HasValue)
                {
                    _efficiencyBasedOnFlatRate = _distributionItemsWithCirculation.Any(distr => distr.Data.EfficiencyBasedOnFlatRate);
                    if (_efficiencyBasedOnFlatRate.Value)
                    {
                        var notEfficiencyBasedOnFlatRate = _distributionItemsWithCirculation.Any(distr => !distr.Data.EfficiencyBasedOnFlatRate);
                        if (notEfficiencyBasedOnFlatRate)
                        {
                            Logger.Warn(
                                String.Format("{0} is niet eenduidig m.b.t. de bepaling van het distributierendement (forfaitair of niet); de berekening gaat uit van een forfaitair distributierendement", this));
                        }
                    }
                }
                return _efficiencyBasedOnFlatRate.Value;
            }
        }

        public bool DetailedInsulationDataIsAvailable
        {
            get
            {
                if (!_detailedInsulationDataIsAvailable.HasValue)
                {
                    // Only circulating systems without flat-rate efficiency count. The result is
                    // true only when every one of them has detailed pipe insulation data, and a
                    // mix is turned into false with a warning. If no system counts, the result is
                    // false.
                    _detailedInsulationDataIsAvailable = _distributionItemsWithCirculation.Where(distr => !distr.Data.EfficiencyBasedOnFlatRate)
                                                                                          .Any(distr => distr.Data.DetailedInsulationDataIsAvailable);
                    if (_detailedInsulationDataIsAvailable.Value)
                    {
                        var someAreNotAvailable = _distributionItemsWithCirculation.Where(distr => !distr.Data.EfficiencyBasedOnFlatRate)
                                                                                   .Any(distr => !distr.Data.DetailedInsulationDataIsAvailable);
                        if (someAreNotAvailable)
                        {
                            _detailedInsulationDataIsAvailable = false;
                            Logger.Warn(
                                String.Format("{0} is niet eenduidig m.b.t. de aanwezigheid van gedetailleerde informatie over leidingisolatie; de berekening gaat uit van de afwezigheid van deze informatie", this));
                        }
                    }
                }
                return _detailedInsulationDataIsAvailable.Value;
            }
        }

        public DistributionDhwInsulationThickness InsulationThickness
        {
            get
            {
                if (!_insulationThickness.HasValue)
                {
                    // Considers the circulating systems that lack usable detailed data, meaning
                    // flat-rate efficiency or no detailed data, and takes their thinnest
                    // insulation. Example: Medium, Small, Medium give the distinct values Medium
                    // and Small, ranked 2 and 3. Descending order puts Small first, and two
                    // distinct values trigger the warning.
                    var orderedThicknesses = _distributionItemsWithCirculation.Where(distr => distr.Data.EfficiencyBasedOnFlatRate || !distr.Data.DetailedInsulationDataIsAvailable)
                                                                              .Select(distr => distr.Data.InsulationThickness)
                                                                              .Distinct()
                                                                              .OrderByDescending(GetInsulationThicknessOrder);
                    // First needs at least one matching system and throws
                    // InvalidOperationException on an empty sequence. The query is deferred, so
                    // Count runs it a second time.
                    _insulationThickness = orderedThicknesses.First();
                    if (orderedThicknesses.Count() > 1)
                    {
                        Logger.Warn(
                            String.Format("{0} is niet eenduidig m.b.t. de dikte van de leidingisolatie; de berekening gaat uit van de minste isolatie", this));
                    }
                }
                return _insulationThickness.Value;
            }
        }

        /// <summary>
        /// A higher rank means less insulation: small 3, medium 2, large 1. Any other value
        /// throws, so a new thickness needs a rank here.
        /// </summary>
        private static int GetInsulationThicknessOrder(DistributionDhwInsulationThickness thickness)
        {
            switch (thickness)
            {
                case DistributionDhwInsulationThickness.SmallInsulationThickness:
                    return 3;
                case DistributionDhwInsulationThickness.MediumInsulationThickness:
                    return 2;
                case DistributionDhwInsulationThickness.LargeInsulationThickness:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException("thickness");
            }
        }

        public bool CirculationIsAlwaysOperational
        {
            get
            {
                if (!_circulationIsAlwaysOperational.HasValue)
                {
                    // Continuous circulation wins on a mix: the result is true when any
                    // circulating system's pumps always run, with a warning if another system's
                    // pumps do not.
                    _circulationIsAlwaysOperational = _distributionItemsWithCirculation.Any(distr => distr.Data.CirculationPumps.CirculationIsAlwaysOperational);
                    if (_circulationIsAlwaysOperational.Value)
                    {
                        var someAreNotAlwaysOperational = _distributionItemsWithCirculation.Any(distr => !distr.Data.CirculationPumps.CirculationIsAlwaysOperational);
                        if (someAreNotAlwaysOperational)
                        {
                            Logger.Warn(
                                String.Format("{0} is niet eenduidig m.b.t. de bedrijfswijze van de circulatie; de berekening gaat uit van continue circulatie", this));
                        }
                    }
                }
                return _circulationIsAlwaysOperational.Value;
            }
        }

        public Percentage CirculationOperationalPeriod
        {
            get
            {
                if (!_circulationOperationalPeriod.HasValue)
                {
                    // Only systems with part-time circulation contribute, and the longest period
                    // is chosen by Percentage's default ordering. Example: 40 % and 60 % give 60 %
                    // and a warning. Two systems both at 60 % collapse to one distinct value and
                    // log nothing.
                    var orderedPeriods = _distributionItemsWithCirculation.Where(distr => !distr.Data.CirculationPumps.CirculationIsAlwaysOperational)
                                                                             .Select(distr => distr.Data.CirculationPumps.CirculationOperationalPeriod)
                                                                             .Distinct()
                                                                             .OrderByDescending(percentage => percentage);
                    _circulationOperationalPeriod = orderedPeriods.First();
                    if (orderedPeriods.Count() > 1)
                    {
                        Logger.Warn(
                            String.Format("{0} is niet eenduidig m.b.t. de tijd dat de circulatie aan is; de berekening gaat uit van de langste duur", this));
                    }
                }
                return _circulationOperationalPeriod.Value;
            }
        }

        public bool HasUserDefinedPower
        {
            get
            {
                if (!_hasUserDefinedPower.HasValue)
                {
                    // The flag ends up true only when every circulating system has a user-defined
                    // pump power. Otherwise unknown power is assumed and a warning is logged.
                    _hasUserDefinedPower = _distributionItemsWithCirculation.Any(distr => distr.Data.CirculationPumps.HasUserDefinedPower);
                    if (_hasUserDefinedPower.Value)
                    {
                        var someDontHaveUserDefinedPower = _distributionItemsWithCirculation.Any(distr => !distr.Data.CirculationPumps.HasUserDefinedPower);
                        if (someDontHaveUserDefinedPower)
                        {
                            _hasUserDefinedPower = false;
                            Logger.Warn(
                                String.Format("{0} is niet eenduidig m.b.t. het bekend zijn van het vermogen van de circulatiepompen; de berekening gaat uit van onbekend vermogen", this));
                        }
                    }
                }
                return _hasUserDefinedPower.Value;
            }
        }

        public PowerInWatt UserDefinedPower
        {
            get
            {
                if (!_userDefinedPower.HasValue)
                {
                    // Takes the highest power among the systems that declare one, using
                    // PowerInWatt's default ordering. A single distinct value logs no warning;
                    // with no such system, First throws.
                    var orderedPower = _distributionItemsWithCirculation.Where(distr => distr.Data.CirculationPumps.HasUserDefinedPower)
                                                                          .Select(distr => distr.Data.CirculationPumps.UserDefinedPower)
                                                                          .Distinct()
                                                                          .OrderByDescending(power => power);
                    _userDefinedPower = orderedPower.First();
                    if (orderedPower.Count() > 1)
                    {
                        Logger.Warn(
                            String.Format("{0} is niet eenduidig m.b.t. het vermogen van de circulatiepompen; de berekening gaat uit van de hoogste waarde", this));
                    }
                }
                return _userDefinedPower.Value;
            }
        }

        public Pressure PumpPressure
        {
            get
            {
                if (!_pumpPressure.HasValue)
                {
                    // Uses the same filter as UserDefinedPower, the systems with a user-defined
                    // pump power, and picks the highest pressure in the same way. The pressure is
                    // therefore taken only from systems whose power is also user defined.
                    var orderedPressure = _distributionItemsWithCirculation.Where(distr => distr.Data.CirculationPumps.HasUserDefinedPower)
                                                                            .Select(distr => distr.Data.CirculationPumps.PumpPressure)
                                                                            .Distinct()
                                                                            .OrderByDescending(power => power);
                    _pumpPressure = orderedPressure.First();
                    if (orderedPressure.Count() > 1)
                    {
                        Logger.Warn(
                            String.Format("{0} is niet eenduidig m.b.t. de opvoerhoogte van de circulatiepompen; de berekening gaat uit van de hoogste waarde", this));
                    }
                }
                return _pumpPressure.Value;
            }
        }

        public IAssociationCollection<DistributionDhwPipe> DetailedInsulationData
        {
            get
            {
                // Stays null when efficiency is flat rate, and this test then repeats on each
                // read. Otherwise it returns the collection of one system rather than a merge.
                // That is the first non-flat-rate system with detailed data when
                // DetailedInsulationDataIsAvailable is true, or else the first one without it.
                if (_distributionDhwPipe == null && !EfficiencyBasedOnFlatRate)
                {
                    if (DetailedInsulationDataIsAvailable)
                    {
                        _distributionDhwPipe = _distributionItemsWithCirculation.Where(distr => !distr.Data.EfficiencyBasedOnFlatRate && distr.Data.DetailedInsulationDataIsAvailable)
                                                                                .Select(distr => distr.Data.DetailedInsulationData).First();
                    }
                    else
                    {
                        _distributionDhwPipe = _distributionItemsWithCirculation.Where(distr => !distr.Data.EfficiencyBasedOnFlatRate && !distr.Data.DetailedInsulationDataIsAvailable)
                                                                                .Select(distr => distr.Data.DetailedInsulationData).First();
                    }
                }
                return _distributionDhwPipe;
            }
        }

        /// <summary>
        /// One logger is shared by all instances, and every ambiguity warning goes through it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgDhwDistribution));

        /// <summary>
        /// Each nullable field below is null until its property is first read; the property then
        /// stores its result and returns it on later reads without recomputing.
        /// </summary>
        private bool? _hasCirculationLine;

        /// <summary>
        /// Set by HasCirculationLine and read by every property after it, so it reflects the
        /// systems present at that first read.
        /// </summary>
        private IList<LibraryItem<DistributionDhwData>> _distributionItemsWithCirculation;
        private bool? _efficiencyBasedOnFlatRate;
        private bool? _detailedInsulationDataIsAvailable;
        private DistributionDhwInsulationThickness? _insulationThickness;
        private bool? _circulationIsAlwaysOperational;
        private Percentage? _circulationOperationalPeriod;
        private bool? _hasUserDefinedPower;
        private PowerInWatt? _userDefinedPower;
        private Pressure? _pumpPressure;
        /// <summary>
        /// Cached only once a non-null collection is found, so the flat-rate case keeps it null.
        /// </summary>
        private IAssociationCollection<DistributionDhwPipe> _distributionDhwPipe;
        /// <summary>
        /// Each zone is quoted with no separator between zones: zones A and B give the prefix
        /// followed by 'A''B'. The seeded Aggregate appends to one StringBuilder and converts it to
        /// a string once at the end.
        /// </summary>
        public override string ToString()
        {
            return ParentSystem.Zones.Aggregate(new StringBuilder("Tapwaterdistributiesysteem voor zones "), (current, zone) => current.Append('\'').Append(zone).Append('\''), current => current.ToString());
        }
    }
}
