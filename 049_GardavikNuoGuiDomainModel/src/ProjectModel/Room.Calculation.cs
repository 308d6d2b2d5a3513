/*
 * Works out a room's ventilation balance for one calculation module, time of day and variant.
 * TryDetermineActualFlowRatesVentilation first asks TryGetFlowRateCentralVentilation for the
 * user-defined central flow and its direction, and returns false when none is defined. Otherwise
 * it sums the net supply, net exhaust and exchange flows of the room's building parts in
 * GetFlowRatesByAirExchange. It passes both results to GetActualFlowRatesVentilation, which makes
 * supply and exhaust equal and files the flows under the room's ventilation system type. Every
 * flow is brought to m³/h through ConvertAirFlowRateToMeter3PerHour. The rest of the file derives
 * design temperatures from the room requirements and places comfort points inside the room's cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using CentralVentilationSpecification = Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.Ventilation.CentralVentilationSpecification;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public partial class Room
    {
        /// <summary>
        /// Resolved from the service locator on every access rather than held in a field. Because
        /// it is virtual and protected internal, a derived class can return its own facade.
        /// </summary>
        protected internal virtual ISimplifiedInputDataContainerFacade SimplifiedInputDataContainerFacade => ServiceLocator.Container.Resolve<ISimplifiedInputDataContainerFacade>();

        /// <summary>
        /// Makes total supply equal total exhaust. The side named by the central specification gets
        /// the central flow, and the total on that side is the central flow plus that side's net
        /// part flow. The other side's specified flow is then that total minus its own net part
        /// flow. Example with supply specified: central 100, net supply 20 and net exhaust 30 give
        /// total supply and total exhaust of 120, and specified exhaust of 90.
        /// </summary>
        private static VentilationBalanceFlows GetActualFlowRatesVentilation(
            VentilationSystemType ventilationSystemType,
            AirFlowRateInMeter3PerHour flowRateCentralVentilation,
            bool centralVentilationIsSpecifiedForSupply,
            AirExchangeFlows airExchangeFlows)
        {
            AirFlowRateInMeter3PerHour specifiedSupplyFlowRate;
            AirFlowRateInMeter3PerHour specifiedExhaustFlowRate;
            AirFlowRateInMeter3PerHour totalSupplyFlowRate;
            AirFlowRateInMeter3PerHour totalExhaustFlowRate;

            AirFlowRateInMeter3PerHour netSupplyFlowRate = airExchangeFlows.NetSupplyFlowRate;
            AirFlowRateInMeter3PerHour netExhaustFlowRate = airExchangeFlows.NetExhaustFlowRate;

            // Supply is the side the central flow sets, and exhaust is derived so that both totals
            // match.
            if (centralVentilationIsSpecifiedForSupply)
            {
                specifiedSupplyFlowRate = flowRateCentralVentilation;
                totalSupplyFlowRate =
                    (AirFlowRateInMeter3PerHour) ((double) specifiedSupplyFlowRate + (double) netSupplyFlowRate);
                totalExhaustFlowRate = totalSupplyFlowRate;
                specifiedExhaustFlowRate =
                    (AirFlowRateInMeter3PerHour) ((double) totalExhaustFlowRate - (double) netExhaustFlowRate);
            }
            else
            {
                // Mirror case with exhaust specified. With the inputs from the example above, the
                // total is 130 m³/h and the specified supply is 130 - 20 = 110.
                specifiedExhaustFlowRate = flowRateCentralVentilation;
                totalExhaustFlowRate =
                    (AirFlowRateInMeter3PerHour) ((double) specifiedExhaustFlowRate + (double) netExhaustFlowRate);
                totalSupplyFlowRate = totalExhaustFlowRate;
                specifiedSupplyFlowRate =
                    (AirFlowRateInMeter3PerHour) ((double) totalSupplyFlowRate - (double) netSupplyFlowRate);
            }

            // Only the specified flows are split into A and B slots. Any slot that the system type
            // does not pick stays zero.
            AirFlowRateInMeter3PerHour supplyFlowRateA = (AirFlowRateInMeter3PerHour) 0.0;
            AirFlowRateInMeter3PerHour exhaustFlowRateA = (AirFlowRateInMeter3PerHour) 0.0;
            AirFlowRateInMeter3PerHour supplyFlowRateB = (AirFlowRateInMeter3PerHour) 0.0;
            AirFlowRateInMeter3PerHour exhaustFlowRateB = (AirFlowRateInMeter3PerHour) 0.0;

            // Type A puts both supply and exhaust in the A slots. C puts supply in A and exhaust
            // in B, and B puts supply in B and exhaust in A. D and X both use the B slots, and any
            // other value throws.
            switch (ventilationSystemType)
            {
                case VentilationSystemType.A:
                    supplyFlowRateA = specifiedSupplyFlowRate;
                    exhaustFlowRateA = specifiedExhaustFlowRate;
                    break;
                case VentilationSystemType.C:
                    supplyFlowRateA = specifiedSupplyFlowRate;
                    exhaustFlowRateB = specifiedExhaustFlowRate;
                    break;
                case VentilationSystemType.B:
                    supplyFlowRateB = specifiedSupplyFlowRate;
                    exhaustFlowRateA = specifiedExhaustFlowRate;
                    break;
                case VentilationSystemType.D:
                    supplyFlowRateB = specifiedSupplyFlowRate;
                    exhaustFlowRateB = specifiedExhaustFlowRate;
                    break;
                case VentilationSystemType.X:
                    supplyFlowRateB = specifiedSupplyFlowRate;
                    exhaustFlowRateB = specifiedExhaustFlowRate;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ventilationSystemType");
            }

            // The net exchange flow is passed through unchanged; it takes no part in the balance
            // above.
            return new VentilationBalanceFlows(ventilationSystemType,
                supplyFlowRateA,
                supplyFlowRateB,
                exhaustFlowRateA,
                exhaustFlowRateB,
                netSupplyFlowRate,
                netExhaustFlowRate,
                totalSupplyFlowRate,
                totalExhaustFlowRate,
                airExchangeFlows.NetExchangeFlowRate);
        }

        /// <summary>
        /// Wraps TryGetCentralVentilation and converts the specified flow to m³/h, using this
        /// room's volume, areas or occupancy as the unit requires. When nothing is specified, the
        /// out values are false and the default flow, and they carry no meaning.
        /// </summary>
        private bool TryGetFlowRateCentralVentilation(CalculationModuleType moduleType, TimeOfDayType timeOfDayType, Variant variant, out bool specifiesSupplyFlow, out AirFlowRateInMeter3PerHour flowRate)
        {
            CentralVentilationSpecification centralVentilationSpecification;
            bool centralVentilationSpecified = this.TryGetCentralVentilation(moduleType, timeOfDayType, variant, out centralVentilationSpecification);

            if(centralVentilationSpecified)
            {
                specifiesSupplyFlow = centralVentilationSpecification.SpecifiesSupplyFlow;
                flowRate = ConvertAirFlowRateToMeter3PerHour(moduleType, centralVentilationSpecification.FlowRate, variant);
            }
            else
            {
                specifiesSupplyFlow = false;
                flowRate = default(AirFlowRateInMeter3PerHour);
            }

            return centralVentilationSpecified;
        }

        /// <summary>
        /// Reads the user-defined central flow from the simplified input facade. LoadTables_Heating
        /// uses the heat loss value, and BuildingSimulation uses the value for the given time of
        /// day. Every other module type throws ArgumentOutOfRangeException, and the time of day is
        /// ignored for heat loss.
        /// </summary>
        public virtual bool TryGetCentralVentilation(CalculationModuleType moduleType, TimeOfDayType timeOfDayType, Variant variant, out CentralVentilationSpecification centralVentilationSpecification)
        {
            AirFlowRateValue airFlowRate;
            bool airFlowRateSpecified;

            switch (moduleType)
            {
                case CalculationModuleType.LoadTables_Heating:
                    airFlowRateSpecified = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationHeatLoss(this, variant, out airFlowRate);
                    break;
                case CalculationModuleType.BuildingSimulation:
                    airFlowRateSpecified = SimplifiedInputDataContainerFacade.TryGetUserDefinedVentilationBuildingSimulation(this, variant, timeOfDayType, out airFlowRate);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("moduleType");
            }

            if (airFlowRateSpecified)
            {
                // The supply-or-exhaust direction comes from the variant's ventilation data, not
                // from the facade. This call throws a DiagnosticException when that data is
                // missing.
                Ventilation ventilation = GetActualVentilation(variant).Ventilation;

                centralVentilationSpecification = new CentralVentilationSpecification(ventilation.SpecifiesSupplyFlow, airFlowRate);
            }
            else
            {
                centralVentilationSpecification = default(CentralVentilationSpecification);
            }

            return airFlowRateSpecified;
        }

        /// <summary>
        /// Reports X as D for rooms that are not residential. Every caller here, including
        /// HasDecentralHeatRecovery and the ventilation balance, therefore sees the mapped value.
        /// </summary>
        public virtual VentilationSystemType GetVentilationSystemType(Variant variant)
        {
            VentilationSystemType ventilationSystemType = GetActualEmission(variant).VentilationSystemType;

            if (!IsResidential(variant) && ventilationSystemType == VentilationSystemType.X)
            {
                ventilationSystemType = VentilationSystemType.D;
            }

            return ventilationSystemType;
        }

        /// <summary>
        /// True only when the mapped type is X, which GetVentilationSystemType leaves in place only
        /// for residential rooms, and the emission data also flags decentral heat recovery.
        /// </summary>
        public virtual bool HasDecentralHeatRecovery(Variant variant)
        {
            EmissionData emissionData = GetActualEmission(variant);

            return GetVentilationSystemType(variant) == VentilationSystemType.X &&
                   emissionData.HasDecentralHeatRecovery;
        }

        /// <summary>
        /// Sums the net supply and exchange flows of every building part of this room, child parts
        /// included. A non-negative net supply part adds to the supply total, and a negative one
        /// adds its magnitude to the exhaust total. So parts of +20, -30 and +5 m³/h give supply 25
        /// and exhaust 30.
        /// </summary>
        private AirExchangeFlows GetFlowRatesByAirExchange(
            CalculationModuleType moduleType,
            TimeOfDayType timeOfDayType, Variant variant)
        {
            AirFlowRateInMeter3PerHour sumNetSupplyFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) 0.0;
            AirFlowRateInMeter3PerHour sumNetExhaustFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) 0.0;
            AirFlowRateInMeter3PerHour sumNetExchangeFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) 0.0;

            foreach (BuildingPart part in this.GetBuildingParts())
            {
                // The room is passed as ThisOrProxy, the same reference the other methods in this
                // class hand to building parts.
                AirFlowRateValue netSupplyFlowRatePart = part.DetermineNetSupplyFlowRate((Room)ThisOrProxy, moduleType, timeOfDayType, variant);
                AirFlowRateInMeter3PerHour netSupplyFlowRatePartInMeter3PerHour =
                    ConvertAirFlowRateToMeter3PerHour(moduleType, netSupplyFlowRatePart, variant);

                if ((double) netSupplyFlowRatePartInMeter3PerHour >= 0.0)
                    sumNetSupplyFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) ((double) sumNetSupplyFlowRatePartsInMeter3PerHour + (double) netSupplyFlowRatePartInMeter3PerHour);
                else
                    sumNetExhaustFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) ((double) sumNetExhaustFlowRatePartsInMeter3PerHour - (double) netSupplyFlowRatePartInMeter3PerHour);


                // Exchange flows are collected from every part whatever the sign of its net
                // supply, and they are summed without any sign split.
                AirFlowRateValue exchangeFlowRatePart = part.DetermineExchangeFlowRate((Room)ThisOrProxy, moduleType, variant);


                AirFlowRateInMeter3PerHour exchangeFlowRatePartInMeter3PerHour =
                    ConvertAirFlowRateToMeter3PerHour(moduleType, exchangeFlowRatePart, variant);
                sumNetExchangeFlowRatePartsInMeter3PerHour = (AirFlowRateInMeter3PerHour) ((double) sumNetExchangeFlowRatePartsInMeter3PerHour + (double) exchangeFlowRatePartInMeter3PerHour);
            }

 
            return new AirExchangeFlows(sumNetSupplyFlowRatePartsInMeter3PerHour,
                sumNetExhaustFlowRatePartsInMeter3PerHour,
                sumNetExchangeFlowRatePartsInMeter3PerHour);
        }

        /// <summary>
        /// Entry point for the balance. Returns false and a default result when no central flow is
        /// defined. The part sums and the system type are only fetched when a flow exists, so in
        /// that case no part is visited.
        /// </summary>
        public virtual bool TryDetermineActualFlowRatesVentilation(CalculationModuleType moduleType, TimeOfDayType timeOfDayType, Variant variant, out VentilationBalanceFlows ventilationBalanceFlows)
        {
            AirFlowRateInMeter3PerHour flowRateCentralVentilation;
            bool specifiesSupplyFlow;
            bool specified = TryGetFlowRateCentralVentilation(moduleType, timeOfDayType, variant, out specifiesSupplyFlow, out flowRateCentralVentilation);
             
            if (specified)
            {
                AirExchangeFlows airExchangeFlows = GetFlowRatesByAirExchange(moduleType, timeOfDayType, variant);

                VentilationSystemType ventilationSystemType = GetVentilationSystemType(variant);

                ventilationBalanceFlows = GetActualFlowRatesVentilation(ventilationSystemType, flowRateCentralVentilation,
                    specifiesSupplyFlow, airExchangeFlows);
            }
            else
            {
                ventilationBalanceFlows = default(VentilationBalanceFlows);
            }

            return specified;
        }

        /// <summary>
        /// Looks only at parts, child parts included, whose other side is adjacentRoom. The result
        /// turns false at the first such part whose boundary exists and is anything other than
        /// OutsideAir. A room compared with itself, or a room that shares no parts with this one,
        /// counts as valid.
        /// </summary>
        public virtual bool HasValidBoundaryConditions(Room adjacentRoom, Variant variant)
        {
            bool valid = true;

            if (adjacentRoom != this)
            {
                Room thisBoundingRoom = (Room)ThisOrProxy;

                foreach (BuildingPart part in this.GetBuildingParts().Where(part => part.GetOtherRoom(thisBoundingRoom) == adjacentRoom))
                {
                    var result = part.DetermineBoundary(thisBoundingRoom, variant);
                    BoundaryConditions boundaryConditions = result.Boundary;

                    if (boundaryConditions != null && boundaryConditions.Type != BoundaryConditionType.OutsideAir)
                    {
                        valid = false;
                        break;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Sums, in m³/h, the exchange flows of every part between this room and adjacentRoom,
        /// skipping parts that report no flow. Returns zero for the room itself and when the rooms
        /// share no part.
        /// </summary>
        public virtual AirFlowRateInMeter3PerHour DetermineExchangeFlowRateByAirExchangeWithRoom(
            CalculationModuleType moduleType, Room adjacentRoom, Variant variant)
        {
            AirFlowRateInMeter3PerHour flowRateByAirExchange;

            if (adjacentRoom != this)
            {
                Room thisBoundingRoom = (Room)ThisOrProxy;

                // Parts are matched by the room on their far side, so main and child parts facing
                // adjacentRoom all count.
                flowRateByAirExchange = (AirFlowRateInMeter3PerHour) this.GetBuildingParts().Where(
                        part => part.GetOtherRoom(thisBoundingRoom) == adjacentRoom).Select(
                        buildingPart => buildingPart.DetermineExchangeFlowRate(thisBoundingRoom, moduleType, variant)).
                    Where(exchangeFlowRatePart => exchangeFlowRatePart != null).Sum(
                        exchangeFlowRatePart =>
                            (double) this.ConvertAirFlowRateToMeter3PerHour(moduleType, exchangeFlowRatePart, variant));
            }
            else
            {
                flowRateByAirExchange = (AirFlowRateInMeter3PerHour) 0.0;
            }
            return flowRateByAirExchange;
        }



        /// <summary>
        /// Same pattern as the exchange sum above, but for net supply flows at the given time of
        /// day. Signs are kept, so parts of +10 and -25 m³/h give -15.
        /// </summary>
        public virtual AirFlowRateInMeter3PerHour DetermineNetSupplyFlowRateByAirExchangeWithRoom(
            CalculationModuleType moduleType, TimeOfDayType timeOfDayType, Room adjacentRoom, Variant variant)
        {
            AirFlowRateInMeter3PerHour flowRateByAirExchange;

            if (adjacentRoom != this)
            {
                Room thisBoundingRoom = (Room)ThisOrProxy;

                flowRateByAirExchange = (AirFlowRateInMeter3PerHour) this.GetBuildingParts().Where(
                        part => part.GetOtherRoom(thisBoundingRoom) == adjacentRoom).Select(
                        buildingPart => buildingPart.DetermineNetSupplyFlowRate(thisBoundingRoom, moduleType, timeOfDayType, variant)).
                    Where(netSupplyFlowRatePart => netSupplyFlowRatePart != null).Sum(
                        netSupplyFlowRatePart =>
                            (double) this.ConvertAirFlowRateToMeter3PerHour(moduleType, netSupplyFlowRatePart, variant));
            }
            else
            {
                flowRateByAirExchange = (AirFlowRateInMeter3PerHour) 0.0;
            }
            return flowRateByAirExchange;
        }



        /// <summary>
        /// Starts from the default winter or summer temperature for the room type and usage
        /// function. It replaces that value with the day or night temperature from the room
        /// requirements, unless those are flagged as default. Missing design conditions, or missing
        /// temperatures for the chosen season, throw a DiagnosticException. An unhandled season or
        /// time of day throws ArgumentOutOfRangeException.
        /// </summary>
        public virtual AirTemperature GetDesignTemperature(CalculationModuleType moduleType, SeasonType seasonType, TimeOfDayType timeOfDayType, Variant variant)
        {
            AirTemperature temperature;

            RoomDesignConditions roomDesignConditions = GetActualRoomRequirements(variant).Conditions;

            if (roomDesignConditions != null)
            {
                RoomType roomType = GetActualOrganization(variant).RoomType;
                UsageFunction usageFunction = GetActualOrganization(variant).UsageFunction;

                DesignTemperatures roomDesignTemperatures;

                switch (seasonType)
                {
                    case SeasonType.Winter:

                        temperature = RoomDesignConditions.GetDefaultDesignTemperatureWinter(roomType, usageFunction);
                        roomDesignTemperatures = roomDesignConditions.DesignTemperaturesWinter;

                        break;

                    case SeasonType.Summer:

                        // The summer default also depends on whether the room counts as uncooled
                        // for this module. IsUncooledSpace throws for module types it does not
                        // handle.
                        temperature = RoomDesignConditions.GetDefaultDesignTemperatureSummer(IsUncooledSpace(moduleType, variant), roomType, usageFunction);
                        roomDesignTemperatures = roomDesignConditions.DesignTemperaturesSummer;

                        break;

                    default:

                        throw new ArgumentOutOfRangeException("seasonType", seasonType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
                }

                if (roomDesignTemperatures != null)
                {
                    // When the season's temperatures are flagged as default, the room-type default
                    // chosen above is returned.
                    if (!roomDesignTemperatures.HasDefaultTemperature)
                    {
                        switch (timeOfDayType)
                        {
                            case TimeOfDayType.Day:
                                temperature = roomDesignTemperatures.TemperatureDay;
                                break;
                            case TimeOfDayType.Night:
                                temperature = roomDesignTemperatures.TemperatureNight;
                                break;
                            // Night ventilation shares the night temperature; there is no separate
                            // value for it.
                            case TimeOfDayType.NightVentilation:
                                temperature = roomDesignTemperatures.TemperatureNight;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException("timeOfDayType", timeOfDayType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
                        }
                    }
                }
                else
                {
                    throw new DiagnosticException(ErrorKey.RoomDesignTemperaturesNotFound, ThisOrProxy);
                }
            }
            else
            {
                throw new DiagnosticException(ErrorKey.RoomDesignConditionsNotFound, ThisOrProxy);
            }

            return temperature;
        }

        /// <summary>
        /// Uses the comfort points that belong to this room's cell. When there are none it falls
        /// back to one point derived from the cell's bounds, so the array is never empty.
        /// </summary>
        public virtual BasicVector3D[] GetComfortCubeLocations()
        {
            BasicVector3D[] comfortPoints = GetComfortPoints(this.Cell).Select(cp => cp.Position).ToArray();

            if (comfortPoints.Length == 0)
                comfortPoints = new[] {GetDefaultComfortCubeLocation()};

            return comfortPoints;
        }

        private IEnumerable<ComfortPoint> GetComfortPoints(Cell cell)
        {
            // The geometry's comfort point collection can hold points of other cells, so it is
            // filtered to this cell.
            return cell.Geometry.ComfortPoints.Where(cp => cp.Cell == cell);
        }

        /// <summary>
        /// Places the point at the centre of the cell's bounding box in X and Y. In Z it sits 0.8
        /// above the lowest coordinate when the cell is taller than 0.8, and halfway up otherwise.
        /// Example: Z from 0 to 2.6 gives 0.8, and Z from 0 to 0.6 gives 0.3.
        /// </summary>
        private BasicVector3D GetDefaultComfortCubeLocation()
        {
            CellGeometryEngine cellGeoEngine = Cell.CellGeometryEngine;

            double xMin = cellGeoEngine.GetMinCoordinate(Direction.X);
            double xMax = cellGeoEngine.GetMaxCoordinate(Direction.X);
            double yMin = cellGeoEngine.GetMinCoordinate(Direction.Y);
            double yMax = cellGeoEngine.GetMaxCoordinate(Direction.Y);
            double zMin = cellGeoEngine.GetMinCoordinate(Direction.Z);
            double zMax = cellGeoEngine.GetMaxCoordinate(Direction.Z);

            double xCenter = (xMax + xMin) / 2.0;
            double yCenter = (yMax + yMin) / 2.0;
            double zCenter = ((zMax - zMin) > 0.8) ? (zMin + 0.8) : ((zMin + zMax) /2);

            return new BasicVector3D(Cell.Geometry, (LengthInMeter) xCenter, (LengthInMeter) yCenter, (LengthInMeter) zCenter);

        }


    }
}
