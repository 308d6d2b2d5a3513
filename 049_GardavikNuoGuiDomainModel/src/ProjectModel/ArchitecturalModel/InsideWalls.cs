/*
 * Stores an inside-wall setting in two forms side by side: a simple form with one Construction,
 * and an extended form with constructions per room-type pair, for the boundary with another
 * building and for the boundary with another zone. IsExtended picks which form the three lookup
 * methods answer from and which form IsRelevant shows.
 */
using System;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [System.Serializable]
    public class InsideWalls : InsideElements
    {
        #region Properties

        /// <summary>
        /// Starts false; changing the flag clears neither Simple nor Extended, so switching back
        /// restores earlier data.
        /// </summary>
        private readonly DomainProperty<bool> _isExtended = new DomainProperty<bool>("IsExtended", false);
        private readonly DomainProperty<InsideWallsSimple> _simple = new DomainProperty<InsideWallsSimple>("Simple", true);
        private readonly DomainProperty<InsideWallsExtended> _extended = new DomainProperty<InsideWallsExtended>("Extended", true);

        public virtual bool IsExtended
        {
            get => _isExtended.Value;
            set => _isExtended.Value = value;
        }

        public virtual InsideWallsSimple Simple
        {
            get => _simple.Value;
            set => _simple.Value = value;
        }

        public virtual InsideWallsExtended Extended
        {
            get => _extended.Value;
            set => _extended.Value = value;
        }

        /// <summary>
        /// In simple mode the room types are ignored and every pair gets Simple.Construction; in
        /// extended mode Extended.Constructions resolves the pair.
        /// </summary>
        public virtual Construction GetConstruction(RoomType roomType, RoomType roomTypeOther)
        {
            if (!IsExtended)
                return Simple.Construction;

            return Extended.Constructions.GetConstruction(roomType, roomTypeOther);
        }

        /// <summary>
        /// Without IsExtended, walls toward another building use the same construction as walls
        /// between rooms.
        /// </summary>
        public virtual Construction GetConstructionAdjacentToOtherBuilding()
        {
            if (!IsExtended)
                return Simple.Construction;

            return Extended.Constructions.ConstructionBetweenBuildings;
        }

        /// <summary>
        /// Same rule for zone boundaries: only extended mode gives them a construction of their
        /// own.
        /// </summary>
        public virtual Construction GetConstructionAdjacentToOtherZone()
        {
            if (!IsExtended)
                return Simple.Construction;

            return Extended.Constructions.ConstructionBetweenZones;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only the active form is relevant, so the inactive one is hidden while its values are
        /// kept.
        /// </summary>
        protected override bool IsRelevant([NotNull] [LocalizationRequired(false)] string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Simple): return IsExtended == false;
                case nameof(Extended): return IsExtended;
                default: return base.IsRelevant(propertyName);
            }
        }

        #endregion

        /// <summary>
        /// Both forms are checked regardless of IsExtended; a null construction throws
        /// ArgumentNullException.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException(nameof(construction));

            return Simple.IsUsed(construction) || Extended.IsUsed(construction);
        }
    }
}
