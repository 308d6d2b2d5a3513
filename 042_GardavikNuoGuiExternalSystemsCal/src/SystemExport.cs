/*
 * Writes the central HVAC part of a building-simulation input. This is one text file in which each
 * air handling unit (AHU) of the topology is described section by section, after which
 * per-room-system, distribution and adiabatic-cooling-system exporters are run. Export drives the
 * sequence: it validates the topology, opens a FormattedWriter on the file, writes each AHU
 * through ExportCentralSystem, ExportAhu and ExportAhuComponents, then runs the room-system
 * exports while the writer is still open. A cancellation callback is polled between sections and
 * between room systems, and a false success flag is returned as soon as it reports true. The
 * returned checksum combines the room-system exporters' checksums with the result for the finished
 * file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Holds the inputs for one export run; every field is readonly and set in the constructor, so
    /// the helper methods below share only these values and the writer passed to them.
    /// </summary>
    class SystemExport
    {
        /// <summary>
        /// Used for NotifyUser messages when a setting is overridden or the AHU control rooms do
        /// not fit the coupled rooms.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof (SystemExport));

        /// <summary>
        /// Written as each fan set's temperature rise instead of its own AirTemperatureRise
        /// whenever the July overheating-risk calculation is active, with a user notice each time
        /// it is applied.
        /// </summary>
        private const double FansAirTemperatureRiseForOverheatingRiskJuly = 0.7;

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Source of AHU and net numbers, aggregated flows and coil powers, and of the room systems
        /// and AHUs that are iterated.
        /// </summary>
        private readonly HvacSystemTopology _hvacSystemTopology;
        /// <summary>
        /// Rooms included in this calculation; used only to filter the AHU control rooms in
        /// ExportAvailabilityOfAhuComponents.
        /// </summary>
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        /// <summary>
        /// When true, fan temperature rise is replaced by the fixed constant and night cooling
        /// raises a notice; the flag is also passed on to each RoomSystemExport.
        /// </summary>
        private readonly bool _calculatesOverheatingRiskJuly;
        /// <summary>
        /// Receives one equal progress share per AHU in ExportCentralSystem.
        /// </summary>
        private readonly CalculationProgress _calculationProgress;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Polled between export steps; a true result aborts with IsSuccessful false and leaves
        /// whatever was already written in the file.
        /// </summary>
        private readonly Func<bool> _checkCancelationFunc;
        /// <summary>
        /// Pairs of an AHU and a room configured to control it; one AHU can appear in several
        /// pairs, and ExportAvailabilityOfAhuComponents filters them per AHU.
        /// </summary>
        private readonly IEnumerable<(Ahu, RoomBase)> _ahuControlRooms;

        /// <summary>
        /// Water density in kg/m³, water specific heat in J/(kg·K) and sea-level air pressure in
        /// Pa, written as fixed fluid properties into the heat-recovery and coil sections.
        /// </summary>
        private const double SpecificMassWater = 1000;
        private const double SpecificHeatWater = 4180;
        private const double AtmosphericPressureAtSeaLevel = 101300;

        public SystemExport( ModelExport modelExport, ProjectBase project, UniqueNumbers uniqueNumbers,
                             HvacSystemTopology hvacSystemTopology, IEnumerable<RoomBase> calculatedRooms,
                             bool calculatesOverheatingRiskJuly, CalculationProgress calculationProgress,
                             CalculationProcessBase calculationProcess, Func<bool> checkCancelationFunc )
        {
            _modelExport = modelExport;
            // Resolved here from the project's native aspect data for the given calculation
            // process, before any export step runs.
            _ahuControlRooms =
                project.GetAspectData<Gardavik.Elements.PluginHost.HostPluginModule.NativeProjectData>( calculationProcess ).GetAhuControlRooms();
            _uniqueNumbers = uniqueNumbers;
            _hvacSystemTopology = hvacSystemTopology;
            _calculatedRooms = calculatedRooms;
            _calculatesOverheatingRiskJuly = calculatesOverheatingRiskJuly;
            _calculationProgress = calculationProgress;
            _calculationProcess = calculationProcess;
            _checkCancelationFunc = checkCancelationFunc;
        }

        /// <summary>
        /// On any failure both flags are false and the checksum is 0; otherwise AhuExported is true
        /// when at least one AHU's ExportAhu reported ahuIsExported.
        /// </summary>
        public (bool IsSuccessful, bool AhuExported, int ComponentsChecksum) Export()
        {
            // Called before the file is opened or anything is written.
            _hvacSystemTopology.Validate();

            var checksum = 0;
            var file = _modelExport.GetNameOfTchFile( withFullPath: true, capitalized: false );
            bool ahuExported;
            // The writer stays open while ExportRooms runs, although room systems write through
            // their own exporters; the early returns inside this block still dispose the writer.
            using( var fw = new FormattedWriter( file ) )
            {
                // The header names the file without path and capitalized, unlike the full
                // lower-case path used to open it.
                fw.WriteLine(
                    $"File {_modelExport.GetNameOfTchFile( withFullPath: false, capitalized: true )} met centrale info m.b.t. de installatie" );
                var exportCentralSystemResult = ExportCentralSystem( fw );
                var isSuccessful = exportCentralSystemResult.IsSuccessful;
                ahuExported = exportCentralSystemResult.AhuExported;

                // On failure the room systems, distribution and adiabatic cooling system exports
                // are all skipped.
                if( !isSuccessful )
                {
                    return ( IsSuccessful: false, AhuExported: false, ComponentsChecksum: 0 );
                }

                // The starting checksum 0 is passed in and each room-system checksum is folded
                // into it in RoomSystems order, so that order affects the final value.
                var successAndChecksum = ExportRooms( checksum );
                var success = successAndChecksum.IsSuccessful;
                var roomChecksum = successAndChecksum.Checksum;

                if( !success )
                {
                    return ( IsSuccessful: false, AhuExported: false, ComponentsChecksum: 0 );
                }

                checksum = roomChecksum;
            }

            // Runs after the using block, so the writer has been disposed before Engine.Cfc
            // receives the file path; its result is combined with the room checksum through
            // Engine.CCs.
            checksum = Engine.CCs( checksum, Engine.Cfc( file ) );

            // Distribution and adiabatic cooling system exports run only after a successful
            // central and room export, are not polled for cancellation and add nothing to the
            // checksum.
            ExportDistribution();

            ExportAdiabaticCoolingSystem();

            return ( IsSuccessful: true, ahuExported, checksum );
        }

        /// <summary>
        /// An AdiabaticCoolingSystemExport is created for every AHU in the topology, with no check
        /// here on HasAdiabaticCooling.
        /// </summary>
        private void ExportAdiabaticCoolingSystem()
        {
            foreach( var ahu in _hvacSystemTopology.Ahus )
            {
                var exporter = new AdiabaticCoolingSystemExport( _modelExport, ahu );
                exporter.Export();
            }
        }

        private void ExportDistribution()
        {
            var exporter = new DistributionExport( _modelExport, _uniqueNumbers, _hvacSystemTopology );
            exporter.Export();
        }

        /// <summary>
        /// With no room systems the input checksum comes back unchanged. Cancellation is polled
        /// after each room system, so the current one always finishes; a cancel then returns false
        /// with checksum 0 rather than a partial value.
        /// </summary>
        private (bool IsSuccessful, int Checksum) ExportRooms( int checksum )
        {
            foreach( var roomSystem in _hvacSystemTopology.RoomSystems )
            {
                // Every exporter shares the same model export, UniqueNumbers and topology
                // instances as the AHU export, so room numbers come from the same numbering
                // source.
                var systemExport = new RoomSystemExport( _modelExport, _uniqueNumbers, _hvacSystemTopology,
                                                         roomSystem, _calculationProcess,
                                                         _calculatesOverheatingRiskJuly );
                var systemExportChecksum = systemExport.Export();
                checksum = Engine.CCs( checksum, systemExportChecksum );
                if( _checkCancelationFunc.Invoke() )
                {
                    return ( IsSuccessful: false, Checksum: 0 );
                }
            }

            return ( IsSuccessful: true, checksum );
        }

        /// <summary>
        /// With no AHUs it returns success and AhuExported false without writing anything beyond
        /// the caller's header line. Otherwise AHU blocks are written one after another, stopping
        /// at the first failed AHU.
        /// </summary>
        private (bool IsSuccessful, bool AhuExported) ExportCentralSystem( FormattedWriter fw )
        {
            var systemsCount = _hvacSystemTopology.Ahus.Count;
            if( systemsCount == 0 )
            {
                return ( IsSuccessful: true, AhuExported: false );
            }

            // Each AHU reports an equal share of progress; with 4 AHUs every report passes 0.25.
            var progressValueForExportAhu = 1.0 / systemsCount;
            var ahuId = 0;

            bool ahuExported = false;

            foreach( var ahu in _hvacSystemTopology.Ahus )
            {
                // Progress is reported before the AHU is written, and ++ahuId makes the number in
                // the message 1-based, so the first AHU shows as 1.
                _calculationProgress.ReportProgress( progressValueForExportAhu,
                                                     string.Format(
                                                         CultureInfo.CurrentCulture,
                                                         Properties.Resources.
                                                             BuildingSimulation_ProgressUpdate_ExportAhu, ++ahuId ) );

                var exportAhu = ExportAhu( fw, ahu );
                var isSuccessful = exportAhu.isSuccessful;
                var ahuIsExported = exportAhu.ahuIsExported;

                if( !isSuccessful )
                {
                    return ( IsSuccessful: false, AhuExported: false );
                }

                // OR-accumulated, so a single AHU reporting true is enough for the overall flag.
                ahuExported |= ahuIsExported;
            }

            return ( IsSuccessful: true, AhuExported: ahuExported );
        }

        /// <summary>
        /// Without mechanical air supply the line is 0, 0, 1.0, 1.0 whatever the fan control type
        /// is. The returned VAV flag becomes ExportAhuComponents' second result.
        /// </summary>
        private bool ExportFansControl(FormattedWriter fw, Ahu ahu)
        {
            // 1.0 stands for full flow and is the default for both fractions when no regulation
            // applies.
            const double maximumRelativeRoomFlow = 1.0;
            var isVariableVolumeSystem = false;
            var vavControlType = 0;
            var minimumRoomFlowReductionFraction = maximumRelativeRoomFlow;
            var supplyFanSpeedFraction = maximumRelativeRoomFlow;

            var ahuHasMechanicalAirSupply = ahu.Data.HasMechanicalAirSupply;
            if (ahuHasMechanicalAirSupply)
            {
                var systemControlType = ahu.Data.FansSystem.ControlType;
                isVariableVolumeSystem = GetIsVariableVolumeSystem(systemControlType);
                vavControlType = GetVavControlType(systemControlType);
                minimumRoomFlowReductionFraction = GetMinimumRoomFlowReductionFraction(ahu);
                supplyFanSpeedFraction = GetSupplyFanSpeedFraction(ahu);
            }

            fw.WriteLine("Variabel volume systeem (VAV) of constant volume systeem (COV)");
            // Note the argument order: the fan speed fraction goes under DEELFAN before the room
            // flow reduction under DEELVT, the reverse of the order in which they are computed.
            fw.WriteCommentAndDataLine("IVAV(0/1)\tIREGFAN\tDEELFAN\tDEELVT",
                                       isVariableVolumeSystem ? 1 : 0, vavControlType, supplyFanSpeedFraction,
                                       minimumRoomFlowReductionFraction);

            return isVariableVolumeSystem;
        }

        /// <summary>
        /// Every listed control type except NoControl counts as variable volume; a value outside
        /// the listed cases throws ArgumentOutOfRangeException, ending the export with an exception
        /// instead of a false flag.
        /// </summary>
        private static bool GetIsVariableVolumeSystem(FanControlType fanControlType)
        {
            switch (fanControlType)
            {
                case FanControlType.NoControl:
                    return false;
                case FanControlType.ThrottlingControl:
                case FanControlType.InletVaneDamperControl:
                case FanControlType.BladeAdjustmentControl:
                case FanControlType.HighLowControl:
                case FanControlType.FanSpeedControl:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException(nameof(fanControlType), fanControlType, null);
            }
        }

        /// <summary>
        /// Maps control types to IREGFAN codes 0 to 5 in the order the cases are listed, so
        /// NoControl gives 0 and FanSpeedControl gives 5; any other value throws.
        /// </summary>
        private static int GetVavControlType( FanControlType fanControlType )
        {
            switch( fanControlType )
            {
                case FanControlType.NoControl:
                    return 0;
                case FanControlType.ThrottlingControl:
                    return 1;
                case FanControlType.InletVaneDamperControl:
                    return 2;
                case FanControlType.BladeAdjustmentControl:
                    return 3;
                case FanControlType.HighLowControl:
                    return 4;
                case FanControlType.FanSpeedControl:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException( nameof( fanControlType ), fanControlType, null );
            }
        }

        /// <summary>
        /// For every regulated type the user percentage applies only while flow-reduction control
        /// is on; for example 40 percent gives 0.4, and with that control off the result is 1.0,
        /// meaning no reduction.
        /// </summary>
        private double GetMinimumRoomFlowReductionFraction( Ahu ahu )
        {
            var fanControlType = ahu.Data.FansSystem.ControlType;
            switch( fanControlType )
            {
                case FanControlType.NoControl:
                    return 1.0;
                case FanControlType.ThrottlingControl:
                case FanControlType.InletVaneDamperControl:
                case FanControlType.BladeAdjustmentControl:
                case FanControlType.HighLowControl:
                case FanControlType.FanSpeedControl:
                    return ahu.Data.FansSystem.HasFlowReductionControl ? ahu.Data.FansSystem.MinimumRoomFlowReductionPercentage / 100.0 : 1.0;
                default:
                    throw new ArgumentOutOfRangeException( nameof( fanControlType ), fanControlType, null );
            }
        }

        /// <summary>
        /// Only HighLowControl lowers the supply fan speed fraction; for example
        /// AirFlowReductionPercentage 60 with flow-reduction control on gives 0.6, and every other
        /// listed type gives 1.
        /// </summary>
        private double GetSupplyFanSpeedFraction( Ahu ahu )
        {
            switch( ahu.Data.FansSystem.ControlType )
            {
                case FanControlType.NoControl:
                case FanControlType.ThrottlingControl:
                case FanControlType.InletVaneDamperControl:
                case FanControlType.BladeAdjustmentControl:
                case FanControlType.FanSpeedControl:
                    return 1;
                case FanControlType.HighLowControl:
                    return ahu.Data.FansSystem.HasFlowReductionControl ? ahu.Data.FansSystem.AirFlowReductionPercentage / 100.0 : 1;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The defaults cover the full band, 0 percent minimum and 100 percent maximum, so an AHU
        /// with neither humidification nor dehumidification writes 0 and 100; each setpoint
        /// replaces only its own bound.
        /// </summary>
        private static void ExportHumidity(FormattedWriter fw, Ahu ahu)
        {
            var data = new[]{ 0.0, 100 };
            
            if (ahu.Data.HasHumidification)
            {
                data[0] = ahu.Data.Humidification.RelativeHumiditySetpoint;
            }

            if (ahu.Data.HasDehumidification)
            {
                data[1] = ahu.Data.Dehumidification.RelativeHumiditySetpoint;
            }

            fw.WriteLine("Gewenste minimale resp. maximale RV (in %)");
            fw.WriteCommentAndDataLine("RVMIN\tRVMAX", data);
        }

        /// <summary>
        /// Supply values (suffix 1) come first, then return values (suffix 2), giving ten values on
        /// one line.
        /// </summary>
        private void ExportFans(FormattedWriter fw, Ahu ahu)
        {
            var supplyFansData = GetFansData( ahu, true );
            var returnFansData = GetFansData( ahu, false );

            fw.WriteLine("Ventilatoren: vermogen, rendement, debiet, opwarming lucht. Kanaalverlies.");
            fw.WriteCommentAndDataLine("PF1M2\tETF1\tDF1M2\tDTFAN1\tVKANL1M2\tPF2M2\tETF2\tDF2M2\tDTFAN2\tVKANL2M2", supplyFansData, returnFansData);
        }

        /// <summary>
        /// Five slots in the header's order: power, efficiency, flow, temperature rise, duct loss.
        /// Only slot 3 is ever set; the others stay at 0, 0, 0.01 and 0 whether or not the fans
        /// exist.
        /// </summary>
        private double[] GetFansData(Ahu ahu, bool useSupplyFans)
        {
            var fansData = new double[]{ 0, 0, 0.01, 0, 0 };

            // The supply side depends on mechanical supply and the return side on mechanical
            // exhaust; a side without mechanical air keeps temperature rise 0.
            if (useSupplyFans ? ahu.Data.HasMechanicalAirSupply : ahu.Data.HasMechanicalAirExhaust)
            {
                Fans fans = useSupplyFans ? ahu.Data.FansSystem.SupplyFans : ahu.Data.FansSystem.ReturnFans;
                double temperatureRise;
                // The notice is raised per side, so an AHU with both supply and exhaust fans
                // triggers it twice in an overheating calculation.
                if (_calculatesOverheatingRiskJuly)
                {
                    Logger.NotifyUser( ErrorKey.Engine_BS_NoFanAirTemperatureRiseInCaseOfOverheatingCalculation );
                    temperatureRise = FansAirTemperatureRiseForOverheatingRiskJuly;
                }
                else
                {
                    temperatureRise = fans.AirTemperatureRise;
                }
                fansData[3] = temperatureRise;
            }

            return fansData;
        }

        /// <summary>
        /// Without night-cooling control INKB is 0 and the second line carries two zero type flags
        /// and five zero parameters, so it always holds seven values.
        /// </summary>
        private void ExportNightCooling( FormattedWriter fw, Ahu ahu )
        {
            var hasNightCoolingControl = ahu.Data.HasNightCoolingControl;

            var nightCoolingTypes = new int[ 2 ];
            var nightCoolingParameters = new double[ 5 ];

            if( hasNightCoolingControl )
            {
                if( _calculatesOverheatingRiskJuly )
                {
                    // Only a notice; the night-cooling values are still written below.
                    Logger.NotifyUser( ErrorKey.Engine_BS_NightCoolingIsNotConsideredInOverheatingCalculation );
                }

                var nightCoolingControl = ahu.Data.NightCoolingControl;
                var settingNightCoolingType = nightCoolingControl.Type;

                // Any type other than pure outside air is replaced by OutsideAir when the AHU has
                // no mechanical supply, and the user is told which type was dropped; the written
                // flags then become INVENT 1, INKOEL 0.
                if( settingNightCoolingType != NightCoolingType.OutsideAir &&
                    !ahu.Data.HasMechanicalAirSupply )
                {
                    Logger.NotifyUserFormat( ErrorKey.Engine_bBS_NightCoolingTypeCanNotBeChosenIfNoSupplyAir,
                                             ResourceEnumConverter.ConvertToString( settingNightCoolingType ), ahu );
                    settingNightCoolingType = NightCoolingType.OutsideAir;
                }

                DetermineNightCoolingTypes( settingNightCoolingType, out nightCoolingTypes[ 0 ], out nightCoolingTypes[ 1 ] );

                nightCoolingParameters[ 0 ] = nightCoolingControl.IndoorTemperatureForNightCoolingOn;
                nightCoolingParameters[ 1 ] = nightCoolingControl.IndoorTemperatureForNightCoolingOff;
                nightCoolingParameters[ 2 ] = nightCoolingControl.DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling;
                // DTVENT2 is always written as 1.0 when night cooling is on; it has no user
                // setting.
                nightCoolingParameters[ 3 ] = 1.0;
                nightCoolingParameters[ 4 ] = nightCoolingControl.MinimumOutsideTemperatureForNightCooling;
            }

            fw.WriteLine("Wordt nachtelijke koeling toegepast?");
            fw.WriteCommentAndDataLine("INKB (0/1)", hasNightCoolingControl ? 1 : 0);
            fw.WriteLine("Ja, door extra ventileren en/of koeler aan? + regelcriteria");
            fw.WriteCommentAndDataLine("INVENT\tINKOEL\tTNKLAAN\tTNKLUIT\tDTVENT1\tDTVENT2\tTBUITUIT", nightCoolingTypes, nightCoolingParameters );
        }

        /// <summary>
        /// Yields the INVENT and INKOEL flags: OutsideAir gives 1/0, Chiller 0/1,
        /// OutsideAirAndChiller 1/1; any other type throws.
        /// </summary>
        private static void DetermineNightCoolingTypes( NightCoolingType nightCoolingType, out int byVentilation, out int byCooler )
        {
            switch( nightCoolingType )
            {
                case NightCoolingType.OutsideAir:
                    byVentilation = 1;
                    byCooler = 0;
                    break;
                case NightCoolingType.Chiller:
                    byVentilation = 0;
                    byCooler = 1;
                    break;
                case NightCoolingType.OutsideAirAndChiller:
                    byVentilation = 1;
                    byCooler = 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException( nameof( nightCoolingType ) );
            }
        }

        /// <summary>
        /// Unlike the other section writers this one accepts a null ahu. In that case, as when
        /// night heating control is off, it writes INVW 0 and two zero temperatures.
        /// </summary>
        private static void ExportNightHeating( FormattedWriter fw, Ahu ahu )
        {
            var hasNightHeatingControl = ahu != null && ahu.Data.HasNightHeatingControl;

            var nightHeatingParameters = new double[ 2 ];

            if( hasNightHeatingControl )
            {
                var nightHeatingControl = ahu.Data.NightHeatingControl;

                nightHeatingParameters[ 0 ] = nightHeatingControl.IndoorTemperatureForNightHeatingOn;
                nightHeatingParameters[ 1 ] = nightHeatingControl.IndoorTemperatureForNightHeatingOff;
            }

            fw.WriteLine("Wordt nachtelijke verwarming toegepast?");
            fw.WriteCommentAndDataLine("INVW (0/1)", hasNightHeatingControl ? 1 : 0);
            fw.WriteLine("Ja; gevraagd temperatuur aanschakelen resp. uitschakelen");
            fw.WriteCommentAndDataLine("TNVWAAN\tTNVWUIT", nightHeatingParameters );
        }

        /// <summary>
        /// Starts at {1, 1}, and both types DetermineAdiabaticCoolingData accepts also give {1, 1},
        /// so IPOSAAC and IBLAAC are 1 and 1 for every accepted input; an unlisted type throws.
        /// </summary>
        private static void ExportAdiabaticCooling( FormattedWriter fw, Ahu ahu )
        {
            var adiabaticCoolingData = new[] { 1, 1 };

            if( ahu.Data.HasAdiabaticCooling )
            {
                DetermineAdiabaticCoolingData( ahu.Data.AdiabaticCooling.Type, out adiabaticCoolingData[ 0 ],
                                               out adiabaticCoolingData[ 1 ] );
            }

            fw.WriteLine("Mbt AlternAC: positie(1/2)+gebruik buiten-(BL)/retourlucht(RL)-1/2/3");
            fw.WriteCommentAndDataLine("IPOSAAC\tIBLAAC", adiabaticCoolingData);
        }

        private static void DetermineAdiabaticCoolingData( AdiabaticCoolingType adiabaticCoolingType,
                                                           out int positionType, out int secondaryAirType )
        {
            switch( adiabaticCoolingType )
            {
                case AdiabaticCoolingType.OxycomDewPoint:
                case AdiabaticCoolingType.OutsideAirEfficiency:
                    positionType = 1;
                    secondaryAirType = 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException( nameof( adiabaticCoolingType ) );
            }
        }

        /// <summary>
        /// Unlike the other sections, nothing is written when the AHU has no heat recovery, so the
        /// number of lines in an AHU block depends on this flag.
        /// </summary>
        private void ExportHeatRecovery( FormattedWriter fw, Ahu ahu )
        {
            if (ahu.Data.HasHeatRecovery)
            {
                var heatRecoveryParameters = new double[ 6 ];

                var heatRecovery = ahu.Data.HeatRecovery;
                // Mapped before any line of this section is written, so an unknown type throws
                // before a partial heat-recovery section appears.
                var heatRecoveryType = GetHeatRecoveryType( heatRecovery.Type );
                heatRecoveryParameters[ 0 ] =
                    heatRecovery.GetCorrectedEfficiency( CalculationModuleType.BuildingSimulation );
                // Supply and exhaust flows aggregated by the topology for this AHU, written as
                // DEBP and DEBS.
                var supplyFlowRate = _hvacSystemTopology.GetAggregatedSupplyFlowRate( ahu );
                var exhaustFlowRate = _hvacSystemTopology.GetAggregatedExhaustFlowRate( ahu );
                heatRecoveryParameters[ 1 ] = supplyFlowRate;
                heatRecoveryParameters[ 2 ] = exhaustFlowRate;
                // DEBT is always written as 0.
                heatRecoveryParameters[ 3 ] = 0.0;
                heatRecoveryParameters[ 4 ] = SpecificMassWater;
                heatRecoveryParameters[ 5 ] = SpecificHeatWater;

                // Bypass temperatures are computed in every case but written only when the bypass
                // type is not NoBypass.
                DetermineOutdoorTemperatureBypass( ahu, out var lowerOutdoorTemperatureBypass,
                                                   out var upperOutdoorTemperatureBypass );

                fw.WriteLine("Mbt WTW-unit: type en effectiviteit bij definieerde condities");
                if (ahu.Data.HeatRecovery.BypassBuildingSimulationType == HeatRecoveryBypassBuildingSimulationType.NoBypass)
                {
                    fw.WriteCommentAndDataLine( "IWWTYP", heatRecoveryType);
                }
                else
                {
                    fw.WriteCommentAndDataLine("IWWTYP\tTWTWVW\tTWTWKL", heatRecoveryType, lowerOutdoorTemperatureBypass,
                                               upperOutdoorTemperatureBypass);
                }

                fw.WriteLine("Effectiviteit, bijhorende debieten, e.a.");
                // The six parameters are followed by a literal 0 for NHPIPES, giving seven values
                // for the seven labels.
                fw.WriteCommentAndDataLine( "EFFWWT\tDEBP(m3/h)\tDEBS(m3/h)\tDEBT(kg/h)\tSMT\tSWT\tNHPIPES", heatRecoveryParameters, 0 );
                // This extra line appears only when the heat recovery marks humidity recovery as
                // relevant; VTW is 1 or 0 from HasHumidityRecovery.
                if( ahu.Data.HeatRecovery.HumidityRecoveryRelevant )
                {
                    var hasHumiditiyRecovery=Convert.ToBoolean( ahu.Data.HeatRecovery.HasHumidityRecovery ) ? 1 : 0;
                    var moistureEfficiency = (double) ahu.Data.HeatRecovery.MoistureEfficiency;
                    fw.WriteCommentAndDataLine( "VTW\tEFFVTW", hasHumiditiyRecovery, moistureEfficiency );
                }
            }
        }

        /// <summary>
        /// Defaults 12 and 24 stay for NoBypass and for any unlisted type. An
        /// outdoor-temperature-controlled bypass takes the user limits, where .Value throws
        /// InvalidOperationException if a limit is unset. A supply-air-controlled bypass sets both
        /// limits to 22.
        /// </summary>
        private static void DetermineOutdoorTemperatureBypass( Ahu ahu, out double lowerOutdoorTemperatureBypass, out double upperOutdoorTemperatureBypass )
        {
            lowerOutdoorTemperatureBypass = 12.0;
            upperOutdoorTemperatureBypass = 24.0;

            if ( ahu.Data.HasHeatRecovery )
            {
                var heatRecovery = ahu.Data.HeatRecovery;
                switch( heatRecovery.BypassBuildingSimulationType )
                {
                    case HeatRecoveryBypassBuildingSimulationType.OutdoorTemperatureControlledBypass:
                        lowerOutdoorTemperatureBypass = heatRecovery.LowerOutdoorTemperatureBypass.Value;
                        upperOutdoorTemperatureBypass = heatRecovery.UpperOutdoorTemperatureBypass.Value;
                        break;
                    case HeatRecoveryBypassBuildingSimulationType.SupplyAirTemperatureControlledBypass:
                        lowerOutdoorTemperatureBypass = 22.0;
                        upperOutdoorTemperatureBypass = 22.0;
                        break;
                }
            }
        }

        /// <summary>
        /// The order of these codes must match the IWWTYP values in the file: types 1
        /// to 8, heat pipe 9, cross flow 10.
        /// </summary>
        private static int GetHeatRecoveryType( HeatRecoveryType heatRecoveryType )
        {
            switch( heatRecoveryType )
            {
                case HeatRecoveryType.HeatPump:
                    return 1;
                case HeatRecoveryType.PlateHeatExchanger:
                    return 2;
                case HeatRecoveryType.TubeHeatExchanger:
                    return 3;
                case HeatRecoveryType.TwinCoilHeatExchanger:
                    return 4;
                case HeatRecoveryType.RotatingHeatExchanger:
                    return 5;
                case HeatRecoveryType.EnthalpyHeatExchanger:
                    return 6;
                case HeatRecoveryType.CounterFlowHeatExchangerAluminium:
                    return 7;
                case HeatRecoveryType.CounterFlowHeatExchangerPlastic:
                    return 8;
                case HeatRecoveryType.HeatPipe:
                    return 9;
                case HeatRecoveryType.CrossFlowHeatExchanger:
                    return 10;
                default:
                    throw new ArgumentOutOfRangeException( nameof( heatRecoveryType ) );
            }
        }

        /// <summary>
        /// Without recirculation TBUITMX is -1000, below any outdoor temperature, and minimum
        /// outside air is 100 percent. With recirculation both values must be set, since .Value on
        /// an unset nullable throws.
        /// </summary>
        private static void ExportRecirculation(FormattedWriter fw, Ahu ahu)
        {
            var maximumOutsideAirTemperatureForMinimumOutsideAir = ahu.Data.HasRecirculation ? ahu.Data.Recirculation.MaximumOutsideAirTemperatureForMinimumOutsideAir.Value : -1000.0;
            fw.WriteLine("Mbt mengsectie: koeling met extra buitenlucht bij Tamb < TBUITMX");
            fw.WriteCommentAndDataLine("TBUITMX", maximumOutsideAirTemperatureForMinimumOutsideAir);

            var minimumOutsideAirPercentage = ahu.Data.HasRecirculation ? ahu.Data.Recirculation.MinimumOutsideAirPercentage.Value : 100.0;
            // This line carries a descriptive comment instead of a short code label.
            fw.WriteCommentAndDataLine( "Mengsectie min percentage buitenlucht (%)", minimumOutsideAirPercentage );
        }

        private static void ExportAirOutletTemperatures( FormattedWriter fw, Ahu ahu )
        {
            fw.WriteLine("Luchtinblaastemperaturen");

            fw.WriteLine("Regeling 0/1 (op buitenlucht, op retourlucht)");
            // Written as a bare line rather than as a comment-and-data line.
            fw.WriteLine( ahu.Data.IsRegulationOnReturnAir ? "1" : "0" );

            fw.WriteLine("Dag: inblaastemperatuur <-> buitenluchttemperatuur (Tamb)");
            // The day curve always precedes the night curve.
            ExportTemperatureCurve( fw, ahu, TimeOfDayType.Day );

            fw.WriteLine("Nacht: inblaastemperatuur <-> buitenluchttemperatuur (Tamb)");
            ExportTemperatureCurve( fw, ahu, TimeOfDayType.Night );
        }

        /// <summary>
        /// Writes the point count followed by the flattened outside/air temperature pairs, under a
        /// header that grows per point. For two points the header is ISTKPT, TACE(1), TINCE(1),
        /// TACE(2), TINCE(2) and the data are 2 followed by four temperatures; an empty curve gives
        /// only ISTKPT and 0.
        /// </summary>
        private static void ExportTemperatureCurve( FormattedWriter fw, Ahu ahu, TimeOfDayType timeOfDayType )
        {
            var temperatureCurve = ahu.Data.GetActualTemperatureCurve( timeOfDayType );
            var temperatureCurvePointsCount = temperatureCurve.SortedAirTemperatureCurvePoints.Count;
            // Pairs follow the SortedAirTemperatureCurvePoints order, with the outside temperature
            // before the air temperature.
            var temperatureCurvePoints = temperatureCurve.SortedAirTemperatureCurvePoints
                                                         .SelectMany( point => new[]
                                                         {
                                                             point.OutsideTemperature, point.AirTemperature
                                                         } )
                                                         .ToArray();

            var header = new System.Text.StringBuilder( "ISTKPT" );
            for( var i = 0; i < temperatureCurvePointsCount; i++ )
            {
                header.AppendFormat( "\tTACE({0})\tTINCE({0})", i + 1 );
            }

            fw.WriteCommentAndDataLine( header.ToString(), temperatureCurvePointsCount, temperatureCurvePoints );
        }

        /// <summary>
        /// Section 4 reuses the cooling coil's power data under the suffix-4 labels. It is gated on
        /// HasCoolingCoil rather than on a cooling net as in ExportCoolingCoil, and without a
        /// cooling coil all eleven values are 0.
        /// </summary>
        private void ExportDehumidification( FormattedWriter fw, Ahu ahu )
        {
            var data = new double[ 11 ];
            if( ahu.Data.HasCoolingCoil )
            {
                var coolingPower = ahu.Data.CoolingCoil.CoolingCoilPower;

                // false selects the cooling power, as in ExportCoolingCoil; ExportHeatingCoil
                // passes true.
                data[ 0 ] = _hvacSystemTopology.GetAhuPower( ahu, false );
                data[ 1 ] = coolingPower.WaterSupplyTemperature;
                data[ 2 ] = coolingPower.WaterReturnTemperature;
                data[ 3 ] = coolingPower.AirInletTemperature;
                data[ 4 ] = coolingPower.AirInletRelativeHumidity;
                data[ 5 ] = coolingPower.AirOutletTemperature;
                data[ 6 ] = coolingPower.AirOutletRelativeHumidity;
                // Flow fraction fixed at 1.0.
                data[ 7 ] = 1.0;
                data[ 8 ] = SpecificMassWater;
                data[ 9 ] = SpecificHeatWater;
                data[ 10 ] = AtmosphericPressureAtSeaLevel;
            }

            fw.WriteLine("-> 4. Koelerontvochtigerbatterij");
            fw.WriteLine("Vermogen (in W)\twaterA/Rtemp.\tLuchtAtemp./RV\tLuchtRtemp./RV\tdeb.fract.");
            fw.WriteCommentAndDataLine("QCEKLMX\tTWBAT4A\tTWBAT4R\tTLBAT4A\tRVLBAT4A\tTLBAT4R\tRVLBAT4R\tDBFRW4\tSMWASPEC4\tSWWASPEC4\tPATMSPEC4", data);

            // Default 100 percent without dehumidification; with it, .Value requires the setpoint
            // to be set.
            var setpoint = ahu.Data.HasDehumidification ? ahu.Data.Dehumidification.RelativeHumiditySetpoint.Value : 100.0;
            fw.WriteCommentAndDataLine("Setpoint RV (%)", setpoint);
        }

        private static void ExportHumidification( FormattedWriter fw, Ahu ahu )
        {
            fw.WriteLine("-> 3. Bevochtiger");
            // Default 0 percent without humidification.
            fw.WriteCommentAndDataLine("Setpoint RV (%)", ahu.Data.HasHumidification ? ahu.Data.Humidification.RelativeHumiditySetpoint.Value : 0.0);
        }

        /// <summary>
        /// ICEBV codes 1 to 4; the 0 for no humidifier is chosen by the caller.
        /// </summary>
        private static int GetHumidificationType( HumidificationType humidificationType )
        {
            switch( humidificationType )
            {
                case HumidificationType.ElectricityDrivenSteamVaporizer:
                    return 1;
                case HumidificationType.AdiabaticHumidifier:
                    return 2;
                case HumidificationType.GasDrivenSteamVaporizer:
                    return 3;
                case HumidificationType.UltrasonicHumidifier:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException( nameof( humidificationType ) );
            }
        }

        /// <summary>
        /// ICEAAC codes 1 and 2, whereas DetermineAdiabaticCoolingData maps both types to the same
        /// values.
        /// </summary>
        private static int GetAdiabaticCoolingType( AdiabaticCoolingType adiabaticCoolingType )
        {
            switch( adiabaticCoolingType )
            {
                case AdiabaticCoolingType.OxycomDewPoint:
                    return 1;
                case AdiabaticCoolingType.OutsideAirEfficiency:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException( nameof( adiabaticCoolingType ) );
            }
        }

        /// <summary>
        /// Coil values are filled only when the AHU reports a heating net, not on HasHeatingCoil;
        /// otherwise nine zeros and net number 0 are written. ICEVW in the availability line
        /// follows HasHeatingCoil, so the two can differ.
        /// </summary>
        private void ExportHeatingCoil( FormattedWriter fw, Ahu ahu )
        {
            var data = new double[ 9 ];
            var heatingNetNumber = 0;
            DistributionNet heatingNet;

            if (ahu.Data.TryGetHeatingNet(out heatingNet))
            {
                var heatingPower = ahu.Data.HeatingCoil.HeatingCoilPower;

                data[ 0 ] = _hvacSystemTopology.GetAhuPower( ahu, true );
                data[ 1 ] = heatingPower.WaterSupplyTemperature;
                data[ 2 ] = heatingPower.WaterReturnTemperature;
                data[ 3 ] = heatingPower.AirInletTemperature;
                data[ 4 ] = heatingPower.AirOutletTemperature;
                data[ 5 ] = 1.0;
                data[ 6 ] = SpecificMassWater;
                data[ 7 ] = SpecificHeatWater;
                data[ 8 ] = AtmosphericPressureAtSeaLevel;
                // Topology number of the hot-water net this coil draws from, written on the line
                // after the coil values.
                heatingNetNumber = _hvacSystemTopology.GetHeatingNetNumber( heatingNet );
            }

            fw.WriteLine("-> 1. Verwarmbatterij");
            fw.WriteLine("Vermogen (in W)\twaterA/Rtemp.\tLuchtA/Rtemp.\tdeb.fract.");
            fw.WriteCommentAndDataLine("QCEVWMX\tTWBAT1A\tTWBAT1R\tTLBAT1A\tTLBAT1R\tDBFRW1\tSMWASPEC1\tSWWASPEC1\tPATMSPEC1", data);
            fw.WriteCommentAndDataLine( "- Warmwaternet verwarmingsbatterij", heatingNetNumber );
        }

        /// <summary>
        /// Same pattern as ExportHeatingCoil, but with eleven values that include inlet and outlet
        /// humidity. It is gated on the cooling net, with net number 0 when there is none, and the
        /// adiabatic-cooling flag line closes the section.
        /// </summary>
        private void ExportCoolingCoil( FormattedWriter fw, Ahu ahu )
        {
            var data = new double[11];
            var coolingNetNumber = 0;
            DistributionNet coolingNet;

            if (ahu.Data.TryGetCoolingNet(out coolingNet))
            {
                var coolingPower = ahu.Data.CoolingCoil.CoolingCoilPower;

                data[0] = _hvacSystemTopology.GetAhuPower(ahu,false);
                data[1] = coolingPower.WaterSupplyTemperature;
                data[2] = coolingPower.WaterReturnTemperature;
                data[3] = coolingPower.AirInletTemperature;
                data[4] = coolingPower.AirInletRelativeHumidity;
                data[5] = coolingPower.AirOutletTemperature;
                data[6] = coolingPower.AirOutletRelativeHumidity;
                data[7] = 1.0;
                data[8] = SpecificMassWater;
                data[9] = SpecificHeatWater;
                data[10] = AtmosphericPressureAtSeaLevel;
                coolingNetNumber = _hvacSystemTopology.GetCoolingNetNumber( coolingNet );
            }

            fw.WriteLine("-> 2. Koelbatterij");
            fw.WriteLine("Vermogen (in W)\twaterA/Rtemp.\tLuchtAtemp./RV\tLuchtRtemp./RV\tdeb.fract.");
            fw.WriteCommentAndDataLine("QCEKLMX\tTWBAT2A\tTWBAT2R\tTLBAT2A\tRVLBAT2A\tTLBAT2R\tRVLBAT2R\tDBFRW2\tSMWASPEC2\tSWWASPEC2\tPATMSPEC2", data);
            fw.WriteCommentAndDataLine( "- Koudwaternet koelbatterij", coolingNetNumber );
            fw.WriteCommentAndDataLine( "- Adiabatische koeling (0/1)", ahu.Data.HasAdiabaticCooling ? 1 : 0 );
        }

        /// <summary>
        /// Writes seven component codes plus IVREG, the unique number of the room that regulates
        /// this AHU.
        /// </summary>
        private void ExportAvailabilityOfAhuComponents( FormattedWriter fw, Ahu ahu )
        {
            // ICEVW, ICEKL, ICEBV, ICEOV, ICEVT, ICEWTW, ICEAAC in that order; humidification and
            // adiabatic cooling carry type codes instead of 0/1, and heat recovery can be -1.
            var data = new int[7];
            data[0]=ahu.Data.HasHeatingCoil ? 1 : 0;
            data[1] = ahu.Data.HasCoolingCoil ? 1 : 0;
            data[2] = ahu.Data.HasHumidification ? GetHumidificationType(ahu.Data.Humidification.Type) : 0;
            data[3] = ahu.Data.HasDehumidification ? 1 : 0;
            data[4] = ahu.Data.HasRecirculation ? 1 : 0;
            data[5] = DetermineHeatRecoveryUnit(ahu);
            data[6] = ahu.Data.HasAdiabaticCooling ? GetAdiabaticCoolingType( ahu.Data.AdiabaticCooling.Type ) : 0;

            // calculatedCoupledRooms are the control rooms configured for this AHU that are also
            // calculated; coupledRooms are the rooms the topology couples to it, sorted by display
            // text.
            var calculatedCoupledRooms = _ahuControlRooms.Where( x => x.Item1 == ahu ).Select( x => x.Item2 )
                                                         .Where( x => _calculatedRooms.Contains( x ) ).ToArray();
            var coupledRooms = _hvacSystemTopology.GetCalculatedCoupledRooms( ahu ).Select( r => r.Room ).OrderBy( r => r.ToString() ).ToArray();
            // Intersect keeps the coupledRooms order, so among coupled control rooms the one
            // sorting first by text wins.
            var calculatedAndCoupledRooms = coupledRooms.Intersect( calculatedCoupledRooms ).ToArray();

            // The fallback chain is first coupled control room, then first configured control
            // room, then first coupled room. Example: control rooms {A}, coupled {B, C} gives no
            // intersection, so A is used. If both arrays are empty, First() throws
            // InvalidOperationException.
            var pinRoomByAhuController = calculatedAndCoupledRooms.FirstOrDefault() ??
                ( calculatedCoupledRooms.FirstOrDefault() ?? coupledRooms.First() );

            // Mismatch warnings are raised only with night cooling or heating control; the
            // regulating room is chosen the same way regardless.
            if( ahu.Data.HasNightCoolingControl || ahu.Data.HasNightHeatingControl )
            {
                var ahuControlCount = calculatedCoupledRooms.Length;
                var coupledRoomsMatchingCount = calculatedAndCoupledRooms.Length;
                // Three cases warn: no control room, control rooms none of which is coupled, or
                // more than one coupled control room. The first two add the too-few warning when
                // more than one candidate remains, as in no control room with two coupled rooms.
                if( ahuControlCount == 0 )
                {
                    Logger.NotifyUserFormat( ahu, ErrorKey.Engine_BS_NoAhuControlGotDefined, ahu );

                    if( coupledRooms.Length > 1 )
                    {
                        Logger.NotifyUserFormat( ahu, ErrorKey.Engine_BS_ToFewAhuControl_ToManyRoomsCoupled, ahu );
                    }
                }
                else if( coupledRoomsMatchingCount == 0 )
                {
                    Logger.NotifyUserFormat( ahu, ErrorKey.Engine_BS_AhuControlDoesNotMatchCoupledRooms, ahu );

                    if( ahuControlCount > 1 )
                    {
                        Logger.NotifyUserFormat( ahu, ErrorKey.Engine_BS_ToFewAhuControl_ToManyRoomsCoupled, ahu );
                    }
                }
                else if( coupledRoomsMatchingCount > 1 )
                {
                    Logger.NotifyUserFormat( ahu, ErrorKey.Engine_BS_ToFewAhuControl_ToManyRoomsCoupled, ahu );
                }
            }

            var idForRoomSystemThatControlsTheAhu = _uniqueNumbers.GetUniqueRoomNumber( pinRoomByAhuController );

            fw.WriteLine("Welke apparaten zijn aanwezig resp. op welk vertrek(IVREG) wordt geregeld?");
            fw.WriteCommentAndDataLine("ICEVW\tICEKL\tICEBV\tICEOV\tICEVT\tICEWTW\tICEAAC\tIVREG",
                                                data, idForRoomSystemThatControlsTheAhu);
        }

        /// <summary>
        /// ICEWTW is 0 without heat recovery, 1 with no bypass and -1 with either bypass type; an
        /// unlisted bypass type falls out of the switch and gives 0.
        /// </summary>
        private int DetermineHeatRecoveryUnit(Ahu ahu)
        {
            if ( ahu.Data.HasHeatRecovery )
            {
                switch( ahu.Data.HeatRecovery.BypassBuildingSimulationType )
                {
                    case HeatRecoveryBypassBuildingSimulationType.SupplyAirTemperatureControlledBypass:
                        return -1;
                    case HeatRecoveryBypassBuildingSimulationType.OutdoorTemperatureControlledBypass:
                        return -1;
                    case HeatRecoveryBypassBuildingSimulationType.NoBypass:
                        return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes the AHU header: the topology number, the id from UniqueNumbers, the description
        /// passed through FormattedWriter.CleanText, then ICEIS. Without mechanical ventilation the
        /// component sections are skipped, and the AHU counts as successful but not exported.
        /// </summary>
        private (bool isSuccessful, bool ahuIsExported) ExportAhu(FormattedWriter fw, Ahu ahu)
        {
            var ahuId = _hvacSystemTopology.GetAhuNumber(ahu);
            var uniqueAhuId = _uniqueNumbers.GetUniqueAhuNumber( ahu );

            fw.WriteLine("*************************************************************************");
            fw.WriteDataLine("Luchtsysteem nr", ahuId);
            fw.WriteCommentAndDataLine("- Id luchtbehandeling", uniqueAhuId);
            fw.WriteCommentAndDataLine("- Omschrijving", FormattedWriter.CleanText(ahu.ToString()));

            fw.WriteLine("==> Luchtsysteem (LBK,stooklijn,fans,COV/VAV)");
            fw.WriteLine("Is er een centrale luchtbehandeling aanwezig?");
            var hasMechanicalVentilation = ahu.Data.HasMechanicalVentilation;
            fw.WriteCommentAndDataLine("ICEIS (0/1)", hasMechanicalVentilation ? 1 : 0);

            if( hasMechanicalVentilation )
            {
                // Passes on ExportAhuComponents' result, whose second value is the VAV flag from
                // ExportFansControl, so ahuIsExported is true only for an AHU with mechanical
                // supply and a fan control type other than NoControl.
                return ExportAhuComponents(fw, ahu);
            }

            return ( isSuccessful: true, ahuIsExported: false );
        }

        /// <summary>
        /// Sections are written in a fixed order: availability, heating coil, cooling coil,
        /// humidifier, dehumidifier, outlet temperatures, recirculation, heat recovery, adiabatic
        /// cooling, night heating, night cooling, fans, humidity, fan control. Reordering the calls
        /// changes the file layout. Cancellation is polled before the first section and after each
        /// one, so a cancel leaves this AHU block partly written.
        /// </summary>
        private (bool IsSuccessful, bool IsVariableVolumeSystem) ExportAhuComponents(FormattedWriter fw, Ahu ahu)
        {
            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportAvailabilityOfAhuComponents( fw, ahu );

            if (_checkCancelationFunc.Invoke())
            {
                return (false, false);
            }

            ExportHeatingCoil(fw, ahu);

            if (_checkCancelationFunc.Invoke())
            {
                return (false, false);
            }

            ExportCoolingCoil(fw, ahu);

            if (_checkCancelationFunc.Invoke())
            {
                return (false, false);
            }

            ExportHumidification(fw, ahu);

            if (_checkCancelationFunc.Invoke())
            {
                return (false, false);
            }

            ExportDehumidification(fw, ahu);

            if (_checkCancelationFunc.Invoke())
            {
                return (false, false);
            }

            ExportAirOutletTemperatures( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportRecirculation( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportHeatRecovery( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportAdiabaticCooling( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportNightHeating( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportNightCooling( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportFans( fw, ahu );

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            ExportHumidity( fw, ahu );

            if (_checkCancelationFunc.Invoke())
            {
                return ( false, false );
            }

            var isVariableVolumeSystem = ExportFansControl(fw, ahu);

            if( _checkCancelationFunc.Invoke() )
            {
                return ( false, false );
            }

            return ( true, isVariableVolumeSystem );
        }
    }
}
