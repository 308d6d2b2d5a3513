using System;
using System.Collections.Generic;
using System.Linq;
using WW.Math;
using WW.Math.Geometry;
using Gardavik.NuoGui.DomainModel.Helpers.Mathematics;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    /// <summary>
    /// Extension of the <see cref="FaceGeometryEngine"/> class with additional information.
    /// </summary>
    public class FaceGeometryEngineExtended : FaceGeometryEngine
    {
        #region Private Construction

        private const double MinimalSubfaceOffset = 0.001;
        private bool recalculateOrientationSlope;

        #endregion

        /// <summary>
        /// Gets or sets an indication of need of recalculation <see cref="Orientation"/> and <see cref="Slope"/>
        /// </summary>
        public bool RecalculateOrientationSlope
        {
            get
            {
                return this.recalculateOrientationSlope;
            }

            set
            {
                this.recalculateOrientationSlope = value;
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the orientation of the face in degrees, compared to North.
        /// </summary>
        public override OrientationAngle Orientation 
        { 
            get 
            {
                // The orientation is recalculated lazily, only on read, after the nodes have
                // changed. A value set through the setter is overwritten at the next read while
                // the flag is true.
                if (this.RecalculateOrientationSlope == true)
                {
                    CalculateSlopeAndOrientation();
                }
                return this._Orientation.Value; 
            }
            set 
            {
                this._Orientation.Value = value; 
            }
        }

        /// <summary>
        /// Gets or sets the slope of the face in degrees.
        /// </summary>
        public override SlopeAngle Slope 
        { 
            get 
            {
                // The slope is recalculated lazily in the same way as Orientation. Both values are
                // always computed together.
                if (this.RecalculateOrientationSlope == true)
                {
                    CalculateSlopeAndOrientation();
                }
                return this._Slope.Value; 
            }
            set 
            {
                this._Slope.Value = value; 
            }
        }

        /// <summary>
        /// Gets or sets the area of the face.
        /// </summary>
        public override Area Area 
        { 
            get 
            {
                return this._Area.Value; 
            }
            set 
            {
                this._Area.Value = value; 
            }
        }

        /// <summary>
        /// Gets or sets the surface perimeter of the face.
        /// </summary>
        public override LengthInMeter Perimeter 
        { 
            get 
            {
                return this._Perimeter.Value; 
            }
            set 
            {
                this._Perimeter.Value = value; 
            }
        }

        /// <summary>
        /// Gets or sets the (ordered) list of <see cref="VertexNode"/> belonging to this <see cref="Face"/>.
        /// </summary>
        public virtual IAssociationCollection<VertexNode> Nodes
        {
            get
            {
                return this._Nodes.Value;
            }

            protected set
            {
                this._Nodes.Value = value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Determines the domain properties of this domain object.
        /// </summary>
        protected readonly DomainProperty<OrientationAngle> _Orientation = new DomainProperty<OrientationAngle>("Orientation", false);

        /// <summary>
        /// Determines the domain properties of this domain object.
        /// </summary>
        protected readonly DomainProperty<SlopeAngle> _Slope = new DomainProperty<SlopeAngle>("Slope", false);

        /// <summary>
        /// Determines the domain properties of this domain object.
        /// </summary>
        protected readonly DomainProperty<Area> _Area = new DomainProperty<Area>("Area", false);

        /// <summary>
        /// Determines the domain properties of this domain object.
        /// </summary>
        protected readonly DomainProperty<LengthInMeter> _Perimeter = new DomainProperty<LengthInMeter>("Perimeter", false);

        /// <summary>
        /// Determines the domain properties of this domain object.
        /// </summary>
        protected readonly DomainProperty<IAssociationCollection<VertexNode>> _Nodes = new DomainProperty<IAssociationCollection<VertexNode>>(PropertyNames.Nodes, true);

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="FaceGeometryEngineExtended"/> class.
        /// </summary>
        public FaceGeometryEngineExtended()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FaceGeometryEngineExtended"/> class.
        /// </summary>
        public FaceGeometryEngineExtended(Face face) : base(face)
        {
            // A face passed in already has corner points, so slope and orientation are computed
            // from them on first read. The parameterless constructor leaves the flag false.
            this.RecalculateOrientationSlope = true;
        }

        /// <summary>
        /// Clears this object to prepare it for garbage collection.
        /// </summary>
        public override void Clear()
        {
            // Each node is cleared before it is removed from the collection. The loop always takes
            // the first node until none are left, so it never works on a shifting index.
            while (Nodes.Count > 0)
            {
                this.Nodes[0].Clear();
                Nodes.Remove(Nodes[0]);
            }

            // With no nodes left there is nothing to recalculate, so reading Orientation or Slope
            // returns the stored values.
            this.RecalculateOrientationSlope = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the <see cref="VertexNode"/>s based on the specified list of <see cref="Vertex"/>es.
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        public virtual void CreateVertexNodes(IList<Vertex> vertices)
        {
            if (vertices == null)
            {
                throw new ArgumentNullException("vertices");
            }

            // Each order number is the vertex's position in the input list, starting at 0. An
            // empty list gives a face with no nodes.
            List<VertexNode> list = vertices.Select((x, index) => new VertexNode(x, index)).ToList();
            this.Nodes = new AssociationCollection<VertexNode>(list);
            this.RecalculateOrientationSlope = true;
        }

        /// <summary>
        /// Inserts a vertex node.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <param name="orderNumber">The order number.</param>
        public virtual VertexNode InsertVertexNode(Vertex vertex, int orderNumber)
        {
            VertexNode vertexNode = new VertexNode(vertex, orderNumber);
            // An order number inside the current range shifts every following node up by one
            // before the insert, so the order numbers stay consecutive. An order number at or
            // beyond the end appends the node with the number as given.
            if (orderNumber <= this.Nodes.Count - 1)
            {
                for (int index = orderNumber; index < this.Nodes.Count; index++)
                {
                    this.Nodes[index].OrderNumber = this.Nodes[index].OrderNumber + 1;
                }

                this.Nodes.Insert(orderNumber, vertexNode);
            }
            else
            {
                this.Nodes.Add(vertexNode);
            }

            this.RecalculateOrientationSlope = true;
            return vertexNode;
        }

        /// <summary>
        /// Removes a vertex node.
        /// </summary>
        /// <param name="vertexNode">The vertex node.</param>
        public virtual void RemoveVertexNode(VertexNode vertexNode)
        {
            this.Nodes.Remove(vertexNode);
            // After the removal, the nodes from the removed position onward move down one place,
            // and each of their order numbers is lowered by one.
            for (int order = vertexNode.OrderNumber; order < this.Nodes.Count; order++)
            {
                this.Nodes[order].OrderNumber = this.Nodes[order].OrderNumber - 1;
            }

            this.RecalculateOrientationSlope = true;
            // The node is cleared only after its order number has been read by the loop above.
            vertexNode.Clear();
        }

        /// <summary>
        /// Gets the vertex node.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        public virtual VertexNode GetVertexNode(Vertex vertex)
        {
            return this.Nodes.FirstOrDefault(p => p.Vertex == vertex);
        }

        /// <summary>
        /// Indexes of the specified vertex.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        public virtual int IndexOf(Vertex vertex)
        {
            foreach (VertexNode node in Nodes)
            {
                if (node.Vertex == vertex)
                {
                    // Returns the first matching position, compared by reference on the vertex.
                    // Returns -1 when the vertex is not on this face.
                    return Nodes.IndexOf(node);
                }
            }

            return -1;
        }

        /// <summary>
        /// Determines the other <see cref="MainFace"/> to faceT.
        /// </summary>
        /// <returns>
        /// The other <see cref="MainFace"/> to faceT
        /// </returns>
        public MainFace SearchForMainFaceOtherSide()
        {
            MainFace otherSideFace;

            // Only main faces have an opposite side. Every other face type gives null.
            if (this.Face is MainFace == false)
            {
                return null;
            }

            foreach (Cell cell in this.Face.Geometry.Cells)
            {
                // The face's own cell is skipped. The first other cell of the geometry that
                // reports an opposite face wins.
                if (cell != (this.Face as MainFace).Cell)
                {
                    otherSideFace = (cell.CellGeometryEngine as CellGeometryEngineExtended).SearchForMainFaceOtherSide(this.Face as MainFace);

                    if (otherSideFace != null)
                    {
                        return otherSideFace;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Determines whether the specifed Edge is part of this polygon.
        /// </summary>
        /// <param name="startEdge">The start point of the edge.</param>
        /// <param name="endEdge">The end point of the edge.</param>
        /// <returns>
        /// True when the specifed Edge is part of this polygon, otherwise false.
        /// </returns>
        public bool IsEdgeOnFace(Vertex startEdge, Vertex endEdge)
        {
            int numberOfNodes = Nodes.Count;
            // Starts with the last node as the edge start, so the closing edge from the last
            // corner back to the first is checked too. The match is directed: the edge must run
            // from startEdge to endEdge, not the other way round. A face without nodes fails here
            // on the index.
            Vertex startPoint = Nodes[numberOfNodes - 1].Vertex;

            for (int pointNumber = 0; pointNumber < numberOfNodes; pointNumber++)
            {
                Vertex endPoint = Nodes[pointNumber].Vertex;

                if (startPoint == startEdge && endPoint == endEdge)
                {
                    return true;
                }

                startPoint = endPoint;
            }
            return false;
        }

        /// <summary>
        /// Calculate the <see cref="Orientation"/> of this face.
        /// </summary>
        private void CalculateSlopeAndOrientation()
        {
            double slopeAngle = 0.0;
            double orientationAngle = 0;
            // The flag is cleared before anything else. The Slope and Orientation setters called
            // at the end of this method then store the values without making this method run
            // again.
            this.RecalculateOrientationSlope = false;

            Polygon3D polygon = this.Face.GetPolygon3D();

            // With fewer than three points there is no plane and no normal, so slope and
            // orientation both stay 0.
            if (polygon.Count >= 3)
            {
                Vector3D normal = polygon.GetNormal();
                slopeAngle = normal.AngleInDegrees(Vector3D.ZAxis);

                // Exactly 0 means the normal lies along the Z axis, pointing either up or down.
                // Which way it points decides the slope. No compass orientation is set in that
                // case, so it stays 0.
                if(System.Math.Abs(slopeAngle) == 0.0)
                {
                    if(normal.Z < 0)
                    {
                        // special case for bottom floors, slope must be 180 not 0
                        slopeAngle = 180.0;
                    }
                }
                else if(slopeAngle == 180.0)
                {
                    // A normal along the Z axis can also come back as exactly 180 degrees. The
                    // sign of Z is checked again so that a face pointing up always ends with slope
                    // 0 and a face pointing down with slope 180.
                    if(normal.Z > 0)
                    {
                        // special case for upward faces, slope must be 0 not 180
                        slopeAngle = 0.0;
                    }
                }
                else 
                { 
                    if(slopeAngle != 90.0)
                    {
                        // Drops the vertical part so that only the horizontal direction of the
                        // normal decides the compass angle. For a normal of (1, 1, 1), the
                        // flattened normal (1, 1, 0) gives 45 degrees.
                        normal.Z = 0;
                    }

                    orientationAngle = normal.AngleInDegrees(Vector3D.YAxis);

                    // The angle to the Y axis is always between 0 and 180 and gives no side. A
                    // normal pointing west, with negative X, is mirrored to 360 minus that angle.
                    // For example, a normal of (-1, 0, 0) gives 90 from the Y axis, which becomes
                    // 270.
                    if (normal.X < 0)
                    {
                        orientationAngle = 360.0 - orientationAngle;
                    }
                }
            }

            this.Slope = (SlopeAngle)slopeAngle;
            this.Orientation = (OrientationAngle)orientationAngle;
        }

        /// <summary>
        /// Gets the ordered nodes.
        /// </summary>
        public virtual IOrderedEnumerable<VertexNode> GetOrderedNodes()
        {
            return Nodes.OrderBy(node => node.OrderNumber);
        }

        /// <summary>
        /// Gets the reversed nodes.
        /// </summary>
        public virtual IOrderedEnumerable<VertexNode> GetReversedNodes()
        {
            return Nodes.OrderByDescending(node => node.OrderNumber);
        }

        /// <summary>
        /// Gets (length north, length east, height vertical) coordinates worth the specified direction.
        /// </summary>
        public virtual double GetMaxCoordinate(AbsoluteDirection direction)
        {
            // A face without nodes returns negative infinity.
            double max = double.NegativeInfinity;
            double newMax;
            foreach (VertexNode node in this.Nodes)
            {
                newMax = node.Vertex.GetCoordinate(direction);
                if (newMax > max)
                {
                    max = newMax;
                }
            }
            return max;
        }


        /// <summary>
        /// Gets (length north, length east, height vertical) coordinates worth the specified direction.
        /// </summary>
        public virtual double GetMinCoordinate(AbsoluteDirection direction)
        {
            // A face without nodes returns positive infinity.
            double min = double.PositiveInfinity;
            double newMin;
            foreach (VertexNode node in this.Nodes)
            {
                newMin = node.Vertex.GetCoordinate(direction);
                if (newMin < min)
                {
                    min = newMin;
                }
            }
            return min;
        }

        /// <summary>
        /// Gets the maximal (length north, length east, height vertical) coordinates worth the specified direction.
        /// </summary>
        public virtual double GetMaxCoordinate(Direction direction)
        {
            // A face without nodes returns negative infinity.
            double max = double.NegativeInfinity;
            double newMax;
            foreach (VertexNode node in this.Nodes)
            {
                newMax = node.Vertex.GetCoordinate(direction);
                if (newMax > max)
                {
                    max = newMax;
                }
            }
            return max;
        }

        /// <summary>
        /// Gets the minimal (length north, length east, height vertical) coordinates worth the specified direction.
        /// </summary>
        public virtual double GetMinCoordinate(Direction direction)
        {
            // A face without nodes returns positive infinity.
            double min = double.PositiveInfinity;
            double newMin;
            foreach (VertexNode node in this.Nodes)
            {
                newMin = node.Vertex.GetCoordinate(direction);
                if (newMin < min)
                {
                    min = newMin;
                }
            }
            return min;
        }
     
        /// <summary>
        /// Gets the height that is calculated for this face above ground level, regarding the specified position indication.
        /// </summary>
        /// <param name="groundLevelHeight">The height of the ground level</param>
        /// <param name="positionIndication">The position indication.</param>
        public override LengthInMeter GetHeightAboveGroundLevel(LengthInMeter groundLevelHeight, PositionIndication positionIndication)
        {
            double newGroundLevelHeight = (double)groundLevelHeight;
            double minHeight = GetMinCoordinate(AbsoluteDirection.Vertical);
            double maxHeight = GetMaxCoordinate(AbsoluteDirection.Vertical);
            double indicatedHeight;
            switch (positionIndication)
            {
                case PositionIndication.Minimum:
                    indicatedHeight = minHeight;
                    break;

                case PositionIndication.Average:
                    // The average is the midpoint of the lowest and highest corner. For corners at
                    // 2 and 6 with a ground level of 1, this gives 4 - 1 = 3.
                    indicatedHeight = (minHeight + maxHeight)/2.0;
                    break;

                case PositionIndication.Maximum:
                    indicatedHeight = maxHeight;
                    break;
                
                default:
                    throw new ArgumentOutOfRangeException("positionIndication");
            }

            // Heights below the ground level give a negative result.
            LengthInMeter height = (LengthInMeter)(indicatedHeight - newGroundLevelHeight);
            return height;
        }

        /// <summary>
        /// Gets the distance of a cell compared to a certain projectionAngle.
        /// </summary>
        /// <param name="projectionAngleFromNorth">The projection angle, compared to North.
        /// </param>
        /// <param name="positionIndication">The position indication.</param>
        public override LengthInMeter GetProjectedCoordinate(OrientationAngle projectionAngleFromNorth, PositionIndication positionIndication)
        {
            double minNorth = GetMinCoordinate(AbsoluteDirection.North);
            double maxNorth = GetMaxCoordinate(AbsoluteDirection.North);
            double minEast = GetMinCoordinate(AbsoluteDirection.East);
            double maxEast = GetMaxCoordinate(AbsoluteDirection.East);
            double minNewNorth, minNewEast, maxNewNorth, maxNewEast;

            // Only the two corners of the horizontal bounding box are rotated, the minimum
            // north/east pair and the maximum north/east pair, not every vertex.
            DetermineRotatedCoordinates(projectionAngleFromNorth, minNorth, minEast, out minNewEast, out minNewNorth);
            DetermineRotatedCoordinates(projectionAngleFromNorth, maxNorth, maxEast, out maxNewEast, out maxNewNorth);

            double indicatedValue;
            switch (positionIndication)
            {
                case PositionIndication.Minimum:
                    // After rotation the former minimum can be the larger value, so Min and Max
                    // pick the right one.
                    indicatedValue = System.Math.Min(minNewNorth, maxNewNorth);
                    break;

                case PositionIndication.Average:
                    indicatedValue = (minNewNorth + maxNewNorth) / 2.0;
                    break;

                case PositionIndication.Maximum:
                    indicatedValue = System.Math.Max(minNewNorth, maxNewNorth);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("positionIndication");
            }
            return (LengthInMeter)indicatedValue;
        }

        /// <summary>
        /// Gets the new coordinates of a rotated polygon.
        /// </summary>
        /// <param name="rotationAngle">The rotation angle.</param>
        /// <param name="oldCoordNorth">The old coorinates in north.</param>
        /// <param name="oldCoordEast">The old coordinates in east.</param>
        /// <param name="newCoordNorth">The new coorinates in north.</param>
        /// <param name="newCoordEast">The new coordinates in east.</param>
        private static void DetermineRotatedCoordinates(OrientationAngle rotationAngle, double oldCoordNorth, double oldCoordEast, out double newCoordNorth, out double newCoordEast)
        {
            // Converts degrees to radians before taking cosine and sine. The result is a rotation
            // of the north/east pair by the given angle. At 90 degrees the sine is 1 and the
            // cosine is 0, so a point at north 2, east 5 gives newCoordNorth 5 and newCoordEast
            // -2.
            double cosRotation = System.Math.Cos((double)rotationAngle * 0.017453292519943295);
            double sinRotation = System.Math.Sin((double)rotationAngle * 0.017453292519943295);

            newCoordNorth = oldCoordNorth * cosRotation + oldCoordEast * sinRotation;
            newCoordEast = -oldCoordNorth * sinRotation + oldCoordEast * cosRotation;
        }


        #region CreateInternalBoundaries

        /// <summary>
        /// Gets the list of vertices on this side of this face.
        /// </summary>
        public IList<Vertex> GetVertices()
        {
            IList<Vertex> vertices = new List<Vertex>();
            foreach (VertexNode node in Nodes)
            {
                vertices.Add(node.Vertex);
            }
            return vertices;
        }

        /// <summary>
        /// Gets the shrinked the vertices.
        /// </summary>
        public IList<Vertex> GetShrinkedVertices(double percentage)
        {
            Polygon3D originalPol = this.Face.GetPolygon3D();
            // Shrink works on a fresh polygon taken from the face, so the face itself keeps its
            // points. Null means the shrink did not succeed.
            if (originalPol.Shrink(percentage))
            {
                return originalPol.GetVertices(this.Face.Geometry);
            }

            return null;
        }

        /// <summary>
        /// Gets the fixed vertices.
        /// </summary>
        public IList<Vertex> GetFixedVertices(double length, double width, double xStep, double yStep)
        {
            ////Y = vertical, X = horziontal
            Polygon3D originalPol = this.Face.GetPolygon3D();
            // The face is projected to 2D, with X horizontal and Y vertical, so that the shading
            // rectangle can be tested in plane coordinates.
            Matrix4D m = originalPol.GetProjectionMatrix(Vector3D.ZAxis, Vector3D.XAxis);
            Polygon2D originalPol2D = originalPol.GetPolygon2D(m);
            bool originalWasClockWise = originalPol2D.IsClockwise();

            // The outline is made counter-clockwise so that inside and overlap tests see the same
            // winding for every polygon. The original winding is remembered so that the result can
            // be turned back.
            if (originalWasClockWise)
            {
                originalPol2D.Reverse();
            }

            Polygon2D shadingPattern = new Polygon2D();
            shadingPattern.Add(new Point2D(0, 0));
            shadingPattern.Add(new Point2D(width, 0));
            shadingPattern.Add(new Point2D(width, length));
            shadingPattern.Add(new Point2D(0, length));
            
            ////Obtain other shadings.
            List<Polygon2D> otherShading = new List<Polygon2D>();

            foreach (ChildFace otherShad in (this.Face as CellFace).ChildFaces)
            {
                otherShading.Add(otherShad.GetPolygon3D().GetPolygon2D(m));
                // Existing child faces are brought to the same counter-clockwise winding as the
                // outline.
                if (otherShading[otherShading.Count-1].IsClockwise())
                {
                    otherShading[otherShading.Count-1].Reverse();
                }
            }

            ////Create bounding box
            double minX = originalPol2D.GetMinimumX();
            double maxX = originalPol2D.GetMaximumX();
            double minY = originalPol2D.GetMinimumY();
            double maxY = originalPol2D.GetMaximumY();

            // Steps below MinimalSubfaceOffset are raised to it, so that a zero or negative step
            // cannot stall the scan.
            if(xStep < MinimalSubfaceOffset)
            {
                xStep = MinimalSubfaceOffset;
            }
            if(yStep < MinimalSubfaceOffset)
            {
                yStep = MinimalSubfaceOffset;
            }

            ////Check whether its possible to fit shading.
            Polygon2D movingPolygon = new Polygon2D();
            bool putsIt;

            // The scan starts one step in from the bounding box on both axes. It moves row by row
            // upward and, within a row, left to right. The first position that fits is returned.
            for (double yp = minY+yStep; yp < maxY; yp += yStep)
            {
                movingPolygon.Clear();
                double xp = minX+xStep;
                foreach (Point2D vert2d in shadingPattern)
                {
                    movingPolygon.Add(new Point2D(vert2d.X + xp, vert2d.Y + yp));
                }

                while (xp < maxX)
                {
                    // A candidate must lie inside the face and must neither overlap nor touch any
                    // existing child face with one of its corners. Null is returned when no
                    // position fits.
                    if (originalPol2D.IsInside(movingPolygon, false))
                    {
                        putsIt = false;
                        for (int o = 0; o < otherShading.Count && !putsIt; o++)
                        {
                            if (otherShading[o].IsOverlap(movingPolygon))
                            {
                                putsIt = true;
                            }
                            else
                            {
                                for (int i = 0; i < movingPolygon.Count; i++)
                                {
                                    if (otherShading[o].IsPointOnEdge(movingPolygon[i]))
                                    {
                                        putsIt = true;
                                    }
                                }
                            }
                        }

                        if (!putsIt)
                        {
                            if (originalWasClockWise)
                            {
                                movingPolygon.Reverse();    // reverse back to the original ordering
                            }

                            List<Vertex> result = new List<Vertex>();
                            
                            foreach (Point2D vert2d in movingPolygon)
                            {
                                // The inverse projection maps the 2D rectangle back onto the plane
                                // of the face, creating new vertices in the face's geometry.
                                Point3D resultPoint3D = m.GetInverse().TransformTo3D(vert2d);
                                result.Add(new Vertex(Face.Geometry, resultPoint3D.X, resultPoint3D.Y, resultPoint3D.Z));
                            }

                            return result;
                        }
                    }

                    // Every corner moves by one step to the right for the next try in the same
                    // row.
                    for (int i = 0; i < movingPolygon.Count; i++)
                    {
                        movingPolygon[i] = new Point2D(movingPolygon[i].X + xStep, movingPolygon[i].Y);
                    }

                    xp += xStep;
                }
            }

            return null;
        }


        /// <summary>
        /// Get a polygon3D for shading that fits the shading pattern, if not possible than less depths.
        /// <remarks>
        /// The lengths before or after does not need to be equal.
        /// The shading mightbe cut of at the edges.
        /// </remarks>
        /// </summary>
        public IList<Vertex> GetShadingVertices(Vertex v1, Vertex v2, double x1, double x2, double y1, double y2)
        {
            ////Y = vertical, X = horziontal
            Polygon3D originalPol = this.Face.GetPolygon3D();

            //Make 3D shading pattern
            Point3D[] shading = new Point3D[] { v1.GetPoint3D(), v2.GetPoint3D(), v2.GetPoint3D(), v1.GetPoint3D() };

            //Check whether in polygon (Hits and box in poly).
            if(originalPol.IsInside(shading[0]) || originalPol.IsPointOnEdge(shading[0]))
            if (originalPol.IsInside(shading[1]) || originalPol.IsPointOnEdge(shading[1]))
            {
                //Shading is indside this one.
                Vector3D normal;
                Vector3D pointToTheOutside;
                Vector3D perpendicularDirection;
                int i;

                //Make shift in noraml of the face.
                normal = originalPol.GetNormal();
                // x1 moves the edge corners and x2 moves the far corners off the face along its
                // unit normal. The two depths may differ, which tilts the shading.
                normal.Normalize();

                pointToTheOutside = normal * x1;
                for (i = 0; i < 2; i++)
                {
                    shading[i] = shading[i] + pointToTheOutside;
                }

                pointToTheOutside = normal * x2;
                for (i = 2; i < 4; i++)
                {
                    shading[i] = shading[i] + pointToTheOutside;
                }

                perpendicularDirection = shading[1] - shading[0];
                perpendicularDirection.Normalize();
                // The cross product of the face normal and the edge direction gives the in-plane
                // direction across the edge.
                perpendicularDirection = Vector3D.CrossProduct(normal, perpendicularDirection);

                // When the edge runs along the normal, the cross product is nearly zero and has no
                // usable direction. The y offsets are then left out.
                if (perpendicularDirection.GetLength() >= 1e-06)
                {
                    perpendicularDirection.Normalize();
                    pointToTheOutside = perpendicularDirection * y1;
                    // y1 shifts all four corners across the edge, and y2 adds a further shift to
                    // the far corners only. For example, y1 = 0.1 and y2 = 0.5 put the far side
                    // 0.6 across the edge.
                    for (i = 0; i < 4; i++)
                    {
                        shading[i] = shading[i] + pointToTheOutside;
                    }

                    pointToTheOutside = perpendicularDirection * y2;
                    for (i = 2; i < 4; i++)
                    {
                        shading[i] = shading[i] + pointToTheOutside;
                    }
                }


                List<Vertex> result = new List<Vertex>();
                for (i = 0; i < 4; i++)
                {
                    result.Add(shading[i].GetVertex(Face.Geometry));
                }

                return result;
            }

            return null;
        }


        /// <summary>
        /// Inserts the vertex on edge.
        /// </summary>
        /// <param name="insertVertex">The insert vertex.</param>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        public void InsertVertexOnEdge(Vertex insertVertex, Vertex v1, Vertex v2)
        {
            // Starts with the last node so that the closing edge is included. The edge matches in
            // either direction, and the new node goes right after the earlier corner of the pair.
            // Nothing happens when v1 and v2 are not adjacent.
            VertexNode previous = Nodes[Nodes.Count - 1];
            foreach (VertexNode current in Nodes)
            {
                if ((previous.Vertex == v1 && current.Vertex == v2)
                || (previous.Vertex == v2 && current.Vertex == v1))
                {
                    InsertVertexNode(insertVertex, previous.OrderNumber + 1);
                    return;
                }
                previous = current;
            }
        }

        /// <summary>
        /// Inserts a vertex on edge.
        /// </summary>
        /// <param name="insertVertex">The insert vertex.</param>
        public void InsertVertexOnEdge(Vertex insertVertex)
        {
            if (ContainsVertex(insertVertex))
            {
                return;
            }

            // Points within 0.5 mm of a corner are treated as that corner. The line width of 0.05
            // mm is added to the distance before the test. For example, a point 0.4 mm from the
            // last corner becomes 0.45 and is skipped.
            double meterDeviance = 0.0005;
            double lineWidthInMeter = meterDeviance * 0.1;
            Point3D newVertex = insertVertex.GetPoint3D();
            
            int previousIndex = Nodes.Count - 1;
            Point3D vertex1 = Nodes[previousIndex].Vertex.GetPoint3D();

            // Only the last corner is tested for closeness here. Points that match any corner
            // exactly were already rejected by ContainsVertex above.
            if ((vertex1 - newVertex).GetLength() + lineWidthInMeter < meterDeviance)
			{
				return;  // Too close to the last vertex.
			}
			
            Point3D vertex2;
            for (int i = 0; i < Nodes.Count; i++)
            {
                vertex2 = Nodes[i].Vertex.GetPoint3D();
                // The first edge that holds the point receives it, starting with the closing edge
                // from the last corner to the first.
                if (new Segment3D(vertex1, vertex2).IsPointOnSegment(newVertex)) 
                {
                    InsertVertexNode(insertVertex, Nodes[previousIndex].OrderNumber + 1);
                    return;
                }
                previousIndex = i;
                vertex1 = vertex2;
            }
        }

        /// <summary>
        /// Searches for sections.
        /// </summary>
        /// <param name="other">The other side.</param>
        public bool SearchForSections(MainFace other)
        {
            MainFace thisFace = this.Face as MainFace;

            if (thisFace == null)
            {
                return false;
            }

            Polygon3D thisPol = Face.GetPolygon3D();
            Polygon3D otherPol = other.GetPolygon3D();

            // Faces with matching outlines need no split.
            if (thisPol.IsSimular(otherPol))
            {
                return false;
            }

            int count;
            int countOtherSide;

            // count is the number of sections this face splits into against the other face.
            // countOtherSide is the number that lie against it.
            IList<Polygon3D> newThis = thisPol.GetSection(otherPol, out count, out countOtherSide);

            if (count <= 0)
            {
                return false;
            }

            int otherCount;
            int otherCountOtherSide;

            IList<Polygon3D> newOther = otherPol.GetSection(thisPol, out otherCount, out otherCountOtherSide);

            // When neither face shares any part with the other, nothing is changed.
            if ((countOtherSide == 0) && (otherCountOtherSide == 0))
            {
                return false;
            }

            // Each face is replaced by its sections only when it has a shared part. New faces copy
            // the properties of the face they replace, and the old face is removed last so that it
            // is still available to copy from.
            if (countOtherSide > 0)
            {
                Cell cell = thisFace.Cell;
                foreach (Polygon3D entry in newThis)
                {
                    cell.CreateMainFace(entry.GetVertices(Face.Geometry)).CopyProperties(thisFace);
                }
                cell.RemoveMainFace(thisFace);
            }

            if (otherCountOtherSide > 0)
            {
                Cell cell = other.Cell;
                foreach (Polygon3D entry in newOther)
                {
                    cell.CreateMainFace(entry.GetVertices(other.Geometry)).CopyProperties(other);
                }
                cell.RemoveMainFace(other);
            }

            return true;
        }

        /// <summary>
        /// Determines whether [contains vertex] [the specified vertex].
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        public bool ContainsVertex(Vertex vertex)
        {
            // The comparison is by point position, not by vertex reference.
            return Face.GetPolygon3D().Exists(vertex.GetPoint3D());
        }
        #endregion

        #endregion

        #region Holding Class PropertyNames

        /// <summary>
        /// Holds the property names
        /// </summary>
        public new class PropertyNames : FaceGeometryEngine.PropertyNames
        {
            /// <summary>
            /// Vertex nodes
            /// </summary>
            public const string Nodes = "Nodes";
        }

        #endregion
    }
}
