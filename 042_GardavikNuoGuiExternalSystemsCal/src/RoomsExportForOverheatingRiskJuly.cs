/*
 * Room export variant for a July overheating-risk check that fills in the hooks of
 * RoomsExportBase. StartExport throws if any room in the building is not residential. It then
 * notifies the user about the room layout, rooms larger than 400 m2 and ground temperatures other
 * than 12 C, and finally works out a building-wide internal heat gain and its average per square
 * metre. That average goes into each room's internal heat gain export, and habitable rooms get a
 * count schedule based on area per person. The residential check and the area totals use every
 * room of the building group, while the layout, floor-area and ground checks look only at the
 * calculated rooms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using log4net;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class RoomsExportForOverheatingRiskJuly : RoomsExportBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomsExportForOverheatingRiskJuly));

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly IList<RoomBase> _calculatedRooms;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Aspect data of the calculated rooms, read once in the constructor in the same order as
        /// calculatedRooms.
        /// </summary>
        private readonly NativeRoomData[] _calculatedRoomsData;

        private const double MaximumRoomFloorArea = 400; // m2
        private const double GroundTemperatureOverheatingRiskJuly = 12; // C
        private const double Tolerance = 0.01;
        /// <summary>
        /// Filled by StartExport and passed to every room's heat gain export, so StartExport has to
        /// run before CreateInternalHeatGainExport.
        /// </summary>
        private PowerInWattPerMeter2 _averageSpecificInternalHeatGain;
        private PowerInWatt _totalInternalHeatGain;
        /// <summary>
        /// Running sum of each room's specific internal heat gain times its internal heat gain
        /// area, added to in AggregateRoomExportData.
        /// </summary>
        private PowerInWatt _aggregatedInternalHeatGain;
        /// <summary>
        /// Holds the most recently created heat gain export. AggregateRoomExportData reads its
        /// SpecificInternalHeatGain, so for each room CreateInternalHeatGainExport must be called
        /// before AggregateRoomExportData.
        /// </summary>
        private InternalHeatGainExportForOverheatingRiskJuly _internalHeatGainExport;
        /// <summary>
        /// Aspect data of every room container in the building group, not only the calculated
        /// rooms; used for the residential check and the area totals.
        /// </summary>
        private readonly NativeRoomData[] _buildingRoomsData;

        public RoomsExportForOverheatingRiskJuly(
            ModelExport modelExport,
            UniqueNumbers uniqueNumbers,
            NativeProjectData projectData,
            IList<RoomBase> calculatedRooms,
            CalculationProgress calculationProgress,
            ModuleBase module,
            Func<bool> checkCancelationFunc,
            GroupBase buildingGroup,
            CalculationProcessBase calculationProcess)
            : base(modelExport, uniqueNumbers, projectData, calculatedRooms, calculationProgress, module, checkCancelationFunc, calculationProcess)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _calculatedRooms = calculatedRooms;
            _calculationProcess = calculationProcess;
            _calculatedRoomsData = calculatedRooms.Select(x => x.GetAspectData<NativeRoomData>(calculationProcess)).ToArray();
            _buildingRoomsData = buildingGroup.GetDataContainers().Select(x => x.GetAspectData<NativeRoomData>(calculationProcess)).ToArray();
        }

        protected override void StartExport()
        {
            _totalInternalHeatGain = 0;

            // A non-residential room anywhere in the building aborts the export with an exception,
            // whereas the checks that follow only notify the user and let the export continue.
            if (!BuildingIsAllResidential())
            {
                throw new DiagnosticException(ErrorKey.ExportForOverheatingRiskJulyRoomTypeNotResidential);
            }

            CheckRoomType();
            CheckRoomFloorArea();
            CheckGroundTemperature();
            _totalInternalHeatGain = CalculateTotalInternalHeatGain();
            Area totalInternalHeatGainArea = TotalAreaForOverheatingRiskJuly();
            // A total area of zero or less gives an average of 0 instead of dividing by zero. For
            // example 295.2 W over 65 m2 gives about 4.54 W/m2.
            _averageSpecificInternalHeatGain = totalInternalHeatGainArea > 0 ? _totalInternalHeatGain / totalInternalHeatGainArea : 0;
        }

        protected override InternalHeatGainExportBase CreateInternalHeatGainExport(RoomBase room, NativeRoomData roomData)
        {
            // This notice is issued once for every room whose heat gain export is created.
            Logger.NotifyUser(ErrorKey.RoomsExportForOverheatingRiskJulySpecificHeatLossInThermalZone);
            _internalHeatGainExport = new InternalHeatGainExportForOverheatingRiskJuly(_modelExport, _uniqueNumbers, room, roomData, _averageSpecificInternalHeatGain);
            return _internalHeatGainExport;
        }

        protected override CountScheduleExport CreateCountScheduleExport(RoomBase room)
        {
            // Non-habitable rooms keep the count schedule from the base class; only habitable
            // rooms get the area-per-person variant.
            if (!room.GetAspectData<NativeRoomData>(_calculationProcess).Organization.IsHabitable)
            {
                return base.CreateCountScheduleExport(room);
            }
            
            Logger.NotifyUser(ErrorKey.RoomsExportForOverheatingRiskJulyUsingAreaPerPersonForNumberOfPersonsInHabitableRoom);
            return new CountScheduleExportForOverheatingRiskJuly(_modelExport, _uniqueNumbers, room, _calculationProcess);
        }

        protected override void AggregateRoomExportData(RoomBase room)
        {
            // Adds this room's share, for example 4.54 W/m2 times 20 m2 gives about 90.8 W.
            _aggregatedInternalHeatGain += _internalHeatGainExport.SpecificInternalHeatGain * room.GetAspectData<NativeRoomData>(_calculationProcess).GetInternalHeatGainArea();
        }

        protected override void EndExport()
        {
        }

        private bool BuildingIsAllResidential()
        {
            return _buildingRoomsData.All(x => x.Organization.IsResidential);
        }

        private void CheckRoomType()
        {
            if (!HasLivingRoomOrKitchen())
            {
                Logger.NotifyUser(ErrorKey.ExportForOverheatingRiskJulyNoLivingRoomNorKitchen);
            }

            if (HasSeveralLivingRooms())
            {
                Logger.NotifyUser(ErrorKey.ExportForOverheatingRiskJulySeveralUsedLivingRooms);
            }

            if (HasSeveralKitchens())
            {
                Logger.NotifyUser(ErrorKey.ExportForOverheatingRiskJulySeveralUsedKitchens);
            }
        }

        private bool HasLivingRoomOrKitchen()
        {
            return _calculatedRoomsData.Any(x => x.Organization.IsLivingRoomOrKitchen);
        }

        private bool HasSeveralLivingRooms()
        {
            return _calculatedRoomsData.Count(x => x.Organization.RoomType == RoomType.LivingRoom) > 1;
        }

        private bool HasSeveralKitchens()
        {
            return _calculatedRoomsData.Count(x => x.Organization.RoomType == RoomType.Kitchen) > 1;
        }

        private void CheckRoomFloorArea()
        {
            if (FloorAreaExceeds(MaximumRoomFloorArea))
            {
                Logger.NotifyUser(ErrorKey.ExportForOverheatingRiskJulyRoomAreaAbove400M2);
            }
        }

        private bool FloorAreaExceeds(double area)
        {
            // Floor area is measured with internal dimensions below the plenum; a single room
            // above the limit is enough for the one notification.
            return _calculatedRoomsData.Any(x => x.GetFloorArea(AreaType.InternalDimensionsBelowPlenum) > area);
        }

        private void CheckGroundTemperature()
        {
            if (GroundTemperatureDiffersFrom(GroundTemperatureOverheatingRiskJuly))
            {
                Logger.NotifyUser(ErrorKey.ExportForOverheatingRiskJulyGroundTemperatureNot12);
            }
        }

        private bool GroundTemperatureDiffersFrom(double groundTemperatureOverheatingRiskJuly)
        {
            // Only envelope parts whose boundary is of type Ground are checked. With a tolerance
            // of 0.01, a ground temperature of 12.005 passes, while 12.02 triggers the
            // notification.
            return _calculatedRooms.SelectMany(x => x.GetMainBuildingParts())
                .Where(x => x.IsEnvelopePart)
                .Select(x => x.GetAspectData<NativeBuildingPartData>(_calculationProcess).Boundary)
                .Where(x => x.Type == BoundaryConditionType.Ground)
                .Any(x => Math.Abs(x.GroundHeatConduction.GroundTemperature - groundTemperatureOverheatingRiskJuly) > Tolerance);
        }

        private PowerInWatt CalculateTotalInternalHeatGain()
        {
            const int normalisationArea = 1; // m2
            // Sums the internal heat gain area of all building rooms; dividing by a normalisation
            // area of 1 m2 turns the total into a plain number of square metres for the thresholds
            // below.
            double buildingInternalHeatGainArea = (double)(Area)_buildingRoomsData.Sum(x => (double)GetAreaForOverheatingRiskJuly(x)) / normalisationArea;
            double specificInternalHeatGain;

            // The specific factor is piecewise and continuous: 1 up to 30 m2, rising linearly to
            // 2.28 at 100 m2, then 1.28 + 0.01 per m2. For example 65 m2 gives 2.28 - 1.28/70*35 =
            // 1.64, so 180 * 1.64 = 295.2 W; 150 m2 gives 2.78, so 500.4 W.
            if (buildingInternalHeatGainArea <= 30) /* m2 */
            {
                specificInternalHeatGain = 1;
            }
            else if (buildingInternalHeatGainArea <= 100) /* m2 */
            {
                specificInternalHeatGain = 2.28 - 1.28 / 70 * (100 - buildingInternalHeatGainArea);
            }
            else /* > 100m2  */
            {
                specificInternalHeatGain = 1.28 + 0.01 * buildingInternalHeatGainArea;
            }

            return (PowerInWatt)(180 * specificInternalHeatGain); // W
        }

        private Area TotalAreaForOverheatingRiskJuly()
        {
            // Habitable rooms are summed first and living rooms or kitchens are added again, so a
            // room that is both contributes its area twice. For example a 20 m2 habitable room
            // plus a 30 m2 habitable living room gives 20 + 30 + 30 = 80 m2.
            Area otherArea = _buildingRoomsData.Where(x => x.Organization.IsHabitable).Sum(x => (double)GetAreaForOverheatingRiskJuly(x));

            Area livingRoomKitchenArea = _buildingRoomsData.Where(x => x.Organization.IsLivingRoomOrKitchen).Sum(x => (double)GetAreaForOverheatingRiskJuly(x));

            return otherArea + livingRoomKitchenArea;
        }

        private static Area GetAreaForOverheatingRiskJuly(NativeRoomData roomData)
        {
            return roomData.GetInternalHeatGainArea();
        }
    }
}
