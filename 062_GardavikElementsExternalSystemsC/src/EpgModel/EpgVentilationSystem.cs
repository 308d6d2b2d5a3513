/*
 * Models one ventilation system in the calculation. It binds emission and ventilation data to the
 * zones it serves and decides whether the system counts as individual or collective. The data
 * constructor checks at once that an air handling unit is present, and that unit is read through
 * the emission data on every access. Zones are added one at a time, with duplicates skipped. The
 * individual/collective answer is worked out on first read, either from the unit's linked
 * distribution nets and their generation systems or, when the unit does no mechanical heating or
 * cooling, from the heating system of the first zone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    public class EpgVentilationSystem
    {
        /// <summary>
        /// Null indicates that it was not calculated locally (because it was not needed)
        /// </summary>
        private bool? _isIndividualSystem;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (EpgVentilationSystem));

        public EpgVentilationSystem(EpgCalculationSupport calculationSupport)
        {
            CalculationSupport = calculationSupport;
            Zones = new List<EpgZone>();
        }

        public EpgVentilationSystem(EpgCalculationSupport calculationSupport, EmissionData emissionData, EpgVentilationData ventilationData)
            : this(calculationSupport)
        {
            EmissionData = emissionData;
            VentilationData = ventilationData;
            // This runs last, so both data objects are already set; it throws when the emission
            // data carries no air handling unit, which rejects an incomplete system at
            // construction.
            CheckSystem();
        }

        public void CheckSystem()
        {
            if (Ahu == null)
                throw new EpgCalculationException(string.Format("Information about air handling is missing"), this);
        }

        public EpgCalculationSupport CalculationSupport { get; private set; }
        public EpgVentilationData VentilationData { get; private set; }
        public EmissionData EmissionData { get; private set; }
        
        public IList<EpgZone> Zones { get; set; }

        public void AddZoneToVentilationSystem(EpgZone zone)
        {
            AddZone(zone);
        }

        private void AddZone(EpgZone zone)
        {
            // Contains uses the zone's equality, so adding the same zone twice leaves one entry.
            // List order follows first addition, and both ToString and the first-zone fallback
            // depend on that order.
            if (!Zones.Contains(zone))
            {
                Zones.Add(zone);
            }
        }

        public LibraryItem<AhuData> Ahu
        {
            get { return EmissionData.AirHandlingUnit; }
        }

        /// <summary>
        /// Individual vs collective has the following meaning and/or depends on the following:
        /// 1. It determines whether or not the household civil effect benefit can apply.
        /// </summary>
        public bool IsIndividualSystem
        {
            get
            {
                // The result is computed once and cached. If the unit has mechanical supply and a
                // coil but yields no heating or cooling nets, nothing is stored, so false is
                // returned and the whole check runs again on the next read.
                if (_isIndividualSystem == null)
                {
                    var ahu = Ahu.Data;
                    if (!ahu.HasMechanicalAirSupply || (!ahu.HasHeatingCoil && !ahu.HasCoolingCoil))
                    {
                        // if ventilation is not mechanical or without cooling/heating no connected nets
                        // therefore need to get from heating system attached to zone
                        _isIndividualSystem = GetIsIndividualSystemFromHeatingSystems();
                    }
                    else
                    {
                        // Net links are checked before they are read, so a missing or broken link
                        // appears as a calculation error that names this system.
                        if (!ahu.CheckDistributionNets())
                            throw new EpgCalculationException(string.Format("{0} heeft een luchtbehandeling met een ontbrekende of foutieve koppeling naar de distributienetten", this), this);

                        var nets = ahu.GetNets(SystemType.HeatingOrAndCooling, Ahu.Name).ToList();
                        if (nets.Any())
                        {
                            if(nets.Any(net=>!net.Data.CheckGenerationConfiguration()))
                                throw new EpgCalculationException(string.Format("{0} heeft een luchtbehandeling met een ontbrekende of foutieve koppeling naar de opwekking", this), this);                            
                         // Several nets can lead to the same generation system; Distinct keeps
                         // each system once before the individual/collective test.
                         var systems = nets.Select(net => net.Data.Generation).Distinct().ToList();
                            _isIndividualSystem = systems.Any(sys => sys.Data.SystemUse == SystemIntegrationType.Individual);
                            // One individual generation system is enough to decide the answer. For
                            // example, one individual and one collective system give true,
                            // together with a warning that the result is ambiguous.
                            if (_isIndividualSystem.Value)
                            {
                                // check if multiple systems and then aggregation
                                var mixed = systems.Any(sys => sys.Data.SystemUse == SystemIntegrationType.Collective);
                                if (mixed)
                                    Logger.WarnFormat("{0} is niet eenduidig m.b.t. individueel/collectief; de berekening gaat uit van een individueel systeem", this);
                            }
                        }
                    }
                }
                return _isIndividualSystem.GetValueOrDefault();
            }
        }

        private bool GetIsIndividualSystemFromHeatingSystems()
        {
            // This needs at least one zone, and a heating system in CalculationSupport that lists
            // the first zone; First throws when none does. Only the first zone is consulted, even
            // if other zones belong to different heating systems.
            var firstZone = Zones[0];
            var heatingSystem = CalculationSupport.HeatingSystems.First(hsys => hsys.Zones.Contains(firstZone));
            return heatingSystem.IsIndividualSystem;
        }


        /// <summary>
        /// Each zone's text is wrapped in single quotes and appended after the fixed prefix with no
        /// separator; with no zones, only the prefix is returned.
        /// </summary>
        public override string ToString()
        {
            // this is used in the user visible error messages, so good to have something informative
            return Zones.Aggregate(new StringBuilder("Ventilatiesysteem voor zones"),
                                   (current, zone) => current.Append('\'').Append(zone).Append('\''),
                                   current => current.ToString());
        }

    }

}
