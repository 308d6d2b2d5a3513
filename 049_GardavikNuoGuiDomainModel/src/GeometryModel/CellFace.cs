using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using log4net;

using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// Describes abstract base class for cell faces.
    /// </summary>
    [Serializable]
    public abstract class CellFace : Face
    {
        #region Class Members

        /// <summary>
        /// The log instance for this class.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (CellFace));

        #endregion

        #region Fields

        /// <summary>
        /// Field for BuildingPart property.
        /// </summary>
        private readonly DomainProperty<BuildingPart> _buildingPart;

        /// <summary>
        /// Field for ChildFace property.
        /// </summary>
        private readonly DomainProperty<IAssociationCollection<ChildFace>> _childFaces = 
            new DomainProperty<IAssociationCollection<ChildFace>>("ChildFaces", true);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CellFace"/> class.
        /// </summary>
        protected CellFace()
        {
            // No geometry is given here, so no default building part is created and the property
            // starts empty.
            _buildingPart = new DomainProperty<BuildingPart>("BuildingPart",
                                                             false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CellFace"/> class.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        protected CellFace(Geometry geometry)
            : base(geometry)
        {
            // The default building part is created and registered in the project before the
            // property exists, so it is passed in as the initial value.
            BuildingPart d = CreateDefaultBuildingPart(geometry,
                                                       BuildingPartType.Wall);
            _buildingPart = new DomainProperty<BuildingPart>("BuildingPart",
                                                             false, d);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CellFace"/> class.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        /// <param name="vertices">The vertices.</param>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        protected CellFace(Geometry geometry, IEnumerable<Vertex> vertices, BuildingPartType buildingPartType)
            : base(geometry, vertices)
        {
            // The default part is named while the face is still being built; ChildFace renames it
            // afterwards once its parent is known.
            BuildingPart d = CreateDefaultBuildingPart(geometry, buildingPartType);
            _buildingPart = new DomainProperty<BuildingPart>("BuildingPart",
                                                             false, d);
        }

        /// <summary>
        /// Returns null when the face has no geometry or the geometry has no project, because a
        /// building part can only be registered in a project.
        /// </summary>
        private BuildingPart CreateDefaultBuildingPart(Geometry geometry, BuildingPartType buildingPartType)
        {
            if (geometry == null || geometry.Project == null)
            {
                return null;
            }
            return CreateBuildingPart(geometry.Project, this, buildingPartType);
        }

        private static BuildingPart CreateBuildingPart(ProjectVersion projectVersion, CellFace face, 
                                                       BuildingPartType buildingPartType)
        {
            // The part is bound to this face, numbered against the parts already in the project,
            // and only then added, so the new number does not count itself.
            var b = new BuildingPart(face);
            b.SetBuildingPartType(buildingPartType);
            b.SetNumberedName(typeof(BuildingPart), projectVersion.BuildingParts);
            projectVersion.BuildingParts.Add(b);
            return b;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the building part.
        /// </summary>
        /// <value>The building part.</value>
        public virtual BuildingPart BuildingPart
        {
            get { return _buildingPart.Value; }
            protected set { _buildingPart.Value = value; }
        }

        /// <summary>
        /// Gets or sets the child faces.
        /// </summary>
        /// <value>The child faces.</value>
        [Browsable(false)]
        public virtual IAssociationCollection<ChildFace> ChildFaces
        {
            get { return _childFaces.Value; }
            protected set { _childFaces.Value = value; }
        }

        /// <summary>
        /// Compares the proxy-aware type, so a proxied main face still counts as a main face.
        /// </summary>
        public virtual bool IsMainFace
        {
            get { return ProxyAwareType == typeof (MainFace); }
        }

        /// <summary>
        /// Gets the area in m2 of all child faces of this face.
        /// </summary>
        public virtual Area ChildsArea
        {
            // Sums only direct children; nested child faces sit inside their own parent and are
            // not counted twice.
            get { return ChildFaces.Sum(cf => cf.FaceGeometryEngine.Area); }
        }

        /// <summary>
        /// Gets the net area of the cell face.
        /// </summary>
        public virtual Area NetArea
        {
            // Net area is the gross face area minus the openings set into it, e.g. 12 m2 of wall
            // with a 3 m2 window leaves 9 m2.
            get { return FaceGeometryEngine.Area - ChildsArea; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the main face corresponding to this cell face.
        /// </summary>
        /// <returns></returns>
        public abstract MainFace GetMainFace();

        /// <summary>
        /// Gets the main face when this cell face is viewed from the other side.
        /// </summary>
        /// <returns></returns>
        public virtual MainFace GetOtherMainFace()
        {
            // Throws when GetMainFace returns null; the result is null when the main face has no
            // stitched face on the other side.
            return GetMainFace().Stitch;
        }

        /// <summary>
        /// Creates a new child face with default geometry, for this face.
        /// </summary>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <returns></returns>
        public virtual ChildFace CreateChildFace(BuildingPartType buildingPartType)
        {
            // Passes ThisOrProxy rather than this, so the child refers to the same instance the
            // rest of the model uses.
            var childFace = new ChildFace((CellFace) ThisOrProxy, buildingPartType, null);
            ChildFaces.Add(childFace);
            return childFace;
        }

        /// <summary>
        /// Creates a new child face with specified geometry, for this face.
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <returns></returns>
        public virtual ChildFace CreateChildFace(IList<Vertex> vertices, BuildingPartType buildingPartType)
        {
            var childFace = new ChildFace((CellFace) ThisOrProxy, buildingPartType, vertices);
            ChildFaces.Add(childFace);
            return childFace;
        }

        /// <summary>
        /// Clears the child faces of this face.
        /// </summary>
        public virtual void ClearChildFaces()
        {
            // Each Clear removes the child from this collection, so the loop always takes index 0
            // until the collection is empty; a foreach would fail as the collection changes.
            while (ChildFaces.Count > 0)
            {
                ChildFaces[0].Clear();
            }
        }
        
        /// <summary>
        /// Clears the shading faces of this instance.
        /// </summary>
        public virtual void ClearShadingFaces()
        {
            // The matches are copied with ToList first because RemoveShadingFace changes the
            // collection being searched.
            foreach (
                ShadingFace shadingFace in
                    Geometry.ShadingFaces.Where(shadingface => shadingface.AttachedToFace == this).ToList())
            {
                Geometry.RemoveShadingFace(shadingFace);
            }
        }

        /// <summary>
        /// Clears the building part.
        /// </summary>
        public virtual void ClearBuildingPart()
        {
            // Does nothing when no building part is attached, so calling it twice is harmless.
            if (BuildingPart == null)
            {
                return;
            }

            // First remove from project
            Geometry.Project.BuildingParts.Remove(BuildingPart);

            //Then restore associations
            BuildingPart.Face = null;
            // Both sides of the link are cut, so the part no longer points at this face and this
            // face no longer points at the part.
            BuildingPart = null;
        }

        /// <summary>
        /// Goes through the main face, so for a child face this is the cell of the wall it sits in.
        /// </summary>
        public virtual Cell GetCell()
        {
            return GetMainFace().Cell;
        }

        /// <summary>
        /// Gets the cell on the other side of this wall.
        /// </summary>
        public virtual Cell GetOtherCell()
        {
            // Null when the wall has no stitched face, for example an outside wall.
            return GetOtherMainFace()?.Cell;
        }

        /// <summary>
        /// Gets all child faces, divided by hierarchy.
        /// </summary>
        /// <returns></returns>
        public virtual IList<ChildFace> GetDeepChildFaces()
        {
            // Depth first: each child comes directly before its own descendants.
            IList<ChildFace> ret = new List<ChildFace>();
            foreach (ChildFace child in ChildFaces)
            {
                ret.Add(child);
                foreach (ChildFace childface in child.GetDeepChildFaces())
                {
                    ret.Add(childface);
                }
            }

            return ret;
        }

        /// <summary>
        /// Creates a child face inside this face with an area equal to the area of this face
        /// times percentage.
        /// </summary>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <param name="percentage">The percentage.</param>
        /// <returns></returns>
        public virtual CellFace CreateShrinkedFace(BuildingPartType buildingPartType, double percentage)
        {
            // Valid range is 0.001 to 99 percent; anything outside is reported to the user and
            // nothing is created.
            if (percentage < 0.001 || percentage > 99)
            {
                Logger.NotifyUserFormat(ThisOrProxy, ErrorKey.ShrinkingFacePercentageOutOfBounds, percentage, 0d,
                                         99d);
                return null;
            }

            // A face with practically no area cannot be shrunk, so this is reported instead of
            // computing vertices.
            if (FaceGeometryEngine.Area < 0.001)
            {
                Logger.NotifyUser(ErrorKey.ShrinkingZeroFace, this);
                return null;
            }

            IList<Vertex> vertices = FaceGeometryEngine.GetShrinkedVertices(percentage);

            if (vertices != null)
            {
                // Existing openings are removed from this face and from the stitched face on the
                // other side before the new opening is added, so each side ends up with only the
                // new one.
                ClearChildFaces();
                if (IsMainFace && GetOtherMainFace() != null)
                {
                    GetOtherMainFace().ClearChildFaces();
                }

                return CreateChildFace(vertices, buildingPartType);
            }

            Logger.NotifyUser(ErrorKey.ShrinkingFaceFailed, this);
            return null;
        }


        /// <summary>
        /// Creates a child face inside this face with a fixed part of given length and width
        /// </summary>
        /// <param name="buildingPartType">Cell type of the building part.</param>
        /// <param name="length"></param>
        /// <param name="width"></param>
        /// <param name="xstep"></param>
        /// <param name="ystep"></param>
        /// <returns></returns>
        public virtual CellFace CreateFixedFace(BuildingPartType buildingPartType, double length, double width, double xstep,
                                                double ystep)
        {
            // Both sides must be at least 0.001; smaller values are reported and nothing is
            // created.
            if (length < 0.001 || width < 0.001)
            {
                Logger.NotifyUserFormat(ThisOrProxy, ErrorKey.FixedFacePercentageOutOfBounds, length, width);
                return null;
            }

            if (FaceGeometryEngine.Area < 0.001)
            {
                Logger.NotifyUser(ErrorKey.ShrinkingZeroFace, this);
                return null;
            }

            // Refuses openings larger than the remaining net area, allowing 1 percent slack, e.g.
            // 2 m by 1.5 m (3 m2, counted as 2.97) passes on 3 m2 of free wall.
            if (length*width*0.99 > NetArea)
            {
                Logger.NotifyUser(ErrorKey.ShrinkingTooLarge, this);
                return null;
            }

            // Unlike CreateShrinkedFace, existing child faces are kept, so several fixed openings
            // can be added to one face.
            IList<Vertex> vertices = FaceGeometryEngine.GetFixedVertices(length, width, xstep, ystep);

            if (vertices != null)
            {
                return CreateChildFace(vertices, buildingPartType);
            }

            Logger.NotifyUser(ErrorKey.FixedFaceFailed, this);
            return null;
        }

        /// <summary>
        /// Creates a shading face.
        /// </summary>
        /// <param name="v1">The first vertex.</param>
        /// <param name="v2">The second vertex.</param>
        /// <param name="x1">The x1 offset from vertices v1 and v2.</param>
        /// <param name="x2">The channel width.</param>
        /// <param name="y1">The y1 offset from vertices v1 and v2.</param>
        /// <param name="y2">The shading profile width.</param>
        public virtual ShadingFace CreateShadingFace(Vertex v1, Vertex v2, double x1, double x2, double y1, double y2)
        {
            // The x range is passed as start and end, so x2 is a width added to the x1 offset.
            IList<Vertex> vertices = FaceGeometryEngine.GetShadingVertices(v1, v2, x1, x1 + x2, y1, y2);

            // Fewer than four vertices give no usable shading polygon, so null is returned and
            // nothing is added to the geometry.
            if (vertices.Count > 3)
            {
                var shadingFace = new ShadingFace(Geometry, vertices, this);
                Geometry.ShadingFaces.Add(shadingFace);
                return shadingFace;
            }

            return null;
        }

        /// <summary>
        /// Gets the orientation.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual OrientationAngle GetOrientation(bool asViewedFromOtherCell)
        {
            // The same pattern is used for every angle: a main face with a stitched partner uses
            // the partner's own value; otherwise the mirrored value of this face is used.
            OrientationAngle ret = FaceGeometryEngine.Orientation;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null
                              ? otherMainFace.FaceGeometryEngine.Orientation
                              : FaceGeometryEngine.MirrorOrientation;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorOrientation;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the slope.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual SlopeAngle GetSlope(bool asViewedFromOtherCell)
        {
            SlopeAngle ret = FaceGeometryEngine.Slope;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null
                              ? otherMainFace.FaceGeometryEngine.Slope
                              : FaceGeometryEngine.MirrorSlope;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorSlope;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the orientation from north.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual OrientationAngle GetOrientationFromNorth(bool asViewedFromOtherCell)
        {
            OrientationAngle ret = FaceGeometryEngine.OrientationFromNorth;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null
                              ? otherMainFace.FaceGeometryEngine.OrientationFromNorth
                              : FaceGeometryEngine.MirrorOrientationFromNorth;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorOrientationFromNorth;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the slope from vertical.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual SlopeAngle GetSlopeFromVertical(bool asViewedFromOtherCell)
        {
            SlopeAngle ret = FaceGeometryEngine.SlopeFromVertical;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null
                              ? otherMainFace.FaceGeometryEngine.SlopeFromVertical
                              : FaceGeometryEngine.MirrorSlopeFromVertical;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorSlopeFromVertical;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the gamma BS angle.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual OrientationAngle GetGammaBs(bool asViewedFromOtherCell)
        {
            OrientationAngle ret = FaceGeometryEngine.GammaBS;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null ? otherMainFace.FaceGeometryEngine.GammaBS : FaceGeometryEngine.MirrorGammaBS;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorGammaBS;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the beta BS angle.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        public virtual SlopeAngle GetBetaBs(bool asViewedFromOtherCell)
        {
            SlopeAngle ret = FaceGeometryEngine.BetaBS;
            if (asViewedFromOtherCell)
            {
                if (IsMainFace)
                {
                    MainFace otherMainFace = GetOtherMainFace();
                    ret = otherMainFace != null ? otherMainFace.FaceGeometryEngine.BetaBS : FaceGeometryEngine.MirrorBetaBS;
                }
                else
                {
                    ret = FaceGeometryEngine.MirrorBetaBS;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the ordered nodes.
        /// </summary>
        /// <param name="asViewedFromOtherCell"><c>true</c> if [as viewed from other cell].</param>
        /// <returns></returns>
        public virtual IOrderedEnumerable<VertexNode> GetOrderedNodes(bool asViewedFromOtherCell)
        {
            IOrderedEnumerable<VertexNode> ret;

            if (asViewedFromOtherCell == false)
            {
                ret = FaceGeometryEngine.GetOrderedNodes();
            }
            else
            {
                if (IsMainFace)
                {
                    // When a stitched partner exists, the partner's own ordered nodes are
                    // returned; only an unstitched main face is reversed.
                    ret = GetOtherMainFace() != null
                              ? GetOtherMainFace().FaceGeometryEngine.GetOrderedNodes()
                              : FaceGeometryEngine.GetReversedNodes();
                }
                else
                {
                    // a child wall viewed from other main face should be always be stitched in >> always reverse nodes
                    ret = FaceGeometryEngine.GetReversedNodes();
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the ordered or reversed nodes, depending on cell.
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public virtual IOrderedEnumerable<VertexNode> GetOrderedNodes(Cell cell)
        {
            IOrderedEnumerable<VertexNode> ret;

            // Order follows the cell asked about: the owning cell gets normal order, the cell on
            // the other side gets reversed order.
            Cell facecell = GetCell();
            Cell othercell = GetOtherCell();

            // The other cell is checked first, so when both sides belong to the same cell the
            // nodes come back reversed.
            if (othercell == cell)
            {
                ret = FaceGeometryEngine.GetReversedNodes();
            } else
            if (facecell == cell)
            {
                ret = FaceGeometryEngine.GetOrderedNodes();
            } else
            {
                // Throws when the cell is on neither side of this face.
                throw new DiagnosticException(ErrorKey.GettingOrderedNodesFailed, ThisOrProxy);
            }

            return ret;
        }
        #endregion
    }
}
