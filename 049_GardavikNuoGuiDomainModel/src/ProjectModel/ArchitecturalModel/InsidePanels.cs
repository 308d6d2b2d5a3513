/*
 * Stores an inside-panel setting in two forms side by side: a simple form with one Construction,
 * and an extended form with constructions per room-type pair and for the boundary with another
 * building. IsExtended picks which form the lookup methods answer from and which one IsRelevant
 * shows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class InsidePanels : InsideElements
    {
        #region Properties

        /// <summary>
        /// Defaults to false, so a new instance answers from Simple; changing the flag clears
        /// neither Simple nor Extended.
        /// </summary>
        private readonly DomainProperty<bool> _isExtended = new DomainProperty<bool>("IsExtended", false);
        private readonly DomainProperty<InsidePanelsSimple> _simple = new DomainProperty<InsidePanelsSimple>("Simple", true);
        private readonly DomainProperty<InsidePanelsExtended> _extended = new DomainProperty<InsidePanelsExtended>("Extended", true);

        public virtual bool IsExtended
        {
            get => _isExtended.Value;
            set => _isExtended.Value = value;
        }

        public virtual InsidePanelsSimple Simple
        {
            get => _simple.Value;
            set => _simple.Value = value;
        }

        public virtual InsidePanelsExtended Extended
        {
            get => _extended.Value;
            set => _extended.Value = value;
        }

        /// <summary>
        /// In simple mode both room types are ignored and every pair gets Simple.Construction;
        /// otherwise the pair lookup is left to Extended.Constructions.
        /// </summary>
        public virtual Construction GetConstruction(RoomType roomType, RoomType roomTypeOther)
        {
            if (!IsExtended)
                return Simple.Construction;

            return Extended.Constructions.GetConstruction(roomType, roomTypeOther);
        }

        /// <summary>
        /// Without IsExtended this returns the same construction as GetConstruction for any room
        /// pair.
        /// </summary>
        public virtual Construction GetConstructionAdjacentToOtherBuilding()
        {
            if (!IsExtended)
                return Simple.Construction;

            return Extended.Constructions.ConstructionBetweenBuildings;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Shows only the active form: with IsExtended false, Simple is relevant and Extended is
        /// not, and the reverse when true.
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
        /// Both forms are checked whatever IsExtended says, so a construction used only by the
        /// inactive form still counts as used.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException(nameof(construction));

            return Simple.IsUsed(construction) || Extended.IsUsed(construction);
        }
    }
}
