/*
 * Groups the building envelope into seven child elements: floors, flat roofs, sloping roofs,
 * facades, panels, glazing and doors. Each child sits in its own DomainProperty, and a virtual
 * property reads or writes its Value. GetConstruction sends a building-part type to the matching
 * child and passes the orientation only to the four children whose construction can vary by
 * direction. IsUsed asks the children in turn whether a given construction is referenced anywhere
 * in the envelope.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class Envelope : DomainObject
    {
        /// <summary>
        /// Each DomainProperty is named after the property it backs, and the properties below only
        /// forward to its Value.
        /// </summary>
        readonly DomainProperty<EnvelopeFloors> _floors = new DomainProperty<EnvelopeFloors>("Floors", true);
        readonly DomainProperty<FlatRoofs> _flatRoofs = new DomainProperty<FlatRoofs>("FlatRoofs", true);
        readonly DomainProperty<SlopingRoofs> _slopingRoofs = new DomainProperty<SlopingRoofs>("SlopingRoofs", true);
        readonly DomainProperty<Facades> _facades = new DomainProperty<Facades>("Facades", true);
        readonly DomainProperty<EnvelopePanels> _panels = new DomainProperty<EnvelopePanels>("Panels", true);
        readonly DomainProperty<EnvelopeGlazing> _glazing = new DomainProperty<EnvelopeGlazing>("Glazing", true);
        readonly DomainProperty<EnvelopeDoors> _doors = new DomainProperty<EnvelopeDoors>("Doors", true);

        public virtual EnvelopeFloors Floors
        {
            get { return _floors.Value; }
            set { _floors.Value = value; }
        }

        public virtual FlatRoofs FlatRoofs
        {
            get { return _flatRoofs.Value; }
            set { _flatRoofs.Value = value; }
        }

        public virtual SlopingRoofs SlopingRoofs
        {
            get { return _slopingRoofs.Value; }
            set { _slopingRoofs.Value = value; }
        }

        public virtual Facades Facades
        {
            get { return _facades.Value; }
            set { _facades.Value = value; }
        }

        public virtual EnvelopePanels Panels
        {
            get { return _panels.Value; }
            set { _panels.Value = value; }
        }

        public virtual EnvelopeGlazing Glazing
        {
            get { return _glazing.Value; }
            set { _glazing.Value = value; }
        }

        public virtual EnvelopeDoors Doors
        {
            get { return _doors.Value; }
            set { _doors.Value = value; }
        }

        /// <summary>
        /// Maps a building-part type to one child's construction. Floor, FlatRoof and SlopingRoof
        /// ignore the orientation, while Wall, Panel, Window and Door pass it on. For example,
        /// GetConstruction(Wall, o) with Facades.IsExtended false returns
        /// Facades.Simple.Construction whatever o is. The chosen child must be set, because it is
        /// dereferenced without a check.
        /// </summary>
        public virtual Construction GetConstruction(BuildingPartType buildingPartType, OrientationAngle orientation)
        {
            switch (buildingPartType)
            {
                case BuildingPartType.Floor:
                    return Floors.GetConstruction();
                case BuildingPartType.FlatRoof:
                    return FlatRoofs.GetConstruction();
                case BuildingPartType.SlopingRoof:
                    return SlopingRoofs.GetConstruction();
                case BuildingPartType.Wall:
                    return Facades.GetConstruction(orientation);
                case BuildingPartType.Panel:
                    return Panels.GetConstruction(orientation);
                case BuildingPartType.Window:
                    return Glazing.GetConstruction(orientation);
                case BuildingPartType.Door:
                    return Doors.GetConstruction(orientation);
                default:
                    // Any enum value without a case ends here, such as a value cast from an
                    // integer.
                    throw new ArgumentOutOfRangeException("buildingPartType");
            }
        }

        public virtual bool IsUsed(Construction construction)
        {
            if (construction == null)
                throw new ArgumentNullException("construction");

            // Evaluates left to right and stops at the first child that reports true. A false
            // result therefore needs all seven children to be non-null, since each one is
            // dereferenced.
            return
                Floors.IsUsed(construction) ||
                FlatRoofs.IsUsed(construction) ||
                SlopingRoofs.IsUsed(construction) ||
                Facades.IsUsed(construction) ||
                Panels.IsUsed(construction) ||
                Glazing.IsUsed(construction) ||
                Doors.IsUsed(construction);
        }
    }
}
