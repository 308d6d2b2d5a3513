using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Quantity = Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// This represents a cell face that too tight to each specific cell.
    /// </summary>
    [Serializable]
    public class MainFace : CellFace
    {
        /// <summary>
        /// Set only through the constructors or the protected setter; Clear sets it back to null.
        /// </summary>
        private readonly DomainProperty<Cell> _cell;

        /// <summary>
        /// Both faces of a stitch point at each other, so every change here must be mirrored on the
        /// other face.
        /// </summary>
        private readonly DomainProperty<MainFace> _stitch = new DomainProperty<MainFace>("Stitch", false);

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFace"/> class.
        /// This constructor only is needed by the framework itself.
        /// So regular users should not be able to use this constructor.
        /// </summary>
        public MainFace()
        {
            _cell = new DomainProperty<Cell>("Cell", false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFace"/> class with the specified cell.
        /// </summary>
        /// <param name="cell">The cell this face is part of.</param>
        public MainFace(Cell cell)
            : base(cell?.Geometry)
        {
            _cell = new DomainProperty<Cell>("Cell", false, cell);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MainFace"/> class with the specified geometry and vertices.
        /// </summary>
        /// <param name="cell">The cell this face is part of.</param>
        /// <param name="vertices">The ordered vertices that make up this face.</param>
        /// <exception cref="ArgumentNullException"> One of the parameters is null. </exception>
        public MainFace(Cell cell, IEnumerable<Vertex> vertices)
            : base(cell?.Geometry, vertices, BuildingPartType.Wall)
        {
            _cell = new DomainProperty<Cell>("Cell", false, cell);
        }

        /// <summary>
        /// Gets the cell that is used for thermal calculations.
        /// </summary>
        /// <value>
        /// The cell that is used for thermal calculations.
        /// </value>
        public virtual Cell Cell
        {
            get { return _cell.Value; }
            protected set { _cell.Value = value; }
        }

        /// <summary>
        /// Gets the other cell face that forms a stitch with this cell face. A cell face can have at most one stitch,
        /// so if this method returns a non-null value, another overlapped cell face exists which can have thermal coupling with this cell face.
        /// </summary>
        /// <returns>
        /// The face that is stitched with this cell face or <c>null</c> if this cell face is not part of a stitch.
        /// </returns>
        public virtual MainFace Stitch
        {
            get { return _stitch.Value; }
            protected set { _stitch.Value = value; }
        }

        /// <summary>
        /// Returns the proxy when one wraps this face, so callers compare the same instance the
        /// stitch and building part hold.
        /// </summary>
        public override MainFace GetMainFace()
        {
            return ThisOrProxy as MainFace;
        }

        /// <summary>
        /// Removes all links to other objects, other than its geometry.
        /// </summary>
        public override void Clear()
        {
            // Child and shading faces are released before the building part, because
            // UpdateBuildingPartTypes in ClearStitch still walks ChildFaces.
            ClearChildFaces();
            ClearShadingFaces();

            if (Stitch == null)
            {
                ClearBuildingPart();
            }
            else
            {
                // The shared building part is handed to the stitched face first, so it stays alive
                // and owned once this face goes away.
                if (BuildingPart != null)
                {
                    BuildingPart.SwitchFace(Stitch);
                    BuildingPart = null;
                }

                // Runs after BuildingPart is set to null, so UpdateBuildingPartTypes skips this
                // face and only resets the other one.
                ClearStitch();
            }
            Cell = null;
            // Geometry is cleared last because the steps above may still read this face's
            // geometry.
            FaceGeometryEngine.Clear();
            FaceGeometryEngine = null;
        }

        /// <summary>
        /// Creates a stitch with another cell face.
        /// </summary>
        /// <param name="otherFace">The other cell face that this cell face must create a stitch with.</param>
        /// <exception cref="ArgumentNullException"> One of the parameters is <c>null</c>. </exception>
        public virtual void CreateStitch(MainFace otherFace)
        {
            if (otherFace == null)
            {
                throw new ArgumentNullException("otherFace");
            }

            // Stitching to the current partner again does nothing, which keeps its building part
            // from being cleared and recreated.
            if (otherFace == Stitch)
            {
                return;
            }

            // The order matters: first this face's old stitch is dropped, then the other face's
            // old stitch, and only then is its part cleared and ours shared.
            RemoveStitch();

            otherFace.Stitch?.RemoveStitch();

            // The other face gives up its own part, and both faces then share this face's
            // BuildingPart.
            otherFace.ClearBuildingPart();

            Stitch = otherFace;
            // The proxy is stored rather than this, so equality checks against Stitch hold on both
            // sides.
            otherFace.Stitch = (MainFace)ThisOrProxy;
            otherFace.BuildingPart = BuildingPart;
        }

        /// <summary>
        /// Removes the stitch with the other cell face.
        /// </summary>
        public virtual void RemoveStitch()
        {
            if (Stitch == null)
            {
                return;
            }

            // The shared part stays with this face, and the stitched face gets a fresh Wall part,
            // so both sides end up owning a part.
            BuildingPart.SwitchFace((CellFace)ThisOrProxy);

            // Assumes BuildingPart is not null while a stitch exists, because CreateStitch always
            // shares this face's part.
            Stitch.BuildingPart = CreateBuildingPart(Geometry.Project, Stitch);

            ClearStitch();
        }

        /// <summary>
        /// Creates a Wall part with a name numbered against the existing parts and adds it to the
        /// project.
        /// </summary>
        private static BuildingPart CreateBuildingPart(ProjectVersion projectVersion, MainFace face)
        {
            BuildingPart buildingPart = new BuildingPart(face);

            buildingPart.SetBuildingPartType(BuildingPartType.Wall);
            buildingPart.SetNumberedName(typeof(BuildingPart), projectVersion.BuildingParts);
            projectVersion.BuildingParts.Add(buildingPart);

            return buildingPart;
        }

        /// <summary>
        /// Unlinks both directions and resets each face's part to Wall, since the stitch may have
        /// set other types.
        /// </summary>
        private void ClearStitch()
        {
            if (Stitch == null)
            {
                return;
            }

            Stitch.Stitch = null;
            UpdateBuildingPartTypes(Stitch);
            Stitch = null;
            UpdateBuildingPartTypes(this);
        }

        private static bool IsSubFaceType(BuildingPartType value)
        {
            return value == BuildingPartType.Window || value == BuildingPartType.Door || value == BuildingPartType.Panel;
        }
        /// <summary>
        /// Child faces that are windows, doors or panels keep their type; every other child follows
        /// the parent's Wall type.
        /// </summary>
        private static void UpdateBuildingPartTypes(MainFace mainFace)
        {
            if (mainFace.BuildingPart == null)
            {
                return;
            }

            mainFace.BuildingPart.SetBuildingPartType(BuildingPartType.Wall);

            foreach (ChildFace childFace in mainFace.ChildFaces)
            {
                if (!IsSubFaceType(childFace.BuildingPart.BuildingPartType))
                {
                    childFace.BuildingPart.SetBuildingPartType(mainFace.BuildingPart.BuildingPartType);
                }
            }
        }

        /// <summary>
        /// Gets the child faces that are attached to this cell face.
        /// </summary>
        /// <returns>
        /// The child faces that are attached to this cell face.
        /// </returns>
        public virtual IList<ChildFace> GetMyChildFaces()
        {
            return ChildFaces;
        }

        /// <summary>
        /// Gets the child faces that are attached to the other cell face that is part of this stitch.
        /// </summary>
        /// <returns>
        /// The child faces that are attached to the other cell face that is part of this stitch.
        /// </returns>
        public virtual IList<ChildFace> GetOtherChildFaces()
        {
            // With no stitch this returns a new empty list, so adding to it never changes
            // anything.
            if (Stitch == null)
            {
                return new List<ChildFace>();
            }
            return Stitch.ChildFaces;
        }

        /// <summary>
        /// Gets both the child faces attached to this cell face and the child faces attached to the other cell face that is part of
        /// this stitch.
        /// </summary>
        /// <returns>
        /// Both the child faces attached to this cell face and the child faces attached to the other cell face that is part of
        /// this stitch.
        /// </returns>
        public virtual IList<ChildFace> GetAllChildFaces()
        {
            // With no stitch this returns ChildFaces itself and not a copy, so the caller must not
            // change the result.
            if (Stitch == null)
            {
                return GetMyChildFaces();
            }

            // Make a copy of the collection of children, so don't change the original.
            IList<ChildFace> all = ChildFaces.ToList();
            foreach (ChildFace child in Stitch.ChildFaces)
            {
                all.Add(child);
            }

            return all;
        }


        /// <summary>
        /// Gets the child faces that are attached to this cell face including the child faces attached to the child faces.
        /// </summary>
        /// <returns>
        /// The child faces that are attached to this cell face including the child faces attached to the child faces.
        /// </returns>
        public virtual IList<ChildFace> GetDeepMyChildFaces()
        {
            return this.GetDeepChildFaces();
        }

        /// <summary>
        /// Gets the child faces that are attached to the other cell face that is part of this stitch including the child faces attached to the child faces.
        /// </summary>
        /// <returns>
        /// The child faces that are attached to the other cell face that is part of this stitch.
        /// </returns>
        public virtual IList<ChildFace> GetDeepOtherChildFaces()
        {
            if (Stitch == null)
            {
                return new List<ChildFace>();
            }

            return Stitch.GetDeepChildFaces();
        }

        /// <summary>
        /// Gets both the child faces attached to this cell face and the child faces attached to the other cell face that is part of
        /// this stitch including the child faces attached to the child faces.
        /// </summary>
        /// <returns>
        /// Both the child faces attached to this cell face and the child faces attached to the other cell face that is part of
        /// this stitch.
        /// </returns>
        public virtual IList<ChildFace> GetDeepAllChildFaces()
        {
            if (Stitch == null)
            {
                return GetDeepMyChildFaces();
            }

            // This implementation uses the correct version of the methods that make sure they
            // use deep child faces.
            IList<ChildFace> all = GetDeepMyChildFaces();

            foreach (ChildFace child in Stitch.GetDeepMyChildFaces())
            {
                all.Add(child);
            }

            return all;
        }

        /// <summary>
        /// Transfers the face to another cell.
        /// </summary>
        /// <param name="otherCell">The other cell.</param>
        /// <remarks>
        /// <para>
        /// This will remove this face from its original cell and attach it to the other cell.
        /// </para>
        /// </remarks>
        public virtual void TransferToCell(Cell otherCell)
        {
            if (otherCell == null)
            {
                throw new ArgumentNullException("otherCell");
            }

            // The proxy is moved between cells because that is the object the Faces collections
            // hold.
            MainFace mainFace = (MainFace)ThisOrProxy;

            Cell.Faces.Remove(mainFace);

            otherCell.Faces.Add(mainFace);

            Cell = otherCell;
        }

        /// <summary>
        /// Re-creates this main face in another cell.
        /// </summary>
        /// <param name="parentCell">The parent cell to insert into the newly created object.</param>
        /// <returns> The new <see cref="MainFace"/>.</returns>
        public virtual MainFace ReCreateAndTransferData(Cell parentCell)
        {
            MainFace mainFace = new MainFace(parentCell, FaceGeometryEngine.GetVertices());
            if (Stitch != null)
            {
                // The new face is stitched from the old partner's side, so the partner's part is
                // shared and this face's part is cleared.
                MainFace stitch = Stitch;
                bool partnerOwnsPart = BuildingPart.Face == stitch;
                stitch.CreateStitch(mainFace);
                // The partner's CreateStitch gave this face a fresh part, which is dropped again.
                ClearBuildingPart();
                // Makes sure the shared part names the new face when the partner was not its
                // owning face.
                if (!partnerOwnsPart)
                {
                    mainFace.BuildingPart.SwitchFace(mainFace);
                }
            }
            else
            {
                // The new face's own part is dropped so the existing part and its settings carry
                // over.
                mainFace.ClearBuildingPart();
                mainFace.BuildingPart = BuildingPart;
                mainFace.BuildingPart.SwitchFace(mainFace);
            }
            // This face no longer owns the part, so a later Clear will not hand it on again or
            // drop it.
            BuildingPart = null;

            foreach (ChildFace childFace in ChildFaces)
            {
                mainFace.ChildFaces.Add(childFace.ReCreateAndTransferData(mainFace));
            }

            return mainFace;
        }

        /// <summary>
        /// Calculates the sum of the areas of the child faces.
        /// </summary>
        public override Quantity.Area ChildsArea
        {
            get
            {
                // Counts the child faces of both stitched sides, so both stitched faces report the
                // same total.
                return (Quantity.Area)GetAllChildFaces().Sum(cf => cf.FaceGeometryEngine.Area);
            }
        }
    }
}
