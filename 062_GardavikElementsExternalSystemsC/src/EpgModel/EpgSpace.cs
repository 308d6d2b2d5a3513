/*
 * Wraps a project EPG space for the EPG calculation, copying its calculated rooms once at
 * construction and deriving heights, volume and bounding building parts from them. Most queries
 * read the current variant from the project held by CalculationSupport. GetVentilation merges all
 * available ventilation templates of the zone into one EpgVentilationData by taking, per field,
 * the least favourable value, and caches the result on first call; OutsidePerimeter is likewise
 * cached on first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using ProjectEpgSpace = Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// Abstract base whose virtual geometry, basement and perimeter members subclasses may
    /// override; non-virtual helpers such as CalculateCeilingHeight call GetBuildingParts, so an
    /// override changes their results too.
    /// </summary>
    public abstract class EpgSpace
    {
        public EpgCalculationSupport CalculationSupport { get; private set; }

        public ProjectEpgSpace ProjectSpace { get; private set; }

        public IList<Room> CalculatedRooms { get; private set; }

        protected EpgSpace(EpgCalculationSupport calculationSupport, ProjectEpgSpace projectSpace)
        {
            CalculationSupport = calculationSupport;
            ProjectSpace = projectSpace;
            // ToList copies the rooms into a new list, so rooms added to the project space
            // afterwards are not seen by this instance.
            CalculatedRooms = projectSpace.GetCalculatedRooms().ToList();
        }

        public override string ToString()
        {
            return ProjectSpace.ToString();
        }

        /// <summary>
        /// Determines if part of the specified room of the current EpgSpace.
        /// </summary>
        public bool IsAssociatedRoom(Room room)
        {
            return CalculatedRooms != null && CalculatedRooms.Contains(room);
        }

        /// <summary>
        /// Gets the building parts.
        /// </summary>
        public virtual IEnumerable<BuildingPart> GetBuildingParts()
        {
            // The query is deferred and runs per room, so a part returned by several rooms of this
            // space can appear once for each of them.
            IEnumerable<BuildingPart> projectSpaceBuildingParts = CalculatedRooms == null
                ? new List<BuildingPart>()
                : CalculatedRooms.SelectMany(room => room.GetBuildingParts().Where(part => !IsInternalBuildingPart(part)));
            return projectSpaceBuildingParts;
        }

        /// <summary>
        /// A part counts as internal when it is not an envelope part and every room it touches is
        /// in this space, e.g. a wall between two rooms of the same zone; a wall that also borders
        /// a room of another zone is kept.
        /// </summary>
        private bool IsInternalBuildingPart(BuildingPart buildingPart)
        {
            return !buildingPart.IsEnvelopePart && buildingPart.GetRooms().All(room => CalculatedRooms.Contains(room));
        }

        /// <summary>
        /// Gets the max height of the EPG zone.
        /// </summary>
        public virtual LengthInMeter GetMaxHeight()
        {
            LengthInMeter result = double.NaN; // binnenhoogte gebruikt, als er geen ruimtes zijn na berekening is het resultaat null vandaar standaard double.NaN
            // With no rooms the NaN default is returned instead of calling Max on an empty
            // sequence.
            if (CalculatedRooms != null && CalculatedRooms.Count > 0)
            {
                result = CalculatedRooms.Max(room => room.GetMaxHeight(LengthType.InternalDimensionsBelowPlenum, CalculationSupport.Calculation.CurrentProject.CurrentVariant));
            }
            return result;
        }

        public virtual bool IsBasement
        {
            get { return ProjectSpace.IsBasement(CalculationSupport.Calculation.CurrentProject.CurrentVariant); }
        }

        public LengthInMeter CalculateCeilingHeight()
        {
            // Averages the average height above ground level of parts that are ceilings of this
            // space, e.g. parts at 2.8 m and 3.2 m give 3.0 m; with no ceiling parts the result is
            // 0.
            var max = GetBuildingParts().Where(part => part.IsCeiling(this)).ToArray();
            return max.Any() ? max.Average(part => (double)part.GetHeightAboveGroundLevel(PositionIndication.Average)) : 0.0d;
        }

        public LengthInMeter CalculateFloorHeight()
        {
            // Same averaging as CalculateCeilingHeight, applied to floor parts; 0 when none are
            // found.
            var floorParts = GetBuildingParts().Where(part => part.IsFloor(this)).ToArray();
            return floorParts.Any() ? floorParts.Average(part => (double) part.GetHeightAboveGroundLevel(PositionIndication.Average)) : 0.0d;
        }

        public virtual bool HasOutsidePerimeter
        {
            get { return ProjectSpace.ZoneData.HasUserDefinedOutsidePerimeter; }
        }

        public virtual LengthInMeter OutsidePerimeter
        {
            get
            {
                // The value is read from ZoneData on first access only, so later changes to the
                // zone's perimeter are not reflected in this instance.
                if (!_outsidePerimeter.HasValue)
                {
                    _outsidePerimeter = ProjectSpace.ZoneData.OutsidePerimeter;
                }
                return _outsidePerimeter.Value;
            }
        }

        private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgZone));
        private LengthInMeter? _outsidePerimeter = null;


        /// <summary>
        /// Separate flag marks the ventilation data as computed, so the templates are merged once
        /// per instance.
        /// </summary>
        private bool _epgVentilationDataIsDetermined;
        private EpgVentilationData _epgVentilationData;

        public EpgVentilationData GetVentilation()
        {
            if (!_epgVentilationDataIsDetermined)
            {
                // The flag is set before the merge starts, so a later call returns whatever was
                // cached even if this computation did not complete.
                _epgVentilationDataIsDetermined = true;
                var ventilationTemplates = ProjectSpace.ZoneData.GetAvailableVentilationTemplates(CalculationSupport.Calculation.CurrentProject.CurrentVariant).ToList();
                _epgVentilationData = new EpgVentilationData
                {
                    TypeForEpg = GetWorstValueForTypeForEpg(ventilationTemplates),
                    Qv10 = GetWorstValueForQv10(ventilationTemplates),
                    UsesMaximumPurgeCapacityForCoolingNeed = GetWorstValueForUsesMaximumPurgeCapacityForCoolingNeed(ventilationTemplates),
                    PurgeVentilationProvision = GetWorstValueForPurgeVentilationProvision(ventilationTemplates),
                    UsesMaximumSystemCapacityForCoolingNeed = GetWorstValueForUsesMaximumSystemCapacityForCoolingNeed(ventilationTemplates),
                    ZoneHasOpenCombustionUnit = GetWorstValueForZoneHasOpenCombustionUnit(ventilationTemplates),
                    OpenCombustionUnitType = GetWorstValueForOpenCombustionUnitType(ventilationTemplates),
                    OpenCombustionUnitPower = GetWorstValueForOpenCombustionUnitPower(ventilationTemplates),
                    InstalledVentilationCapacityHigherThanBuildingDecree = GetWorstValueForUsesFlowRate(ventilationTemplates),
                    InstalledVentilationCapacity = WorstValueForInstalledVentilationCapacity
                };

                // When templates use two or more units for local heat recovery, only Fraction-unit
                // templates feed the minimum and the mismatch is logged; otherwise the minimum
                // over all templates is taken together with the first template's unit.
                if (ventilationTemplates.Select(x => x.Ventilation.LocalHeatRecoverySystemX.Unit).Distinct().Count() >= 2)
                {
                    _epgVentilationData.LocalHeatRecoverySystemXValueBasedOnUnit =
                        ventilationTemplates.Where(x => x.Ventilation.LocalHeatRecoverySystemX.Unit == LocalHeatRecoverySystemXUnit.Fraction)
                            .Min(x => x.Ventilation.LocalHeatRecoverySystemX.ValueBasedOnUnit);
                    Logger.ErrorFormat(Properties.Resources.SystemXInconsistentFormat, ProjectSpace, _epgVentilationData.LocalHeatRecoverySystemXValueBasedOnUnit);
                }
                else
                {
                    _epgVentilationData.LocalHeatRecoverySystemXValueBasedOnUnit = ventilationTemplates.Min(x => x.Ventilation.LocalHeatRecoverySystemX.ValueBasedOnUnit);
                    _epgVentilationData.LocalHeatRecoverySystemXUnit = ventilationTemplates.First().Ventilation.LocalHeatRecoverySystemX.Unit;
                }
            }
            return _epgVentilationData;
        }

        private double WorstValueForInstalledVentilationCapacity
        {
            get
            {
                // Sums the EPG flow rates, converted to m³/h, of rooms that use a flow rate, then
                // converts to litres per second, e.g. 360 m³/h × (1/3600) × 1000 = 100 L/s.
                double valueInMeter3PerHour =
                    CalculatedRooms.Where(room => room.Ventilation.ActualData.Ventilation.FlowRatesEpg.UsesFlowRate).Sum(room =>
                        (double)room.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.EpgCalculation, new AirFlowRateValue(room.Ventilation.ActualData.Ventilation.FlowRatesEpg.FlowRate.FlowRate, room.Ventilation.ActualData.Ventilation.FlowRatesEpg.FlowRate.Unit), CalculationSupport.Calculation.CurrentProject.CurrentVariant));

                // Conversie voor EPG-berekening van M3/h naar L/s...
                return valueInMeter3PerHour * (1.0 / 60 / 60) * 1000.0; 
            }
        }

        /// <summary>
        /// True as soon as any template uses an EPG flow rate.
        /// </summary>
        private bool GetWorstValueForUsesFlowRate(IEnumerable<VentilationData> ventilationTemplates)
        {
            return ventilationTemplates.Any(x => x.Ventilation.FlowRatesEpg.UsesFlowRate);
        }

        /// <summary>
        /// Highest unit power among templates that have an open combustion unit, e.g. 5 kW and 12
        /// kW give 12 kW; with none, the default power is used.
        /// </summary>
        private static PowerInKiloWatt GetWorstValueForOpenCombustionUnitPower(IEnumerable<VentilationData> ventilationTemplates)
        {
            IEnumerable<VentilationData> zoneHasOpenCombustionUnits = ventilationTemplates.Where(vd => vd.Ventilation.ZoneHasOpenCombustionUnit).ToArray();
            return (zoneHasOpenCombustionUnits.Any())
                ? zoneHasOpenCombustionUnits.Max(x => x.Ventilation.OpenCombustionUnit.Power)
                : OpenCombustionUnit.DefaultPower;
        }

        /// <summary>
        /// Takes the type of the first template that has an open combustion unit, or the default
        /// type when none has one; differing types across templates are logged together with the
        /// chosen type.
        /// </summary>
        private CombustionUnitType GetWorstValueForOpenCombustionUnitType(IEnumerable<VentilationData> ventilationTemplates)
        {
            IEnumerable<VentilationData> zoneHasOpenCombustionUnits = ventilationTemplates.Where(vd => vd.Ventilation.ZoneHasOpenCombustionUnit).ToArray();
            CombustionUnitType result = (zoneHasOpenCombustionUnits.Any()) ? zoneHasOpenCombustionUnits.First().Ventilation.OpenCombustionUnit.Type : OpenCombustionUnit.DefaultType;
            if (zoneHasOpenCombustionUnits.Select(x => x.Ventilation.OpenCombustionUnit.Type).Distinct().Count() >= 2)
            {
                Logger.ErrorFormat(Properties.Resources.MultipleTypeOfCombustionAppliancesFormat, ProjectSpace, ResourceEnumConverter.ConvertToString(result));
            }
            return result;
        }

        /// <summary>
        /// True when any template has an open combustion unit.
        /// </summary>
        private static bool GetWorstValueForZoneHasOpenCombustionUnit(IEnumerable<VentilationData> ventilationTemplates)
        {
            return ventilationTemplates.Any(x => x.Ventilation.ZoneHasOpenCombustionUnit);
        }

        /// <summary>
        /// True only when every template uses the maximum system capacity; one template without it
        /// makes the merged value false, and All on an empty sequence gives true.
        /// </summary>
        private static bool GetWorstValueForUsesMaximumSystemCapacityForCoolingNeed(IEnumerable<VentilationData> ventilationTemplates)
        {
            return ventilationTemplates.All(x => x.Ventilation.UsesMaximumSystemCapacityForCoolingNeed);
        }

        /// <summary>
        /// With no templates neither Any matches, so the result falls through to OpenableWindows.
        /// </summary>
        private static PurgeVentilationProvision GetWorstValueForPurgeVentilationProvision(IEnumerable<VentilationData> ventilationTemplates)
        {
            var templates = ventilationTemplates.ToArray();
            // Ranked from worst to best as None, then VentilationGrille, then OpenableWindows. The worst value found
            // in any template wins.
            return templates.Any(x => x.Ventilation.PurgeVentilationProvision == PurgeVentilationProvision.None)
                ? PurgeVentilationProvision.None
                : (templates.Any(x => x.Ventilation.PurgeVentilationProvision == PurgeVentilationProvision.VentilationGrille) ? PurgeVentilationProvision.VentilationGrille : PurgeVentilationProvision.OpenableWindows);
        }

        /// <summary>
        /// Same all-templates rule as the system capacity flag, applied to the maximum purge
        /// capacity.
        /// </summary>
        private static bool GetWorstValueForUsesMaximumPurgeCapacityForCoolingNeed(IEnumerable<VentilationData> ventilationTemplates)
        {
            return ventilationTemplates.All(x => x.Ventilation.UsesMaximumPurgeCapacityForCoolingNeed);
        }

        /// <summary>
        /// Highest Qv10 among the infiltration data of all templates.
        /// </summary>
        private static Qv10 GetWorstValueForQv10(IEnumerable<VentilationData> ventilationTemplates)
        {
            return ventilationTemplates.Max(x => x.Infiltration.FlowRateEpg.Qv10);
        }

        /// <summary>
        /// Returns AccordingToBuildingData only when no template uses Qv10, including when there
        /// are no templates.
        /// </summary>
        private InfiltrationTypeEpg GetWorstValueForTypeForEpg(IEnumerable<VentilationData> ventilationTemplates)
        {
            // Qv10 wins as soon as any single template uses it.
            if (ventilationTemplates.Any(x => x.Infiltration.FlowRateEpg.TypeForEpg == InfiltrationTypeEpg.Qv10))
            {
                return InfiltrationTypeEpg.Qv10;
            }
            return InfiltrationTypeEpg.AccordingToBuildingData;
        }

        /// <summary>
        /// Sums each room's volume of the requested type in the current variant; with no rooms the
        /// sum is 0.
        /// </summary>
        public VolumeInMeter3 GetVolume(VolumeType volumeType)
        {
            return (VolumeInMeter3)CalculatedRooms.Sum(room => (double)room.GetVolume(volumeType, CalculationSupport.Calculation.CurrentProject.CurrentVariant));
        }
    }
}
