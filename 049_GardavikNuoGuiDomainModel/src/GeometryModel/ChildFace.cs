using System;
using System.Collections.Generic;
using System.Linq;

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// Describes a child face, which is a face on a face
    /// </summary>
    [Serializable]
    public class ChildFace : CellFace
    {
        #region Fields

        /// <summary>
        /// Field for ParentFace property.
        /// </summary>
        private readonly DomainProperty<CellFace> _parentFace;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildFace"/> class.
        /// </summary>
        public ChildFace()
        {
            // No parent face here; the property starts empty.
            _parentFace = new DomainProperty<CellFace>("ParentFace", false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildFace"/> class.
        /// </summary>
        /// <param name="parentFace">The parent face.</param>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <param name="vertices">The vertices.</param>
        public ChildFace(CellFace parentFace, BuildingPartType buildingPartType, IEnumerable<Vertex> vertices)
            : base(parentFace?.Geometry, vertices, buildingPartType)
        {
            // The base constructor has already run with a null geometry by this point; this check
            // stops the child from being finished without a parent.
            if (parentFace == null)
            {
                throw new System.ArgumentNullException("parentFace");
            }
            _parentFace = new DomainProperty<CellFace>("ParentFace", false, parentFace);
            FaceGeometryEngine d = FaceGeometryEngine;
            // The child copies the slope and orientation of its parent so that it lies in the same
            // plane.
            if (parentFace.FaceGeometryEngine != null)
            {
                d.Slope = parentFace.FaceGeometryEngine.Slope;
                d.Orientation = parentFace.FaceGeometryEngine.Orientation;
            }
            // reset building part name as intialization happens in the constructor >> before setting the parent face
            BuildingPart b = BuildingPart;
            // The base constructor gave the part a numbered name; it is replaced with a name based
            // on its type.
            if (b != null)
            {
                b.Name = GetDefaultBuildingPartName(buildingPartType);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the parent face.
        /// </summary>
        /// <value>The parent face.</value>
        public virtual CellFace ParentFace
        {
            get { return _parentFace.Value; }
            protected set { _parentFace.Value = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the main face corresponding to this cell face.
        /// </summary>
        /// <returns></returns>
        public override MainFace GetMainFace()
        {
            // get directly from parent face if available, else query parent face
            var ret = ParentFace as MainFace;
            // Climbs through nested child faces until it reaches a main face.
            return ret ?? ParentFace.GetMainFace();
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public override void Clear()
        {
            // Children are cleared first so the whole subtree is removed, then the building part,
            // and only then the link to the parent.
            ClearChildFaces();
            ClearBuildingPart();

            if (ParentFace != null)
            {
                ParentFace.ChildFaces.Remove((ChildFace) ThisOrProxy);
                ParentFace = null;
            }

            // The geometry engine is cleared and detached last, so the steps above can still use
            // it.
            FaceGeometryEngine.Clear();
            FaceGeometryEngine = null;
        }

        /// <summary>
        /// Gets the name of the default building part.
        /// </summary>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <returns>name of the default building part.</returns>
        protected static string GetDefaultBuildingPartName(BuildingPartType buildingPartType)
        {
            // Types without a name of their own fall back to the construction part name.
            switch (buildingPartType)
            {
                case BuildingPartType.Door:
                    return Properties.Resources.Door;
                case BuildingPartType.Panel:
                    return Properties.Resources.Panel;
                case BuildingPartType.Window:
                    return Properties.Resources.Window;
                default:
                    return Properties.Resources.ConstructionPart;
            }
        }

        /// <summary>
        /// Re-creates and transfers all data to a new cell face with the same geometry as this face.
        /// </summary>
        /// <param name="parentFace">The parent face.</param>
        public virtual ChildFace ReCreateAndTransferData(CellFace parentFace)
        {
            // Builds the copy on the new parent, moves the building part over instead of copying
            // it, and repeats this for each child.
            var childFace = new ChildFace(parentFace, BuildingPart.BuildingPartType, FaceGeometryEngine.GetVertices());
            TransferBuildingPart(childFace);

            foreach (ChildFace child in ChildFaces)
            {
                childFace.ChildFaces.Add(child.ReCreateAndTransferData(childFace));
            }

            return childFace;
        }

        /// <summary>
        /// Re-parents this face.
        /// </summary>
        /// <param name="otherParent">The other parent.</param>
        public virtual ChildFace ReParent(CellFace otherParent)
        {
            if (otherParent == null)
            {
                throw new System.ArgumentNullException("otherParent");
            }

            // we also have to make a copy of the vertices, because when they are set on the new child face, they are on the same face....
            var vertices = FaceGeometryEngine.GetVertices().Reverse().ToList();

            var childFace = otherParent.CreateChildFace(vertices, BuildingPart.BuildingPartType);
            TransferBuildingPart(childFace);
            
            // A copy of the list is used because each child's ReParent clears that child and
            // removes it from this collection.
            foreach (ChildFace child in ChildFaces.ToList())
            {
                child.ReParent(childFace);
            }

            // Runs after the building part has moved, so it does not remove the part from the
            // project.
            Clear();

            return childFace;
        }

        /// <summary>
        /// The target's default part is removed first so it does not stay registered in the project
        /// alongside the transferred one.
        /// </summary>
        private void TransferBuildingPart(ChildFace other)
        {
            // remove (default) building part first
            other.ClearBuildingPart();

            BuildingPart.SwitchFace(other);
            other.BuildingPart = BuildingPart;
            BuildingPart = null;
        }

        #endregion
    }
}
