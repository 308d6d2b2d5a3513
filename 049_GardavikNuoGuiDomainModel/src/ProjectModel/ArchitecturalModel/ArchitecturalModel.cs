using System;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// A panel refers to one construction only, so its usage check is a single reference
    /// comparison.
    /// </summary>
    [Serializable]
    public class InsidePanelsSimple : DomainObject
    {
        /// <summary>
        /// Getter and setter for the Construction.
        /// </summary>
        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        /// <summary>
        /// Check if a construction is used.
        /// </summary>
        /// <param name="construction">Construction.</param>
        /// <returns>Returns true if construction is used, otherwise false.</returns>
        public virtual bool IsUsed(Construction construction)
        {
            // Rejecting null keeps a missing construction from counting as a match when the panel
            // has none set.
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }

            // Compares references with ==, so an equal but distinct Construction object is
            // reported as unused.
            return Construction == construction;

        }

        #region PRIVATE FIELDS
        private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);
        #endregion PRIVATE FIELDS
    }

    /// <summary>
    /// Unlike the simple walls, these walls keep one construction per pair of room types and defer
    /// the usage check to that set.
    /// </summary>
    [Serializable]
    public class InsideWallsExtended : DomainObject
    {
        /// <summary>
        /// Getter and settter for Constructions.
        /// </summary>
        public virtual ConstructionsBetweenRoomTypes Constructions
        {
            get { return _constructions.Value; }
            set { _constructions.Value = value; }
        }

        /// <summary>
        /// Check if a construction is used.
        /// </summary>
        /// <param name="construction">Construction.</param>
        /// <returns>Returns true if construction is used, otherwise false.</returns>
        public virtual bool IsUsed(Construction construction)
        {
            // Guards the delegated call, which would otherwise receive the null.
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }

            // Throws a NullReferenceException if Constructions has not been set.
            return Constructions.IsUsed(construction);
        }

        #region PRIVATE FIELDS

        /// <summary>
        /// The flag is true here, as for other owned parts such as Libraries and the addresses,
        /// while single construction references use false.
        /// </summary>
        private readonly DomainProperty<ConstructionsBetweenRoomTypes> _constructions = new DomainProperty<ConstructionsBetweenRoomTypes>("Constructions", true);

        #endregion PRIVATE FIELDS
    }

    /// <summary>
    /// A single construction covers every inside wall in this variant, in contrast to
    /// InsideWallsExtended.
    /// </summary>
    [Serializable]
    public class InsideWallsSimple : DomainObject
    {
        /// <summary>
        /// Getter and setter for the construction.
        /// </summary>
        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }

            // Reference comparison, as in InsidePanelsSimple.
            return Construction == construction;
        }

        #region PRIVATE FIELDS
        private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);
        #endregion PRIVATE FIELDS
    }

    /// <summary>
    /// A sloping roof is an envelope element with exactly one construction.
    /// </summary>
    [Serializable]
    public class SlopingRoofs : EnvelopeElements
    {
        /// <summary>
        /// Getter and setter for the construction.
        /// </summary>
        public virtual Construction Construction
        {
            get { return _construction.Value; }
            set { _construction.Value = value; }
        }

        /// <summary>
        /// Get the construction.
        /// </summary>
        /// <returns>Construction.</returns>
        public virtual Construction GetConstruction()
        {
            // Returns the same value as the Construction property.
            return Construction;
        }

        /// <summary>
        /// Check if a construction is used.
        /// </summary>
        /// <param name="construction">Construction.</param>
        /// <returns>Returns true if a construction is used, otherwise false.</returns>
        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
            {
                throw new ArgumentNullException("construction");
            }

            // Reference equality; a null Construction never matches because null input is rejected
            // above.
            return Construction == construction;
        }
        #region PRIVATE FIELDS
        private readonly DomainProperty<Construction> _construction = new DomainProperty<Construction>("Construction", false);
        #endregion PRIVATE FIELDS
    }
}
