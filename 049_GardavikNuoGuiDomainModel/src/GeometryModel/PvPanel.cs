/*
 * Represents a photovoltaic panel as a Face that carries a name, a PhotoVoltaicOnly type, an
 * owning Building and a grid identifier. Its Area, Orientation and Slope are read straight from
 * the FaceGeometryEngine. Update rebuilds that engine's vertex list from a new sequence of
 * vertices. Cloning through INamedObject is not supported, and Description is always empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    [Serializable]
    public class PvPanel : Face, INamedObject
    {
        private readonly DomainProperty<string> _name = 
                new DomainProperty<string>("Name", false);

        private readonly DomainProperty<PhotoVoltaicOnly> _type = 
                new DomainProperty<PhotoVoltaicOnly>("Type", false);

        private readonly DomainProperty<Building> _building = 
                new DomainProperty<Building>("Building", false);

        /// <summary>
        /// Starts as Guid.Empty until a grid identifier is assigned.
        /// </summary>
        private readonly DomainProperty<Guid> _gridId = 
                new DomainProperty<Guid>("GridId", false, Guid.Empty);

        public PvPanel()
        {
        }
        public PvPanel(Geometry geometry, IEnumerable<Vertex> vertices)
            : base(geometry, vertices)
        {
        }

        public virtual string Name
        {
            get { return _name.Value; }
            set { _name.Value = value; }
        }

        public virtual string Description
        { 
            get { return string.Empty; }
        }

        public virtual INamedObject CloneWithNameSuffix()
        {
            // Always throws NotSupportedException, so code that clones named objects must not
            // reach this for a panel.
            throw new NotSupportedException(Properties.Resources.Exception_CloningNotSupported);
        }

        private static string GetCloneName(string name)
        {
            return name + " (" + Properties.Resources.Copy + ")";
        }

        public virtual PhotoVoltaicOnly Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        public virtual bool IsUsedInPvPanels<TLibrary>(Aspects.LibraryItem<TLibrary> libraryItem)
            where TLibrary : Components.PluginFramework.DataContainerBase
        {
            // Uses the static object.Equals, which is true when both are the same reference or
            // both are null. Otherwise Type.Equals(libraryItem) decides.
            return Equals(Type, libraryItem);
        }

        public virtual Building Building
        {
            get { return _building.Value; }
            set { _building.Value = value; }
        }

        public virtual Guid GridId
        {
            get { return _gridId.Value; }
            set { _gridId.Value = value; }
        }

        public virtual double Area
        {
            get { return FaceGeometryEngine.Area; }
        }

        public virtual double Orientation
        {
            get { return FaceGeometryEngine.Orientation; }
        }

        public virtual double Slope
        {
            get { return FaceGeometryEngine.Slope; }
        }

        public virtual void Update(IEnumerable<Vertex> vertices)
        {
            // The engine is emptied first, then each vertex is inserted at the next index, 0, 1, 2
            // and so on. The stored order therefore matches the enumeration order, and an empty
            // sequence leaves the engine with no vertices.
            FaceGeometryEngine.Clear();
            var index = 0;
            foreach (var vertex in vertices) FaceGeometryEngine.InsertVertexNode(vertex, index++);
        }

        public override void Clear()
        {
            // Afterwards FaceGeometryEngine is null, so Area, Orientation, Slope and Update need a
            // new engine to be set first.
            FaceGeometryEngine.Clear();
            FaceGeometryEngine = null;
        }
    }
}
