/*
 * Builds the Geometrie XML element. It collects the main building parts of conditioned rooms whose
 * boundary condition is exportable, and gives a GUID to every construction used by those parts or
 * their children in the shared dictionary. Parts are then grouped by construction, part type,
 * rounded orientation, boundary condition and rounded slope. Each group is split again into sets
 * of parts linked by shared vertices, and each set becomes one face element with a running index.
 * The dictionary must be filled before any face element is created, because every face element
 * receives it.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Plugin.Framework;
    using Plugin.HostModules.HostOrganizationModule;

    /// <summary>
    ///  Create the geometry element based on the source proposal
    /// </summary>
    internal class GeometryElement
    {
        private readonly DocumentHelper _documentHelper;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ModuleBase _module;
        private readonly IEnumerable<RoomBase> _rooms;

        /// <summary>
        /// Shared with the caller and changed here: constructions that are not yet present get a
        /// new GUID, and existing entries are kept.
        /// </summary>
        private readonly IDictionary<ConstructionBase, Guid> _constructionDictionary;

        public GeometryElement(
            DocumentHelper documentHelper,
            CalculationProcessBase calculationProcess,
            ModuleBase module,
            IEnumerable<RoomBase> rooms,
            IDictionary<ConstructionBase, Guid> constructionDictionary)
        {
            _documentHelper = documentHelper;
            _calculationProcess = calculationProcess;
            _module = module;
            _rooms = rooms;

            _constructionDictionary = constructionDictionary;
        }

        public virtual XElement Create()
        {
            return CreateGeometryElement();
        }

        private XElement CreateGeometryElement()
        {
            // The geometry element itself gets the -1 index default and a fresh GUID.
            var geometryElement = new XElement("Geometrie", _documentHelper.CreateIndexAttribute(), _documentHelper.CreateGuidElement());

            // Parts of strongly ventilated spaces and parking garages are excluded. Distinct drops
            // a part that is reached through two rooms, so it is exported once.
            var buildingParts = _rooms
                .Where(r1 => !IsUnconditionedRoom(r1))
                .SelectMany(r2 => r2.GetMainBuildingParts())
                .Where(bp => HasValidAdjacency(bp))
                .Distinct()
                .ToList();

            // Must run before face elements are built, so every construction they reference
            // already has a GUID.
            AddUsedConstructions(buildingParts);

            // The anonymous-type key compares by value. Slope and orientation are rounded to whole
            // degrees away from zero, so 44.6 and 45.4 both become 45 and land in the same group,
            // while 45.5 becomes 46.
            var consolidatedPartList = buildingParts
                .GroupBy(
                    bp =>
                    {
                        var boundaryCondition = DetermineBoundaryConditionType(bp);
                        var room = FaceElement.GetRoom(bp);
                        var slope = Math.Round(bp.GetSlopeFromVertical(room), 0, MidpointRounding.AwayFromZero);
                        var orientation = Math.Round(bp.GetOrientationFromNorth(room), 0, MidpointRounding.AwayFromZero);
                        return new
                        {
                            construction = bp.GetConstruction(_calculationProcess),
                            bp.BuildingPartType,
                            orientation,
                            boundaryConditionType = boundaryCondition,
                            slope
                        };
                    })
                .Select(bps => new ConsolidatedBuildingPart(bps.Key.construction, bps.Key.BuildingPartType, (OrientationAngleInDegree)bps.Key.orientation, bps.Key.boundaryConditionType, (SlopeAngleInDegree)bps.Key.slope, bps.ToList()))
                .ToList();

            int index = 0;
            foreach (var consolidatedPart in consolidatedPartList)
            {
                var subConsolidatedPart = GroupByConnectedVertices(consolidatedPart, _calculationProcess);
                foreach (var part in subConsolidatedPart)
                {
                    // The index keeps counting across all groups and sub-groups, so face indices
                    // run 0, 1, 2… over the whole element.
                    var consolidatedFaceElement = CreateConsolidatedFaceElement(part, index++);
                    geometryElement.Add(consolidatedFaceElement.Create(1.0));
                }
            }

            return geometryElement;
        }

        /// <summary>
        /// Null constructions are skipped, and ToList completes Distinct before any dictionary
        /// writes. An existing GUID is never replaced, so constructions already known to the caller
        /// keep their identity.
        /// </summary>
        private void AddUsedConstructions(IEnumerable<BuildingPartBase> buildingParts)
        {
            // Add all constructions that were not in the given list.
            var buildingPartBases = buildingParts.ToList();
            var children = buildingPartBases
                .SelectMany(bp => bp.GetChildren())
                .ToList();

            foreach (var construction in buildingPartBases
                           .Concat(children)
                           .Select(bp => bp.GetConstruction(_calculationProcess))
                           .Where(c => c != null)
                           .Distinct()
                           .ToList()
                           .Where(c => !_constructionDictionary.ContainsKey(c)))
            {
                _constructionDictionary[construction] = Guid.NewGuid();
            }
        }

        /// <summary>
        /// The room's own building parts are dropped when its type is one of these two.
        /// </summary>
        private bool IsUnconditionedRoom(DataContainerBase roomBase)
        {
            var aspectData = roomBase.GetAspectData<RoomOrganizationData>(_calculationProcess);
            var roomType = aspectData.RoomType;
            // Strongly ventilated spaces and parking garages count as unconditioned; their own building parts are left
            // out, and they only act as neighbours that set the boundary condition.
            var unconditionedRoomTypes = new[] { RoomType.StronglyVentilatedSpace, RoomType.ParkingOfMotorVehicles };
            return unconditionedRoomTypes.Contains(roomType);
        }

        private BoundaryConditionType DetermineBoundaryConditionType(BuildingPartBase buildingPartBase)
        {
            var aspectData = buildingPartBase.GetAspectData<BuildingPartData>(_calculationProcess);
            var value = aspectData.BoundaryConditionType;
            // An explicit value wins. Parts reaching here already passed HasValidAdjacency, so a
            // null value means an unheated neighbour exists and the default enum value is not
            // used.
            return value ?? GetUnheatedBoundary(buildingPartBase).Item2;
        }

        /// <summary>
        /// Only the first two adjacent rooms are checked, and the first match wins. For example,
        /// neighbours [parking, strongly ventilated] give UnconditionedSpace.
        /// </summary>
        private (bool isUnheatedBoundary, BoundaryConditionType) GetUnheatedBoundary(BuildingPartBase buildingPartBase)
        {
            var adjacentRooms = buildingPartBase.GetAdjacentRooms().ToArray();
            var (isUnheatedBoundary, boundaryConditionType) =
                UnheatedBoundaryConditionType(adjacentRooms.Length != 0 ? adjacentRooms[0] : null);
            if (!isUnheatedBoundary)
            {
                (isUnheatedBoundary, boundaryConditionType) =
                    UnheatedBoundaryConditionType(adjacentRooms.Length > 1 ? adjacentRooms[1] : null);
            }

            return (isUnheatedBoundary, boundaryConditionType);
        }

        /// <summary>
        /// Null rooms and any other room type give (false, default).
        /// </summary>
        private (bool, BoundaryConditionType) UnheatedBoundaryConditionType(RoomBase room)
        {
            if (room != null)
            {
                var aspectData = room.GetAspectData<RoomOrganizationData>(_calculationProcess);
                switch (aspectData.RoomType)
                {
                    case RoomType.StronglyVentilatedSpace: return (true, BoundaryConditionType.StronglyVentilatedSpace);
                    case RoomType.ParkingOfMotorVehicles: return (true, BoundaryConditionType.UnconditionedSpace);
                }
            }

            return (false, default);
        }

        /// <summary>
        /// Greedy connected grouping: take the first remaining part, then for each member of the
        /// growing list add every remaining part that shares more than one vertex with it. Because
        /// the loop re-reads Count, newly added parts are expanded too, so links are transitive. If
        /// A–B and B–C each share two vertices, then {A, B, C} form one group; a part sharing a
        /// single vertex with A starts a new group. This empties consolidatedPart.BuildingParts.
        /// </summary>
        private static List<ConsolidatedBuildingPart> GroupByConnectedVertices(
            ConsolidatedBuildingPart consolidatedPart,
            CalculationProcessBase calculationProcess)
        {
            var subGroup = new List<ConsolidatedBuildingPart>();
            var buildingParts = consolidatedPart.BuildingParts;
            while (buildingParts.Count != 0)
            {
                var buildingPart = buildingParts.First();
                buildingParts.Remove(buildingPart);
                var newConsolidatedBuildingPart = new ConsolidatedBuildingPart(
                    consolidatedPart.GetConstruction(calculationProcess),
                    consolidatedPart.BuildingPartType,
                    consolidatedPart.Orientation,
                    consolidatedPart.BoundaryConditionType,
                    consolidatedPart.Slope,
                    new List<BuildingPartBase> { buildingPart });
                for (var i = 0; i < newConsolidatedBuildingPart.BuildingParts.Count; i++)
                {
                    var vertices = newConsolidatedBuildingPart.BuildingParts[i].GetVertices();
                    foreach (var bp in buildingParts)
                    {
                        // Vertices are compared with their default equality.
                        if (vertices.Intersect(bp.GetVertices()).Count() > 1)
                        {
                            newConsolidatedBuildingPart.BuildingParts.Add(bp);
                        }
                    }

                    // Removing matched parts after the inner loop keeps the enumeration of
                    // buildingParts intact.
                    foreach (var part in newConsolidatedBuildingPart.BuildingParts)
                    {
                        if (buildingParts.Contains(part))
                        {
                            buildingParts.Remove(part);
                        }
                    }
                }

                subGroup.Add(newConsolidatedBuildingPart);
            }

            return subGroup;
        }

        /// <summary>
        /// Six explicit conditions are exported and three are excluded; any other value throws
        /// InvalidOperationException with a localized message.
        /// </summary>
        private bool HasValidAdjacency(BuildingPartBase buildingPart)
        {
            var aspectData = buildingPart.GetAspectData<BuildingPartData>(_calculationProcess);
            var value = aspectData.BoundaryConditionType;
            // Without an explicit condition, a part is only exported when it borders a strongly ventilated space
            // or a parking garage.
            if (!value.HasValue)
            {
                return GetUnheatedBoundary(buildingPart).isUnheatedBoundary;
            }

            switch (value.Value)
            {
                case BoundaryConditionType.OutsideAir:
                case BoundaryConditionType.UnconditionedSpace:
                case BoundaryConditionType.StronglyVentilatedSpace:
                case BoundaryConditionType.CrawlSpace:
                case BoundaryConditionType.Ground:
                case BoundaryConditionType.Water:
                    return true;

                case BoundaryConditionType.IdenticalRoom:
                case BoundaryConditionType.OtherBuilding:
                case BoundaryConditionType.UserDefined:
                    return false;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, value.Value));
            }
        }

        internal virtual ConsolidatedFaceElement CreateConsolidatedFaceElement(ConsolidatedBuildingPart buildingPart, int buildingPartIndex)
        {
            // Every face element receives the same construction dictionary, already filled by
            // AddUsedConstructions.
            return new ConsolidatedFaceElement(_documentHelper, _calculationProcess, _module, buildingPart, buildingPartIndex, _constructionDictionary);
        }
    }
}
