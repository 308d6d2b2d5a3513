/*
 * Writes one building part, as seen from one room, into a building-simulation XML report as one or
 * two BuildingPart elements, translating domain numbers into the report's internal numbers through
 * three lookups supplied by the caller. The public AddBuildingPartData starts the flow. A window
 * with a frame first gets a separate frame element, then its own element. Each element is filled
 * by the private AddBuildingPartData with number, description, parent, type, construction number,
 * situation, geometry, area, adjacent environment and, for windows, blinds data. Unique numbers
 * come from the shared UniqueNumbers instance. Each lookup must already hold every number asked of
 * it, because the dictionary indexer throws KeyNotFoundException on a missing key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Holds the part, the room it is viewed from and the numbering service. The room feeds
    /// orientation, slope, per-room area, the reversed flag and adjacency, so the same part
    /// exported for two rooms can produce different elements.
    /// </summary>
    internal class BuildingPartImport
    {
        private readonly BuildingPart _buildingPart;
        private readonly Room _room;
        /// <summary>
        /// Shared numbering source: a frame and its window are numbered by separate methods, so
        /// each is looked up under its own number.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        public BuildingPartImport(BuildingPart buildingPart, Room room, UniqueNumbers uniqueNumbers)
        {
            _buildingPart = buildingPart;
            _room = room;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Public entry point. It always starts with isFrame false, so any frame element comes from
        /// the recursion in AddBuildingPartSection and not from callers.
        /// </summary>
        public void AddBuildingPartData(XElement xmlParent, Dictionary<int, int> internalRoomNumberLookup, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup, Dictionary<int, int> internalBuildingPartNumberLookup)
        {
            AddBuildingPartSection(xmlParent, false, internalRoomNumberLookup, internalConstructionNumberLookup,
                                   internalBuildingPartNumberLookup);
        }

        private void AddBuildingPartSection(XElement xmlParent, bool isFrame,
                                            Dictionary<int, int> internalRoomNumberLookup,
                                            Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup,
                                            Dictionary<int, int> internalBuildingPartNumberLookup)
        {
            // For a window with a frame, this recurses once with isFrame true before adding the
            // window's own element, so the frame's BuildingPart element comes before the window's
            // in xmlParent. The inner call cannot recurse again because isFrame is then true.
            if (!isFrame && _buildingPart.IsWindowWithFrame)
            {
                AddBuildingPartSection(xmlParent, true, internalRoomNumberLookup, internalConstructionNumberLookup,
                                       internalBuildingPartNumberLookup);
            }

            XElement xmlBuildingPart = new XElement("BuildingPart");
            xmlParent.Add(xmlBuildingPart);

            AddBuildingPartData(xmlBuildingPart, isFrame, internalRoomNumberLookup, internalConstructionNumberLookup,
                                internalBuildingPartNumberLookup);
        }

        private void AddBuildingPartData(XElement xmlParent, bool isFrame, Dictionary<int, int> internalRoomNumberLookup,
                                         Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup,
                                         Dictionary<int, int> internalBuildingPartNumberLookup)
        {
            // Frame and glazing take their unique numbers from different methods, and both are
            // translated to the report's numbering; a number missing from the lookup throws.
            int buildingPartNumber = isFrame
                                         ? _uniqueNumbers.GetUniqueFrameNumber(_buildingPart)
                                         : _uniqueNumbers.GetUniqueBuildingPartNumber(_buildingPart);
            int internalBuildingPartNumber = internalBuildingPartNumberLookup[buildingPartNumber];

            xmlParent.Add(new XElement("Number", internalBuildingPartNumber));

            // The construction actually applied to the part supplies the description and also
            // drives Type and the construction key below.
            LibraryItem<ConstructionData> construction = _buildingPart.GetActualConstruction();
            xmlParent.Add(new XElement("Description", construction.Name));

            // Inside holds the internal number of the enclosing element, with 0 meaning none (see
            // GetParentPartNumber).
            int parentPartNumber = GetParentPartNumber(isFrame, internalBuildingPartNumberLookup);
            xmlParent.Add(new XElement("Inside", parentPartNumber));

            int buildingPartType = GetBuildingPartType(construction.Data.Type, isFrame);
            xmlParent.Add(new XElement("Type", buildingPartType));

            // The key must equal one that ConstructionsImport stored from the report. Ground
            // contact counts as outside, and IsReversed is set when the room is not on the part's
            // inside, so the same construction seen from the other side has its own entry.
            int constructionNumber = internalConstructionNumberLookup[new ResultsImport.ConstructionKey
                                                                          {
                                                                              AdjacentToOutside = _buildingPart.IsAdjacentToOutsideAir || _buildingPart.IsAdjacentToGround,
                                                                              Building = _room.Building,
                                                                              Construction = construction,
                                                                              IsFrame = isFrame,
                                                                              IsReversed = !_buildingPart.RoomIsOnInside(_room)
                                                                          }];
            xmlParent.Add(new XElement("ConstructionNumber", constructionNumber));

            int situation = GetSituation(_room, _buildingPart);
            xmlParent.Add(new XElement("Situation", situation));

            // Slope and orientation are measured relative to this room; LINQ to XML formats the
            // doubles with XmlConvert, independent of the current culture.
            double slope = _buildingPart.GetSlopeFromVertical(_room);
            xmlParent.Add(new XElement("Slope", slope));

            double orientation = _buildingPart.GetOrientationFromNorth(_room);
            xmlParent.Add(new XElement("Orientation", orientation));

            // The area depends on whether this is the frame element, the glazing of a window or an
            // ordinary part; see GetNetArea.
            double area = GetNetArea(_buildingPart, isFrame, _room);
            xmlParent.Add(new XElement("Area", area));

            int adjacentType, adjacentRoomNumber;
            double? adjacentTemperature;
            GetAdjacentEnvironmentData(out adjacentType, out adjacentRoomNumber, out adjacentTemperature);
            xmlParent.Add(new XElement("Adjacent", adjacentType));
            // Zero is the "no calculated adjacent room" value left by GetAdjacentEnvironmentData.
            // AdNumber carries the room's internal report number, and AdUNumber carries the unique
            // number used to look it up.
            if (adjacentRoomNumber != 0)
            {
                xmlParent.Add(new XElement("AdNumber", internalRoomNumberLookup[adjacentRoomNumber]));
                xmlParent.Add(new XElement("AdUNumber", adjacentRoomNumber));
            }
            // Only ground, passive-room and climate boundaries set a temperature; otherwise AdTemp
            // is left out.
            if (adjacentTemperature.HasValue)
            {
                xmlParent.Add(new XElement("AdTemp", adjacentTemperature.Value));
            }

            // Blinds data go on the glazed element only, never on the frame element.
            if (!isFrame && _buildingPart.IsWindow)
            {
                AddBlindsData(xmlParent);
            }
        }

        /// <summary>
        /// Returns the internal number of the element this one sits inside. A framed window's
        /// glazing points to its own frame element. Anything else, including the frame itself,
        /// points to the part's parent building part, or to 0 when there is none.
        /// </summary>
        private int GetParentPartNumber(bool isFrame, Dictionary<int, int> internalBuildingPartNumberLookup)
        {
            int internalParentPartNumber;
            if (!isFrame && _buildingPart.IsWindowWithFrame)
            {
                int frameNumber = _uniqueNumbers.GetUniqueFrameNumber(_buildingPart);
                internalParentPartNumber = internalBuildingPartNumberLookup[frameNumber];
            }
            else
            {
                BuildingPart parentBuildingPart = _buildingPart.ParentBuildingPart;
                if (parentBuildingPart == null)
                {
                    internalParentPartNumber = 0;
                }
                else
                {
                    int parentPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(parentBuildingPart);
                    internalParentPartNumber = internalBuildingPartNumberLookup[parentPartNumber];
                }
            }
            return internalParentPartNumber;
        }

        /// <summary>
        /// Maps the construction type to the report's part-type code. Only skylights distinguish
        /// the frame, so a window frame gets the same code 4 as its glass. Unlisted types throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int GetBuildingPartType(ConstructionType constructionType, bool isFrame)
        {
            switch (constructionType)
            {
                case ConstructionType.Wall:
                case ConstructionType.RoofWithAttic:
                case ConstructionType.RoofWithoutAttic:
                case ConstructionType.Floor:
                    return 1;
                case ConstructionType.Window:
                    return 4;
                case ConstructionType.Skylight:
                    return isFrame ? 5 : 2;
                case ConstructionType.Door:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Chooses the situation from the part's own BuildingPartType, not from the construction
        /// type. Generic parts are tested in order: ceiling gives 5, sloping floor 2, otherwise 1.
        /// For an attic, crawlspace or basement, the main part gets 3 and any other part takes its
        /// parent's situation, recursing up the chain; for example, a non-main attic part whose
        /// parent is a Generic ceiling gets 5.
        /// </summary>
        private static int GetSituation(Room room, BuildingPart buildingPart)
        {
            switch (buildingPart.BuildingPartType)
            {
                case BuildingPartType.Generic:
                    if (buildingPart.IsCeiling(room))
                    {
                        return 5;
                    }
                    if (buildingPart.IsSlopingFloor(room))
                    {
                        return 2;
                    }
                    return 1;
                case BuildingPartType.Skylight:
                    return 5;
                case BuildingPartType.Window:
                    return 4;
                case BuildingPartType.Door:
                    return 3;
                case BuildingPartType.Attic:
                case BuildingPartType.Crawlspace:
                case BuildingPartType.Basement:
                    return buildingPart.IsMainPart ? 3 : GetSituation(room, buildingPart.ParentBuildingPart);
                default:
                    // Unhandled types throw InvalidOperationException, with the message built in
                    // the invariant culture from the resource format string.
                    string message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat,
                                                   buildingPart.BuildingPartType);
                    throw new InvalidOperationException(message);
            }
        }

        /// <summary>
        /// Frame element: frame area minus glazing area. Window glazing: gross glazing area. Any
        /// other part: per-room area with the last argument true, where the window paths pass
        /// false. The Area result is converted implicitly to double on return.
        /// </summary>
        private double GetNetArea(BuildingPart buildingPart, bool isFrame, Room room)
        {
            Area area;

            if (isFrame)
            {
                Area grossGlazingArea;
                Area grossFrameArea;
                DetermineGlazingAndFrameArea(buildingPart, room, out grossGlazingArea, out grossFrameArea);

                area = grossFrameArea - grossGlazingArea;
            }
            else if (buildingPart.IsWindow)
            {
                Area grossGlazingArea;
                Area grossFrameArea;
                DetermineGlazingAndFrameArea(buildingPart, room, out grossGlazingArea, out grossFrameArea);
                area = grossGlazingArea;
            }
            else
            {
                area = buildingPart.GetArea(room, AreaType.PerRoom, true);
            }

            return area;
        }

        /// <summary>
        /// Asks the part for gross glazing and frame areas. When the part reports they cannot be
        /// used, it falls back to the whole per-room area as frame area and an assumed share of it
        /// as frame. Example with an assumed 20 and an area of 2.0: glazing = 0.8 × 2.0 = 1.6 and
        /// frame = 2.0, so GetNetArea yields 1.6 for the glazing and 0.4 for the frame.
        /// </summary>
        private static void DetermineGlazingAndFrameArea(BuildingPart buildingPart, Room room,
                                                         out Area grossGlazingArea, out Area grossFrameArea)
        {
            bool useFrameArea = buildingPart.DetermineGlazingAndFrameArea(room, AreaType.PerRoom, false,
                                                                          out grossGlazingArea, out grossFrameArea);
            if (!useFrameArea)
            {
                Area area = buildingPart.GetArea(room, AreaType.PerRoom, false);
                // The constant is a percentage, so it is scaled to a fraction before use.
                double assumedFramePercentageAfterError = Frame.AssumedFramePercentageAfterError * 0.01;

                grossFrameArea = area;
                grossGlazingArea = (1 - assumedFramePercentageAfterError) * area;
            }
        }

        /// <summary>
        /// The defaults describe an outside boundary with no room and no temperature. If the other
        /// side is a room, the result is type 2 with that room's unique number when the room is
        /// itself calculated, otherwise 4 with no number. Without an adjacent room the boundary
        /// conditions decide, and missing conditions throw BuildingSimulationException.
        /// </summary>
        private void GetAdjacentEnvironmentData(out int adjacentType, out int adjacentRoomNumber,
                                                out double? adjacentTemperature)
        {
            adjacentType = 1;
            adjacentRoomNumber = 0;
            adjacentTemperature = null;

            BoundaryConditions boundaryConditions;
            Room adjacentRoom;
            _buildingPart.DetermineBoundary(_room, out boundaryConditions, out adjacentRoom);
            if (adjacentRoom != null)
            {
                if (adjacentRoom.IsCalculated(false))
                {
                    adjacentType = 2;
                    adjacentRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(adjacentRoom);
                }
                else
                {
                    adjacentType = 4;
                }
            }
            else
            {
                if (boundaryConditions == null)
                {
                    throw new BuildingSimulationException(
                        string.Format("Building part '{0}' has a boundary condition without data", _buildingPart), this);
                }

                // Outside-type boundaries map to 1 and adjacent rooms or buildings to 4, both
                // without temperature. The ground profile carries the ground temperature, while
                // passive rooms and climate boundaries carry the summer day boundary temperature.
                // Other types throw.
                switch (boundaryConditions.Type)
                {
                    case BoundaryConditionType.Outside:
                    case BoundaryConditionType.AdjacentBuilding:
                    case BoundaryConditionType.OutsideWithShading:
                        adjacentType = 1;
                        break;
                    case BoundaryConditionType.HeatedAdjacentRoom:
                    case BoundaryConditionType.UnheatedAdjacentRoom:
                    case BoundaryConditionType.UnheatedAdjacentBuilding:
                        adjacentType = 4;
                        break;
                    case BoundaryConditionType.Bodemprofiel:
                        adjacentType = 7;
                        adjacentTemperature = boundaryConditions.GroundHeatConduction.GroundTemperature;
                        break;
                    case BoundaryConditionType.PassiveAdjacentRoom:
                        adjacentType = 6;
                        adjacentTemperature = boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;
                        break;
                    case BoundaryConditionType.Climate:
                        adjacentType = 3;
                        adjacentTemperature = boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// TypeBlinds is always written; control type and switch levels follow only when the
        /// construction has blinds. Blinds is dereferenced for its position before HasBlinds is
        /// checked, so it must be present even on constructions without blinds.
        /// </summary>
        private void AddBlindsData(XElement xmlParent)
        {
            TransparentConstructionData transparentConstructionData =
                _buildingPart.GetActualConstruction().Data.TransparentConstructionData;

            xmlParent.Add(new XElement("TypeBlinds",
                                       GetBlindsType(transparentConstructionData.HasBlinds,
                                                     transparentConstructionData.Blinds.BlindsPosition)));

            if (transparentConstructionData.HasBlinds)
            {
                Blinds blinds = transparentConstructionData.Blinds;
                xmlParent.Add(new XElement("BlindControl", GetBlindsControl(blinds.BlindsControlType)));
                bool isManualControl = blinds.BlindsControlType == BlindsControlType.ManualControl;

                // Switch levels come from the building's control settings, not from the
                // construction. The day setting is written as LevelInside and the night setting as
                // LevelOutside, each taking the manual or automatic level according to this
                // construction's control type.
                BlindsControlSettings buildingControlDayNighControlsDay
                    = _room.Building.ActualBuildingControl.BlindsControl.ControlDay;
                double controlDay = isManualControl
                                    ? buildingControlDayNighControlsDay.SwitchLevelForManualControl
                                    : buildingControlDayNighControlsDay.SwitchLevelForAutomaticControl;
                xmlParent.Add(new XElement("LevelInside", controlDay));

                BlindsControlSettings buildingControlDayNighControlsNight
                    = _room.Building.ActualBuildingControl.BlindsControl.ControlNight;
                double controlNight = isManualControl
                                          ? buildingControlDayNighControlsNight.SwitchLevelForManualControl
                                          : buildingControlDayNighControlsNight.SwitchLevelForAutomaticControl;
                xmlParent.Add(new XElement("LevelOutside", controlNight));
            }
        }

        /// <summary>
        /// Returns 0 when there are no blinds, whatever the position; otherwise 1 to 3 by position.
        /// An unknown position throws only when blinds exist.
        /// </summary>
        private static int GetBlindsType(bool hasBlinds, BlindsPosition blindsPosition)
        {
            int type = 0;
            if (hasBlinds)
            {
                switch (blindsPosition)
                {
                    case BlindsPosition.InternalBlinds:
                        type = 1;
                        break;
                    case BlindsPosition.ExternalBlinds:
                        type = 2;
                        break;
                    case BlindsPosition.BlindsBetweenPanes:
                        type = 3;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("blindsPosition");
                }
            }
            return type;
        }

        /// <summary>
        /// Manual is 1 and automatic is 2, the same codes ConstructionsImport writes for
        /// BlindControl; other values throw.
        /// </summary>
        private static int GetBlindsControl(BlindsControlType blindsControlType)
        {
            switch (blindsControlType)
            {
                case BlindsControlType.ManualControl:
                    return 1;
                case BlindsControlType.AutomaticControl:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("blindsControlType");
            }
        }
    }
}
