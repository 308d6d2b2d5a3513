/*
 * Holds one construction per compass direction and maps an orientation angle to one of them. A
 * flag shifts the four 90-degree sectors by 45 degrees. IsUsed tells whether a construction fills
 * any of the four slots.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class ConstructionsPerOrientation : DomainObject
    {
        #region Private fields

        private readonly DomainProperty<bool> _isRotated45Degrees = new DomainProperty<bool>("IsRotated45Degrees", false);
        private readonly DomainProperty<Construction> _constructionNorth  = new DomainProperty<Construction>("ConstructionNorth",  false);
        private readonly DomainProperty<Construction> _constructionEast   = new DomainProperty<Construction>("ConstructionEast",   false);
        private readonly DomainProperty<Construction> _constructionSouth  = new DomainProperty<Construction>("ConstructionSouth",  false);
        private readonly DomainProperty<Construction> _constructionWest   = new DomainProperty<Construction>("ConstructionWest",   false);

        #endregion

        #region Properties

        public virtual bool IsRotated45Degrees
        {
            get { return _isRotated45Degrees.Value; }
            set { _isRotated45Degrees.Value = value; }
        }

        public virtual Construction ConstructionNorth
        {
            get { return _constructionNorth.Value; }
            set { _constructionNorth.Value = value; }
        }

        public virtual Construction ConstructionEast
        {
            get { return _constructionEast.Value; }
            set { _constructionEast.Value = value; }
        }

        public virtual Construction ConstructionSouth
        {
            get { return _constructionSouth.Value; }
            set { _constructionSouth.Value = value; }
        }

        public virtual Construction ConstructionWest
        {
            get { return _constructionWest.Value; }
            set { _constructionWest.Value = value; }
        }
        #endregion

        /// <summary>
        /// Shows only the id and the rotation flag, not the four constructions.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[Id={0} IsRotated45Degrees={1}]", ID, IsRotated45Degrees);
        }

        /// <summary>
        /// Without the flag, each sector is centred on its direction: adding 45 before dividing by
        /// 90 and wrapping with %4 gives 30° → 0 North, 50° → 1 East and 330° → 4 → 0 North. With
        /// the flag, sectors start at their direction, so 30° → 0 North and 100° → 1 East. That
        /// branch has no wrap, so an angle of 360 gives 4 and reaches the default branch.
        /// </summary>
        public virtual Construction GetConstruction(OrientationAngle orientation)
        {
            int index = IsRotated45Degrees
                            ? (int) ((double)orientation/90.0)
                            : ((int) (((double)orientation + 45.0)/90.0))%4;
            switch (index)
            {
                case 0: return ConstructionNorth;
                case 1: return ConstructionEast;
                case 2: return ConstructionSouth;
                case 3: return ConstructionWest;
                default:
                    throw CreateValueNotHandledException(index);
            }
        }

        /// <summary>
        /// Checks only the four direction slots; a null argument throws.
        /// </summary>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException(nameof(construction));
            }
            return ConstructionEast == construction || ConstructionNorth == construction || ConstructionSouth == construction || ConstructionWest == construction;
        }
    }
}
