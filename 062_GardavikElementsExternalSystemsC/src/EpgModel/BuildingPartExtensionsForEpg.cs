/*
 * Extension methods let EPG calculation code ask geometric, orientation and boundary questions
 * about a building part relative to an EpgSpace rather than a specific room. Every public method
 * first resolves the room through GetAdjacentRoom and then forwards to the BuildingPart overload
 * that takes that room. Area, perimeter, boundary and glazing queries also pass the current
 * variant, reached through space.CalculationSupport.Calculation.CurrentProject. Nothing is cached,
 * so each call repeats the room lookup.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    public static class BuildingPartExtensionsForEpg
    {
        /// <summary>
        /// Picks the first of the space's calculated rooms for which the building part reports
        /// adjacency. If several rooms qualify, the order of CalculatedRooms decides. If none
        /// qualifies, First throws InvalidOperationException, so every public method here throws in
        /// that case.
        /// </summary>
        private static Room GetAdjacentRoom(BuildingPart buildingPart, EpgSpace space)
        {
            return space.CalculatedRooms.First(buildingPart.IsAdjacentRoom);
        }

        public static OrientationAngle GetOrientationFromNorth(this BuildingPart buildingPart, EpgSpace space)
        {
            var room = GetAdjacentRoom(buildingPart, space);
            return buildingPart.GetOrientationFromNorth(room);
        }

        public static SlopeAngle GetSlopeFromVertical(this BuildingPart buildingPart, EpgSpace space)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.GetSlopeFromVertical(room);
        }

        /// <summary>
        /// The net-or-gross choice and the area type pass through unchanged; only the room and the
        /// variant are filled in here.
        /// </summary>
        public static Area GetArea(this BuildingPart buildingPart, EpgSpace space, AreaType type, bool returnNetArea)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.GetArea(room, type, space.CalculationSupport.Calculation.CurrentProject.CurrentVariant, returnNetArea);
        }

        public static LengthInMeter GetPerimeter(this BuildingPart buildingPart, EpgSpace space, PerimeterType type)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.GetPerimeter(room, type, space.CalculationSupport.Calculation.CurrentProject.CurrentVariant);
        }

        public static bool IsCeiling(this BuildingPart buildingPart, EpgSpace space)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.IsCeiling(room);
        }

        public static bool IsFloor(this BuildingPart buildingPart, EpgSpace space)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.IsFloor(room);
        }

        public static bool IsSlopingFloor(this BuildingPart buildingPart, EpgSpace space)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            return buildingPart.IsSlopingFloor(room);
        }

        /// <summary>
        /// Unpacks the tuple from the room-based overload into the two out parameters.
        /// </summary>
        public static void DetermineBoundary(this BuildingPart buildingPart, EpgSpace space, out BoundaryConditions boundaryConditions, out Room otherRoom)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            (boundaryConditions, otherRoom) = buildingPart.DetermineBoundary(room, space.CalculationSupport.Calculation.CurrentProject.CurrentVariant);
        }

        /// <summary>
        /// Both out areas are always assigned, even when the method returns false. The return value
        /// comes from a separate validity check with the same arguments, so callers must test it
        /// before using glazingArea or frameArea.
        /// </summary>
        public static bool DetermineGlazingAndFrameArea(this BuildingPart buildingPart, EpgSpace space, AreaType type, bool returnNetArea, out Area glazingArea, out Area frameArea)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            var variant = space.CalculationSupport.Calculation.CurrentProject.CurrentVariant;
            glazingArea = buildingPart.DetermineGlazingArea(room, type, returnNetArea, variant);
            frameArea = buildingPart.DetermineFrameArea(room, type, returnNetArea, variant);
            return buildingPart.AreGlazingAndFrameAreaValid(room, type, returnNetArea, variant);
        }

        /// <summary>
        /// Same pattern as the area version: both perimeters are assigned first, and the returned
        /// flag from AreGlazingAndFramePerimeterValid says whether they can be used.
        /// </summary>
        public static bool DetermineGlazingAndFramePerimeter(this BuildingPart buildingPart, EpgSpace space, out LengthInMeter glazingPerimeter, out LengthInMeter framePerimeter)
        {
            var room = GetAdjacentRoom(buildingPart, space);

            var variant = space.CalculationSupport.Calculation.CurrentProject.CurrentVariant;
            glazingPerimeter = buildingPart.DetermineGlazingPerimeter(room, variant);
            framePerimeter = buildingPart.DetermineFramePerimeter(room, variant);
            return buildingPart.AreGlazingAndFramePerimeterValid(room, variant);
        }
    }
}
