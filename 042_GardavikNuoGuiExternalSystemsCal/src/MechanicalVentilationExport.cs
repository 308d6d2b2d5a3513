/*
 * Writes one room's mechanical ventilation file. It has two blocks, each covering day, night and
 * night-ventilation operation. The first gives supplied, minimum fresh, extracted and separately
 * exhausted flows. The second shows where the room's net imbalance goes: to outside and to each
 * calculated room. Flows are read from the room data in m3/h and written in m3/s. The mechanical
 * block must be written first, because it sets the ventilation system type that the net-flow block
 * reads. HasMechanicalUnbalance is reset at the start of Export and can only be switched on while
 * rows are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class MechanicalVentilationExport
    {
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Gives the column order of the net-flow block; its caption and every data row follow it.
        /// </summary>
        private readonly IList<RoomBase> _calculatedRooms;
        private readonly ModelExport _modelExport;

        private readonly RoomBase _room;
        private readonly NativeRoomData _roomData;
        private readonly ModuleBase _module;
        /// <summary>
        /// Set from the room's emission data on each mechanical row and read later by the net-flow
        /// rows, so it holds nothing useful before Export runs.
        /// </summary>
        private VentilationSystemType _ventilationSystemType;

        public MechanicalVentilationExport(ModelExport modelExport, UniqueNumbers uniqueNumbers,
            IList<RoomBase> calculatedRooms,
            RoomBase room, NativeRoomData roomData, ModuleBase module)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _calculatedRooms = calculatedRooms;

            _room = room;
            _roomData = roomData;
            _module = module;
        }

        /// <summary>
        /// Meaningful only after Export: the day natural supply when the system is type A,
        /// otherwise zero.
        /// </summary>
        public AirFlowRateInMeter3PerHour NaturalAirFlowRateDay { get; private set; }
        /// <summary>
        /// Becomes true when a row sees a type B or C system, or, for any type but A, an internal
        /// net imbalance above 0.001 m3/s.
        /// </summary>
        public bool HasMechanicalUnbalance { get; private set; }

        public void Export()
        {
            int uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);

            using (var fw = new FormattedWriter(_modelExport.GetNameOfMveRoomFile(uniqueRoomNumber, true, false)))
            {
                fw.WriteLine("File {0} met gegevens van mechanische ventilatie (debiet in m3/s)",
                    _modelExport.GetNameOfMveRoomFile(uniqueRoomNumber, false, true));
                // Reset here so a repeated Export starts over; both blocks below only OR into it.
                HasMechanicalUnbalance = false;
                ExportMechanicalFlowRates(fw);
                fw.WriteLine();
                ExportNetFlowRatesToOtherRoomsAndOutside(fw);
            }
        }

        private void ExportMechanicalFlowRates(FormattedWriter fw)
        {
            fw.WriteLine("IBDF=1 : dagbedrijf; IBDF=2 : nacht-/weekendbedrijf");
            fw.WriteLine("IBDF\tTot. inblaas\tMin. verse lucht\tTot. onttrekking\tSep. afzuiging");
            ExportMechanicalFlowRatesData(fw, TimeOfDayType.Day);
            ExportMechanicalFlowRatesData(fw, TimeOfDayType.Night);

            fw.WriteLine("Debiet luchtinblaas bij nachtelijke koeling/verwarming");
            fw.WriteLine("IBDF\tTot. inblaas\tMin. verse lucht\tTot. onttrekking\tSep. afzuiging");
            ExportMechanicalFlowRatesData(fw, TimeOfDayType.NightVentilation);
        }

        private void ExportMechanicalFlowRatesData(FormattedWriter fw, TimeOfDayType timeOfDayType)
        {
            _ventilationSystemType = _roomData.Emission.VentilationSystemType;
            VentilationBalanceFlows actualFlowRate;
            _roomData.TryDetermineActualFlowRatesVentilation(CalculationModuleType.BuildingSimulation, timeOfDayType, out actualFlowRate);

            if (timeOfDayType == TimeOfDayType.Day)
            {
                // Only system A keeps a natural day supply; for type D, for example, this stays 0
                // whatever the room data holds.
                NaturalAirFlowRateDay = _ventilationSystemType == VentilationSystemType.A ? actualFlowRate.SupplyFlowRateNatural : 0;
            }

            HasMechanicalUnbalance = HasMechanicalUnbalance || IsMixOfNaturalAndMechanical(_ventilationSystemType);

            // Example: 3600 m3/h supply with a 30 % minimum outside air share gives 1080 m3/h,
            // written as 1.0 and 0.3 m3/s.
            AirFlowRateInMeter3PerHour minimumFreshAir =
                (double)GetMinimumFreshAirFraction() * (double)actualFlowRate.SupplyFlowRateMechanical;
            // The separate-exhaust fraction is 0 or 1, so this column is either zero or the full
            // mechanical exhaust.
            AirFlowRateInMeter3PerHour minimumExhaust =
                (double)GetSeparateExhaustFraction() * (double)actualFlowRate.ExhaustFlowRateMechanical;

            // Column order matches the caption above: operation code, total supply, minimum fresh
            // air, total extraction, separate exhaust.
            fw.WriteDataLine(
                GetTimeOfDayNumber(timeOfDayType),
                (double)actualFlowRate.SupplyFlowRateMechanical / 3600,
                (double)minimumFreshAir / 3600,
                (double)actualFlowRate.ExhaustFlowRateMechanical / 3600,
                (double)minimumExhaust / 3600);
        }

        /// <summary>
        /// Types B and C count as a mix of natural and mechanical flow and A and D do not; X raises
        /// a BuildingSimulationException and any other value ArgumentOutOfRangeException.
        /// </summary>
        private static bool IsMixOfNaturalAndMechanical(VentilationSystemType type)
        {
            switch (type)
            {
                case VentilationSystemType.A:
                    return false;
                case VentilationSystemType.B:
                    return true;
                case VentilationSystemType.C:
                    return true;
                case VentilationSystemType.D:
                    return false;
                case VentilationSystemType.X:
                    throw new BuildingSimulationException(
                        "Ventilation system E cannot yet be handled. Please choose another ventilation system");
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Defaults to 1, meaning all supplied air is fresh. Only an air handling unit with
        /// recirculation lowers it, to its minimum outside air percentage over 100. A room flagged
        /// as having air handling but no unit stops the export.
        /// </summary>
        private Fraction GetMinimumFreshAirFraction()
        {
            Fraction freshAirFraction = 1;

            if (_roomData.HasAirHandling)
            {
                var ahu = _roomData.Emission.AirHandlingUnit;
                if (ahu == null)
                {
                    throw new BuildingSimulationException(
                        string.Format("The room '{0}' has mechanical air supply but no air handling", _room));
                }

                if (ahu.Data.HasRecirculation)
                {
                    freshAirFraction = ((double)ahu.Data.Recirculation.MinimumOutsideAirPercentage) / 100.0;
                }
            }

            return freshAirFraction;
        }

        /// <summary>
        /// Nonzero only for system C, and then 1 exactly when its air handling unit has local
        /// exhaust.
        /// </summary>
        private Fraction GetSeparateExhaustFraction()
        {
            Fraction exhaustFraction = 0;

            var emissionData = _roomData.Emission;
            if (emissionData.VentilationSystemType == VentilationSystemType.C)
            {
                exhaustFraction = emissionData.AirHandlingUnit.Data.HasLocalExhaust ? 1 : 0;
            }

            return exhaustFraction;
        }

        private void ExportNetFlowRatesToOtherRoomsAndOutside(FormattedWriter fw)
        {
            fw.WriteLine("Ingeval van mechanische onbalans + nat. ventilatie opgegeven dient nu\r\n" +
                         "per bedrijfswijze aangegeven te worden, waar de onbalans naar toegaat;\r\n" +
                         "Positieve onbalans betekent hogere inblaas dan onttrekking.");
            fw.Write("IBDF\tTotaal\tOmg\t");
            // Caption order: operation code, total, outside, then one column per calculated room.
            fw.WriteDataLine(_calculatedRooms.Select(
                room => _uniqueNumbers.GetUniqueRoomNumber(room)).ToArray());
            ExportNetFlowRatesToOtherRoomsAndOutside(fw, TimeOfDayType.Day);
            ExportNetFlowRatesToOtherRoomsAndOutside(fw, TimeOfDayType.Night);
            ExportNetFlowRatesToOtherRoomsAndOutside(fw, TimeOfDayType.NightVentilation);
        }

        private void ExportNetFlowRatesToOtherRoomsAndOutside(FormattedWriter fw, TimeOfDayType timeOfDayType)
        {
            // One entry per calculated room, own slot included; that slot is replaced by the
            // lumped flow to non-calculated rooms.
            var netFlowRatesToAdjacentRooms =
                _calculatedRooms.Select(SelectorNetFlowRateToAdjacentRoom(timeOfDayType)).ToArray();

            double sumOfNonCalculatedRooms =
                _module.Host.Rooms.Except(_calculatedRooms).Sum(SelectorNetFlowRateToAdjacentRoom(timeOfDayType));
            int index = _calculatedRooms.IndexOf(_room);
            if (index < 0)
            {
                throw new BuildingSimulationException("Cannot export the ventilation flows between room '" + _room.Name +
                                                      "' and non-calculated adjacent rooms");
            }

            netFlowRatesToAdjacentRooms[index] = sumOfNonCalculatedRooms;

            // Outside flow converted from m3/h to m3/s like the room entries.
            double netFlowRateToOutside = GetNetFlowRateToOutside(timeOfDayType).Value / 3600;
            double netInternalFlow = netFlowRatesToAdjacentRooms.Sum();
            // Only counts an internal imbalance above 0.001 m3/s in either direction, and never for system A.
            HasMechanicalUnbalance = HasMechanicalUnbalance ||
                                     _ventilationSystemType != VentilationSystemType.A && Math.Abs(netInternalFlow) > 1E-3;
            // Example: outside 0.02 m3/s and room entries 0.01, 0 and -0.005 give an internal sum
            // of 0.005 and a total of 0.025.
            double totalNetFlowRate = netFlowRateToOutside + netInternalFlow;

            fw.WriteDataLine(GetTimeOfDayNumber(timeOfDayType), totalNetFlowRate, netFlowRateToOutside,
                netFlowRatesToAdjacentRooms);
        }

        /// <summary>
        /// Closure over the operation mode, reused for the calculated columns and for the sum over
        /// the host's other rooms.
        /// </summary>
        private Func<RoomBase, double> SelectorNetFlowRateToAdjacentRoom(TimeOfDayType timeOfDayType)
        {
            return otherRoom =>
            {
                var netFlowRate = GetNetFlowRateToAdjacentRoom(timeOfDayType, otherRoom);
                return netFlowRate.Value / 3600;
            };
        }

        private AirFlowRateInMeter3PerHour GetNetFlowRateToOutside(TimeOfDayType timeOfDayType)
        {
            AirFlowRateInMeter3PerHour netInternalFlowRate = GetNetFlowRateToAdjacentRoom(timeOfDayType, null);

            VentilationBalanceFlows actualFlowRate;
            _roomData.TryDetermineActualFlowRatesVentilation(CalculationModuleType.BuildingSimulation, timeOfDayType, out actualFlowRate);

            // Natural exhaust minus natural supply; e.g. 100 and 40 m3/h add 60 m3/h to the flow
            // to outside.
            AirFlowRateInMeter3PerHour netUnbalanceFlowRate = actualFlowRate.ExhaustFlowRateNatural - actualFlowRate.SupplyFlowRateNatural;
            return netInternalFlowRate + netUnbalanceFlowRate;
        }

        /// <summary>
        /// Negates the room data's net supply, so a positive net supply it reports is written as a
        /// negative value; a null otherRoom stands for outside.
        /// </summary>
        private AirFlowRateInMeter3PerHour GetNetFlowRateToAdjacentRoom(TimeOfDayType timeOfDayType, RoomBase otherRoom)
        {
            double netFlowRate = _roomData.DetermineNetSupplyFlowRateByAirExchangeWithRoom(
                    CalculationModuleType.BuildingSimulation, timeOfDayType, otherRoom);

            // When GetHasValidBoundaryConditions is false for otherRoom, a positive net supply
            // from it aborts the export; zero or negative values pass.
            if (!_roomData.GetHasValidBoundaryConditions(otherRoom))
            {
                if (netFlowRate > 0)
                {
                    throw new BuildingSimulationException(
                        string.Format(
                            "Ruimte '{0}' heeft toevoer van ventilatielucht uit een ruimte gedefinieerd door een begrenzing. Dit is niet toegestaan",
                            _room));
                }
            }

            return -netFlowRate;
        }

        /// <summary>
        /// Operation codes written in the first column of every row: 1 day, 2 night, 3 night
        /// ventilation.
        /// </summary>
        private static int GetTimeOfDayNumber(TimeOfDayType timeOfDayType)
        {
            switch (timeOfDayType)
            {
                case TimeOfDayType.Day:
                    return 1;
                case TimeOfDayType.Night:
                    return 2;
                case TimeOfDayType.NightVentilation:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("timeOfDayType");
            }
        }
    }
}
