/*
 * Stores six constructions, one per kind of boundary between rooms, buildings or zones, each held
 * in its own property. GetConstruction picks one for a boundary between two room types by sorting
 * each type into a habitable group, a circulation group or neither. IsUsed reports whether a
 * construction occupies any of the six slots.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class ConstructionsBetweenRoomTypes : DomainObject
    {
        #region Private fields

        /// <summary>
        /// All six slots start unset, so GetConstruction can return null for a pair whose slot has
        /// not been filled.
        /// </summary>
        private readonly DomainProperty<Construction> _constructionBetweenHabitableRooms          = new DomainProperty<Construction>("ConstructionBetweenHabitableRooms",          false);
        private readonly DomainProperty<Construction> _constructionBetweenHabitableAndCirculationRoom = new DomainProperty<Construction>("ConstructionBetweenHabitableAndCirculationRoom", false);
        private readonly DomainProperty<Construction> _constructionBetweenCirculationRooms        = new DomainProperty<Construction>("ConstructionBetweenCirculationRooms",        false);
        private readonly DomainProperty<Construction> _constructionBetweenBuildings               = new DomainProperty<Construction>("ConstructionBetweenBuildings",               false);
        private readonly DomainProperty<Construction> _constructionBetweenZones                   = new DomainProperty<Construction>("ConstructionBetweenZones",                   false);
        private readonly DomainProperty<Construction> _constructionBetweenOtherRooms              = new DomainProperty<Construction>("ConstructionBetweenOtherRooms",              false);

        #endregion

    #region Properties

        public virtual Construction ConstructionBetweenHabitableRooms
        {
            get { return _constructionBetweenHabitableRooms.Value; }
            set { _constructionBetweenHabitableRooms.Value = value; }
        }

        public virtual Construction ConstructionBetweenHabitableAndCirculationRoom
        {
            get { return _constructionBetweenHabitableAndCirculationRoom.Value; }
            set { _constructionBetweenHabitableAndCirculationRoom.Value = value; }
        }

        public virtual Construction ConstructionBetweenCirculationRooms
        {
            get { return _constructionBetweenCirculationRooms.Value; }
            set { _constructionBetweenCirculationRooms.Value = value; }
        }

        public virtual Construction ConstructionBetweenBuildings
        {
            get { return _constructionBetweenBuildings.Value; }
            set { _constructionBetweenBuildings.Value = value; }
        }

        public virtual Construction ConstructionBetweenZones
        {
            get { return _constructionBetweenZones.Value; }
            set { _constructionBetweenZones.Value = value; }
        }

        public virtual Construction ConstructionBetweenOtherRooms
        {
            get { return _constructionBetweenOtherRooms.Value; }
            set { _constructionBetweenOtherRooms.Value = value; }
        }
        #endregion

        /// <summary>
        /// The habitable spaces and rooms count as habitable; circulation and building services
        /// rooms are grouped together. The result is symmetric in the two room
        /// types. Any pair with another type falls back to ConstructionBetweenOtherRooms; the
        /// buildings and zones constructions are never returned here.
        /// </summary>
        public virtual Construction GetConstruction(RoomType roomType, RoomType roomTypeOther)
        {
            // The outer switch classifies the first room type and each inner switch the second; a
            // pair returns directly only when both types fall in a listed group. For example,
            // (LivingRoom, BuildingServicesRoom) is matched as habitable, then as circulation, and
            // returns ConstructionBetweenHabitableAndCirculationRoom.
            switch (roomType)
            {
                // These five habitable types are repeated in both inner switches. A type added
                // here must be added there too; otherwise a pair in one order would get
                // ConstructionBetweenOtherRooms while the reversed pair would not.
                case RoomType.HabitableSpace:
                case RoomType.HabitableSpaceWithCookingFacility:
                case RoomType.HabitableRoom:
                case RoomType.LivingRoom:
                case RoomType.HabitableRoomWithCookingFacility:
                    switch (roomTypeOther)
                    {
                        case RoomType.HabitableSpace:
                        case RoomType.HabitableSpaceWithCookingFacility:
                        case RoomType.HabitableRoom:
                        case RoomType.LivingRoom:
                        case RoomType.HabitableRoomWithCookingFacility:
                            return ConstructionBetweenHabitableRooms;

                        case RoomType.CirculationRoom:
                        case RoomType.CirculationRoomInApartmentBuilding:
                        case RoomType.BuildingServicesRoom:
                            return ConstructionBetweenHabitableAndCirculationRoom;
                    }
                    // Reached when the second type is in neither group. The break leads to the
                    // fallback below rather than returning null.
                    break;

                // Circulation and building services rooms share one group, so two building
                // services rooms get ConstructionBetweenCirculationRooms.
                case RoomType.CirculationRoom:
                case RoomType.CirculationRoomInApartmentBuilding:
                case RoomType.BuildingServicesRoom:
                    switch (roomTypeOther)
                    {
                        case RoomType.HabitableSpace:
                        case RoomType.HabitableSpaceWithCookingFacility:
                        case RoomType.HabitableRoom:
                        case RoomType.LivingRoom:
                        case RoomType.HabitableRoomWithCookingFacility:
                            return ConstructionBetweenHabitableAndCirculationRoom;

                        case RoomType.CirculationRoom:
                        case RoomType.CirculationRoomInApartmentBuilding:
                        case RoomType.BuildingServicesRoom:
                            return ConstructionBetweenCirculationRooms;
                    }
                    break;
            }
            // Serves both a first type outside both groups and the inner breaks.
            return ConstructionBetweenOtherRooms;
        }

        /// <summary>
        /// Compares the argument with == against all six slots, including the buildings and zones
        /// ones. A null argument is rejected up front with ArgumentNullException.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }
            return ConstructionBetweenHabitableRooms == construction || ConstructionBetweenHabitableAndCirculationRoom == construction ||
                   ConstructionBetweenCirculationRooms == construction || ConstructionBetweenBuildings == construction ||
                   ConstructionBetweenZones == construction || ConstructionBetweenOtherRooms == construction;
        }
    }
}
